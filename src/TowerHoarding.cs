/*
 * Shows one tower's range object and its sell and upgrade plates while hiding whatever was shown
 * before. Static fields hold the last range and plates that were shown, across all instances. Each
 * show or hide call first hides those objects, then sets its own renderers and records itself as
 * the current one.
 */
using UnityEngine;

public class TowerHoarding : MonoBehaviour {

	private bool mouseDown;
	private RaycastHit hit;
	private Ray ray;
	private bool isTowerRangeEnabled;
	private GameObject sellText;
	private GameObject upgradeText;

	/// <summary>
	/// These are static, so every instance sees the same current objects and can hide the ones
	/// another tower showed.
	/// </summary>
	private static GameObject currentTowerRange;
	private static GameObject currentSellText;
	private static GameObject currentUpgradeText;

	void Start () {
	
	}
	
	void Update () {
	
	}

	private void EnableRange (bool isEnable)
	{
		if(currentTowerRange != null) { currentTowerRange.renderer.enabled = false;	}
		this.gameObject.renderer.enabled = isEnable;
		currentTowerRange = this.gameObject;
	}

	private void DisplayHoardings (bool isDisplay)
	{
		// The plates are looked up once under the parent tower's Range child and then cached. A
		// missing child would throw here.
		if(sellText == null) { Transform sell =  GetParentTower().transform.Find("Range/SellPlate"); sellText = sell.gameObject; }
		if(upgradeText == null) { Transform upgrade =  GetParentTower().transform.Find("Range/UpgradePlate"); upgradeText = upgrade.gameObject; }

		if(currentSellText != null) { currentSellText.renderer.enabled = false; }
		if(currentUpgradeText != null) { currentUpgradeText.renderer.enabled = false; }

		sellText.renderer.enabled = isDisplay;
		upgradeText.renderer.enabled = isDisplay;
		
		currentSellText = sellText;
		currentUpgradeText = upgradeText;
	}

	// Returns the parent of Range Game Object which is nothing but Tower
	private GameObject GetParentTower ()
	{
		return this.gameObject.transform.parent.gameObject;
	}

	// Find whether any overriden camera is attached as component, if yes override. If not default camera
	private Camera FindCamera ()
	{
		// The component's camera shortcut is null unless a Camera sits on this same GameObject.
		if(camera != null) {
			return camera;
		}
		else {
			return Camera.main;
		}
	}
}
