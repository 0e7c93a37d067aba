/*
 * Shows or hides an inventory slot overlay each frame, depending on whether the balance covers the
 * tower type named by the object. It also holds enabled and disabled materials for six inventory
 * entries.
 */
using UnityEngine;

public class InventoryDisplay : MonoBehaviour
{
	public Material gunBasicEnabled_Material;
	public Material gunBasicDisabled_Material;

	public Material canonBasicEnabled_Material;
	public Material canonBasicDisabled_Material;

	public Material gunBasicEnabled_Material2;
	public Material gunBasicDisabled_Material2;
	
	public Material canonBasicEnabled_Material2;
	public Material canonBasicDisabled_Material2;

	public Material missileLauncherBasicEnabled_Material;
	public Material missileLauncherBasicDisabled_Material;

	public Material slowTowerBasicEnabled_Material;
	public Material slowTowerBasicDisabled_Material;

	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// The tower type comes from this object's name, so renaming the object in the scene
		// changes which price is checked. The renderer is hidden when the tower is affordable and
		// shown when it is not.
		if (Accountant.HasBalanceToPurchaseTower (Common.GetInventoryTowerType (gameObject.name))) {
			gameObject.renderer.enabled = false;
		} else {
			gameObject.renderer.enabled = true;
		}
	}

	/// <summary>
	/// Maps one of six inventory names to its enabled or disabled material; a name matching none of
	/// them returns null.
	/// </summary>
	private Material GetMaterial (string inventoryName, bool isEnabled)
	{
		Material material = null;
		if (inventoryName == Common.INVENTORY_GUN_BASIC_NAME) {
			if (isEnabled) {
				material = gunBasicEnabled_Material;
			} else {
				material = gunBasicDisabled_Material;
			}
		} else if (inventoryName == Common.INVENTORY_CANON_BASIC_NAME) {
			if (isEnabled) {
				material = canonBasicEnabled_Material;
			} else {
				material = canonBasicDisabled_Material;
			}
		} else if (inventoryName == Common.INVENTORY_GUN_BASIC2_NAME) {
			if (isEnabled) {
				material = gunBasicEnabled_Material2;
			} else {
				material = gunBasicDisabled_Material2;
			}
		} else if (inventoryName == Common.INVENTORY_CANON_BASIC2_NAME) {
			if (isEnabled) {
				material = canonBasicEnabled_Material2;
			} else {
				material = canonBasicDisabled_Material2;
			}
		} else if (inventoryName == Common.INVENTORY_MISSILE_LAUNCHER_BASIC_NAME) {
			if (isEnabled) {
				material = missileLauncherBasicEnabled_Material;
			} else {
				material = missileLauncherBasicDisabled_Material;
			}
		} else if (inventoryName == Common.INVENTORY_SLOW_TOWER_BASIC_NAME) {
			if (isEnabled) {
				material = slowTowerBasicEnabled_Material;
			} else {
				material = slowTowerBasicDisabled_Material;
			}
		}
		return material;
	}
}
