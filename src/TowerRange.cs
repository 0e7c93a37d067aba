/*
 * Drives a tower's targeting through trigger events on its range collider. Enemies that enter with
 * a medium matching the tower's are queued in arrival order. When no target is locked, the oldest
 * queued enemy is taken off the queue and locked. While colliders stay inside, the tower turns
 * toward the locked enemy and fires each time its firing interval has passed. Leaving the range
 * clears the lock or removes the enemy from the queue. For TYPE14 and TYPE15, flame particle
 * renderers are switched along with this, and pausing turns them off and restarts the interval
 * timer.
 */
using UnityEngine;
using System.Collections;

public class TowerRange : MonoBehaviour {

	private Tower parentTower;
	public GameObject parentCube;
	private float fire_start_time;
	private GameObject lockedEnemyGameObject;
	/// <summary>
	/// Enemies waiting to be targeted. Index 0 is the next to be locked, and the locked enemy is no
	/// longer in this list.
	/// </summary>
	private ArrayList enemiesInRange = new ArrayList();
	private ParticleRenderer innerCoreRenderer;
	private ParticleRenderer outerCoreRenderer;

	void Start () {
		Color color = this.renderer.material.color;
		// An alpha of 0.25 leaves the range sphere translucent.
		color.a = 0.25f;
		this.renderer.material.color = color; 

		parentTower = parentCube.GetComponent<Tower>();
	}

	void Update () {
		if(PauseButton.IsPaused) { ToggleFlamesIfRequired(false); }
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if(collider.gameObject.CompareTag("Enemy") && IsMediumMatch(parentTower, collider.gameObject.GetComponent<Enemy>())) { enemiesInRange.Add(collider.gameObject); }

		// This also runs when the entering collider was not queued, as long as earlier enemies are
		// waiting.
		if(lockedEnemyGameObject == null && enemiesInRange.Count > 0) { 
			ToggleFlamesIfRequired();
			lockedEnemyGameObject = (GameObject)enemiesInRange[0];
			enemiesInRange.RemoveAt(0);

			// fire_start_time stays 0 until the first shot, so the first target is hit at once.
			// Later locks wait out the remaining interval through RepeatFire.
			if(fire_start_time == 0) {
				FireTower(this.lockedEnemyGameObject, this.lockedEnemyGameObject.transform.position);
				fire_start_time = Time.time;
			} else {
				RepeatFire(lockedEnemyGameObject);
			}
		}
	}

	void OnTriggerStay (Collider collider)
	{
		if(!PauseButton.IsPaused) {
			if(lockedEnemyGameObject == null && enemiesInRange.Count > 0) { 
				ToggleFlamesIfRequired();
				lockedEnemyGameObject = (GameObject)enemiesInRange[0];
				enemiesInRange.RemoveAt(0);
			}

			if(lockedEnemyGameObject != null) { 
				// TYPE19 and TYPE20 towers fire without turning toward the target.
				if(parentTower.type != Tower.TYPE19 && parentTower.type != Tower.TYPE20) { parentTower.RotateTowardsDirection(lockedEnemyGameObject.transform.position); }
				RepeatFire(lockedEnemyGameObject);
			}
		} else {
			// Keeping the timer at the current time while paused means a full interval must pass
			// after unpausing before the next shot.
			fire_start_time = Time.time;
			ToggleFlamesIfRequired(false);
		}
	}
	
	void OnTriggerExit (Collider collider)
	{
		// ArrayList.Remove does nothing if the collider was never queued, such as a non-matching
		// enemy or the already locked one.
		if(lockedEnemyGameObject == collider.gameObject) { lockedEnemyGameObject = null; }
		if(enemiesInRange.Count > 0) { enemiesInRange.Remove(collider.gameObject); }

		// The flames stay on while the tower still has an enemy locked.
		ToggleFlamesIfRequired(lockedEnemyGameObject != null);
	}

	private void RepeatFire (GameObject enemyGameObject)
	{
		// Example: with an interval of 1.5 and a last shot at 10.0, a call at 11.2 gives 1.2 and
		// skips, and a call at 11.6 gives 1.6, so the tower fires and the timer resets.
		float timeSinceFired = Time.time - fire_start_time;
		if(enemyGameObject != null && parentTower.firing_interval <= timeSinceFired) {
			FireTower(enemyGameObject, enemyGameObject.transform.position);			
			fire_start_time = Time.time;
		}
	}

	private void FireTower (GameObject enemy, Vector3 direction)
	{
		// The coroutine runs on this component, so it stops if this range object is destroyed or
		// deactivated.
		StartCoroutine(parentTower.Fire(enemy, direction));
	}

	private bool IsMediumMatch (Tower tower, Enemy enemy)
	{
		// A land-and-air tower passes both checks, while a land-only or air-only tower matches
		// only enemies of its own medium.
		if(tower.medium == Common.MEDIUM_LAND || tower.medium == Common.MEDIUM_LAND_AND_AIR) {
			if(enemy.medium == Common.MEDIUM_LAND) { return true; }
		}
		if(tower.medium == Common.MEDIUM_AIR || tower.medium == Common.MEDIUM_LAND_AND_AIR) {
			if(enemy.medium == Common.MEDIUM_AIR) { return true; }
		}

		return false;
	}

	private void ToggleFlamesIfRequired ()
	{
		// Check whether the tower is enabling flame and if the count is more than 0 then enable
		if(parentTower.type == Tower.TYPE14 || parentTower.type == Tower.TYPE15) {
			// Callers run this before removing the newly locked enemy, so the count still includes
			// it and the flames come on.
			if(enemiesInRange.Count > 0) {
				EnableFlameRenderer(true);
			} else if(enemiesInRange.Count <= 0) {
				EnableFlameRenderer(false);
			}
		}
	}

	private void ToggleFlamesIfRequired(bool isEnable)
	{
		if(parentTower.type == Tower.TYPE14 || parentTower.type == Tower.TYPE15) { EnableFlameRenderer(isEnable); }
	}

	private void EnableFlameRenderer (bool isEnable)
	{
		// Both particle renderers are looked up once under the tower's nozzle path and cached.
		if(innerCoreRenderer == null) { innerCoreRenderer = parentTower.gameObject.transform.Find("BASE/TOP/nozzle/FLAME FOR FLAME THROWER/FT InnerCore").GetComponent<ParticleRenderer>();	}
		innerCoreRenderer.enabled = isEnable;
		if(outerCoreRenderer == null) { outerCoreRenderer = parentTower.gameObject.transform.Find("BASE/TOP/nozzle/FLAME FOR FLAME THROWER/FT OuterCore").GetComponent<ParticleRenderer>(); }
		outerCoreRenderer.enabled = isEnable;
	}
}
