/*
 * Moves one pooled projectile each frame and hands it back to its BulletPool when its per-type
 * lifetime runs out. BulletPool.Pull sets pool, type, direction, position and target, then calls
 * PrepareToDispatch, which marks the bullet alive and turns on its renderer, collider, trail and
 * sound. Update advances aliveTime, steers missile and bomber types, and translates along
 * firing_direction scaled by speed and a static fast-forward factor shared by every bullet.
 * PushBackToPool hides and disables the object, returns it to the pool and clears initialized, so
 * it stays still until SetDirection is called again.
 */
using UnityEngine;  
  
public class Bullet : MonoBehaviour {  
      
    public float speed = 1;  
    public Vector3 firing_direction;  
        
    public int strength = 1;  
      
    private bool initialized = false;  
    private Vector3 bulletPoolHiddenPosition = new Vector3(99,99,99);  
      
    /// <summary>
    /// Seconds since PrepareToDispatch; it does not advance while the game is paused.
    /// </summary>
    private float aliveTime = 0;  
    private bool isAlive = false;  
    public int type = 1;  
    public BulletPool parentBulletPool;  
    private GameObject enemy;  
    private float zDist=0.0f;  
    private Vector3 enemyPosBomber;  
    /// <summary>
    /// Static, so one fast-forward mode applies to every bullet at once; only the two Enable
    /// methods change these factors.
    /// </summary>
    private static float fastForwardFactor3x = 1;  
    private static float fastForwardFactor2x = 1;  
      
    void Update () {  
        if(!PauseButton.IsPaused && isAlive) {  
            aliveTime += Time.deltaTime;  
              
            // Is the bullet alive long enough to return to pool? - START  
              
            if(type == Tower.TYPE11 || type == Tower.TYPE12 || type == Tower.TYPE13 || type == Tower.TYPE14 ||   
               type == Tower.TYPE15) {  
                // Lifetimes: types 11-15 last 0.1 s, 16-18 last 0.24 s, 21-25 last 4 s, 19-20 last
                // 3 s and 26-28 last 0.5 s; other types have no timeout here. aliveTime uses real
                // deltaTime while movement is scaled, so at factor 3 a missile covers three times
                // the distance within its 4 s.
                if(aliveTime > 0.1f) {  
                    PushBackToPool(false);  
                }  
            }  
            if(type == Tower.TYPE16 || type == Tower.TYPE17 || type == Tower.TYPE18) {  
                if(aliveTime > 0.24f) {  
                    PushBackToPool(false);  
                }  
            }  
            if(type == Tower.TYPE21 || type == Tower.TYPE22 || type == Tower.TYPE23 || type == Tower.TYPE24 ||   
                type == Tower.TYPE25) {  
 
                if (aliveTime > 4) {  
                    PushBackToPool(false);  
                }  
            }  
              
            if (type == Tower.TYPE19 || type == Tower.TYPE20) {  
                if(aliveTime > 3) {  
                     PushBackToPool(false);  
                }  
            }  
              
   
            if(type == Tower.TYPE26 || type == Tower.TYPE27 || type == Tower.TYPE28) {  
                if(aliveTime > 0.5f) {  
                    PushBackToPool(false);  
                }  
            }  
              
            // Is the bullet alive long enough to return to pool? - END  
            if(initialized) {  
                  
                if(type == Tower.TYPE21 || type == Tower.TYPE22 || type == Tower.TYPE23 || type == Tower.TYPE24  
                    || type == Tower.TYPE25) {  
                    if(enemy != null) {  
                        // Re-aims at the enemy's current position every frame; with a null enemy
                        // the last direction is kept.
                        firing_direction = (enemy.transform.position - transform.position).normalized;  
                    }  
                }  
                else if(type == Tower.TYPE19 ||type == Tower.TYPE20) {  
                    zDist = zDist + Time.deltaTime;  
                    // The drop phase lasts 0.6 / factor seconds, e.g. 0.2 s at factor 3. During it
                    // the bomb moves along -z and keeps recording the direction to the enemy.
                    if(zDist < (0.6f/FastForwardFactor())) {  
                        firing_direction = new Vector3(0.0f,0.0f,-1.1f);  
                        if(enemy!=null) {  
                            enemyPosBomber = (enemy.transform.position - transform.position).normalized;  
                        }  
                    }  
                    else {  
                        // After the drop the bomb flies the last recorded heading and speed grows
                        // 10% per frame, so the growth depends on frame rate; PrepareToDispatch
                        // restores the speed on the next launch.
                        speed = speed*1.1f;  
                        firing_direction = enemyPosBomber;  
                    }  
                }  
                  
                transform.right = firing_direction;  
                // Moves factor × speed × deltaTime along firing_direction without renormalizing
                // it, so the drop vector, of length 1.1, travels 1.1 times as fast as speed.
                transform.Translate(FastForwardFactor() * speed * Time.deltaTime * firing_direction, Space.World);  
            }  
        }  
    }  
      
    /// <summary>
    /// 3x mode sets the 3x factor to 3 and the 2x factor to 2; turning either mode off resets both
    /// factors to 1.
    /// </summary>
    public static void EnableFastForward3x(bool isEnable) {  
        if(isEnable) {  
            fastForwardFactor2x = 2;  
            fastForwardFactor3x = 3;  
        }  
        else {  
            fastForwardFactor2x = 1;  
            fastForwardFactor3x = 1;  
        }  
    }  
      
    public static void EnableFastForward2x(bool isEnable) {  
        if(isEnable) {  
            fastForwardFactor2x = 2;  
            fastForwardFactor3x = 2;  
        }  
        else {  
            fastForwardFactor2x = 1;  
            fastForwardFactor3x = 1;  
        }  
    }  
      
    /// <summary>
    /// Types 19-23 use the 3x factor and 24-25 use the 2x factor; all other types always move at
    /// factor 1.
    /// </summary>
    private float FastForwardFactor() {  
        if(type == Tower.TYPE21 || type == Tower.TYPE22 || type == Tower.TYPE23) {  
            return fastForwardFactor3x;  
        }  
        else if(type == Tower.TYPE24 || type == Tower.TYPE25) {  
            return fastForwardFactor2x;  
        }  
        else if(type == Tower.TYPE19 || type == Tower.TYPE20) {  
            return fastForwardFactor3x;  
        }  
        else {  
            return 1;  
        }  
    }  
      
    public void SetPosition(Vector3 position) {  
        this.transform.position = position;  
    }  
      
    public void SetTowerType(int type) {  
        this.type = type;  
    }  
      
    /// <summary>
    /// Hides and disables the object before it enters the pool, and clears initialized so Update
    /// stops moving it. isEnsureBulletPresence makes Push skip an object that is already pooled.
    /// parentBulletPool must be set first.
    /// </summary>
    public void PushBackToPool(bool isEnsureBulletPresence) {  
        isAlive = false;  
        gameObject.renderer.enabled = false;  
        gameObject.collider.enabled = false;  
        gameObject.GetComponent<TrailRenderer>().enabled = false;  
        gameObject.transform.position = this.bulletPoolHiddenPosition;  
        parentBulletPool.Push(type, gameObject, isEnsureBulletPresence);  
        initialized = false;  
    }  
      
    /* 
     * <summary>Updates internal state to indicate that this bullet is about to be fired from the tower.</summary> 
     */  
    public void PrepareToDispatch() {  
        aliveTime = 0;  
        isAlive = true;  
          
        // These four clones keep their current renderer state, so after a push back the renderer
        // stays disabled while the collider and trail are turned back on.
        if(gameObject.name != "Bullet_mg_prefab(Clone)" && gameObject.name != "Bullet_canon_prefab(Clone)"   
            && gameObject.name != "Bullet_ft_prefab(Clone)" &&gameObject.name !="Bullet_emp_Prefab(Clone)") {  
            gameObject.renderer.enabled = true;  
        }  
        gameObject.collider.enabled = true;  
        gameObject.GetComponent<TrailRenderer>().enabled = true;  
          
        if(audio != null) {  
            audio.Play();  
        }  
          
        if(type == Tower.TYPE19 || type == Tower.TYPE20) {  
            zDist = 0;  
            if(type == Tower.TYPE19) {  
                speed = TowerDepot.SPEED_BULLET_BOMBER_MEDIUM;  
            }  
              
            if(type == Tower.TYPE20) {  
                speed = TowerDepot.SPEED_BULLET_BOMBER_HEAVY;  
            }  
        }  
    }  
      
    /// <summary>
    /// Marking initialized here is what lets Update start moving the bullet.
    /// </summary>
    public void SetDirection(Vector3 direction) {  
        this.firing_direction = direction;  
        initialized = true;  
    }  
      
    /** 
     * <summary>Sets the speed, specific to ballistic or laser type bullets.</summary> 
     */  
    public void SetSpeed(float bulletSpeed) {  
        speed = bulletSpeed;  
    }  
      
    public void SetStrength(int bulletStrength) {  
        this.strength = bulletStrength;  
    }  
  
    internal void SetBulletPool(BulletPool bulletPool) {  
        this.parentBulletPool = bulletPool;  
    }  
  
    public void SetEnemy(GameObject enemyObject) {  
        this.enemy = enemyObject;  
    }  
}
