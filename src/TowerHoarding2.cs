/*
 * Toggles a tower's range and its sell and upgrade plates when the player clicks the tower, and
 * hides them when a click lands anywhere else. On each unpaused frame after a press, Update casts
 * a ray from the mouse and collects every collider along it. A hit on this object applies the
 * pending show-or-hide state and then flips it. A miss hides everything and resets the state.
 * Whenever the plates are processed, the upgrade plates get an enabled or a disabled material,
 * chosen by whether the Accountant reports enough balance for the next tower type.
 */
using UnityEngine;

public class TowerHoarding2 : MonoBehaviour {

	private bool mouseDown;
	private RaycastHit[] hits;
	private Ray ray;
	private Tower tower;
	private static int counter;
	private GameObject sellText;
	private GameObject upgradeText1;
	private GameObject upgradeText2;
	private GameObject towerRange;
	/// <summary>
	/// Holds the state the next click on this tower will apply, so the first click shows the range
	/// and the second hides it.
	/// </summary>
	private bool isTowerRangeEnabled = true;

	public Material upgradeTextMaterial1_Enabled;
	public Material upgradeTextMateral1_Disabled;
	public Material upgradeTextMaterial2_Enabled;
	public Material upgradeTextMateral2_Disabled;
	
	void Start () {
		
	}
	
	void Update () {
		if(!PauseButton.IsPaused) {
			ProcessTowerHoarding();
		}
	}

	private void ProcessTowerHoarding ()
	{
		if(Input.GetMouseButtonDown(0)) {
			// GetMouseButtonDown is true only on the press frame, so the else branch below runs on
			// the next frame, whether or not the button has been released.
			if(!mouseDown) { mouseDown = true; }
		} else if(mouseDown) {
			mouseDown = false;
			
			Camera camera = FindCamera();
			ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
			// RaycastAll returns every collider along the ray, so an object in front of the tower
			// does not stop it being detected.
			hits = Physics.RaycastAll(ray, Mathf.Infinity);
			
			int i = 0;
			for(;i<hits.Length;i++) {
				if(hits[i].collider.gameObject == this.gameObject) {
					tower = this.gameObject.GetComponent<Tower>();
					EnableRange(isTowerRangeEnabled);
					DisplayHoardings(isTowerRangeEnabled);
					isTowerRangeEnabled = !isTowerRangeEnabled;
					// -1 marks a hit on this tower for the check after the loop. Without a hit, i
					// ends equal to hits.Length, which is 0 when nothing was hit.
					i = -1;
					break;
				}
			}
			
			// Every instance runs this, so a click on one tower also hides the range of every
			// other tower and resets it to show on its next click.
			if(i!=-1) {
				// The Tower is fetched on this path too, because DisplayHoardings reads its type
				// even when hiding.
				tower = this.gameObject.GetComponent<Tower>();
				EnableRange(false);
				DisplayHoardings(false);
				isTowerRangeEnabled = true;
			}
		}
	}

	public static void DisableRange ()
	{
	}

	private void EnableRange (bool isEnable)
	{
		if(towerRange == null) { Transform range =  this.gameObject.transform.Find("Range"); towerRange = range.gameObject; }

		// The range is tinted green only when shown. Hiding just turns the renderer off.
		if(isEnable) { towerRange.renderer.material.color = Common.GetGreenColorForRange(); }
		towerRange.renderer.enabled = isEnable;
	}
	
	private void DisplayHoardings (bool isDisplay)
	{
		if(sellText == null) { Transform sell =  this.gameObject.transform.Find("Range/SellPlate"); sellText = sell.gameObject; }
		if(upgradeText1 == null) { Transform upgrade =  this.gameObject.transform.Find("Range/UpgradePlate1"); upgradeText1 = upgrade.gameObject; }
		// UpgradePlate2 is optional: it is stored only if found, and later uses check it for null.
		if(upgradeText2 == null) { Transform upgrade =  this.gameObject.transform.Find("Range/UpgradePlate2"); if(upgrade != null) { upgradeText2 = upgrade.gameObject; } }

		sellText.renderer.enabled = isDisplay;
		// For the listed types, only the sell plate is toggled, and the upgrade plates and their
		// materials are left as they were.
		if(tower.GetType() != Tower.TYPE2 && tower.GetType() != Tower.TYPE4 && tower.GetType() != Tower.TYPE6
			&& tower.GetType() != Tower.TYPE13 && tower.GetType() != Tower.TYPE15 && tower.GetType() != Tower.TYPE18
			&& tower.GetType() != Tower.TYPE20 && tower.GetType() != Tower.TYPE23 && tower.GetType() != Tower.TYPE25
			&& tower.GetType() != Tower.TYPE28)
		{
			upgradeText1.renderer.enabled = isDisplay;
			if(upgradeText2 != null) { upgradeText2.renderer.enabled = isDisplay; }
			EnableOrDisableUpgrade();
		}
	}

	// Checks whether player can purchase upgraded item or not, if not disable upgrade button. Otherwise, enable it.
	private void EnableOrDisableUpgrade ()
	{
		RefreshUpgradeTower(Tower.TYPE11, Tower.TYPE12, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);
		RefreshUpgradeTower(Tower.TYPE12, Tower.TYPE13, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE11, Tower.TYPE14, upgradeText2, upgradeTextMaterial2_Enabled, upgradeTextMateral2_Disabled);
		RefreshUpgradeTower(Tower.TYPE14, Tower.TYPE15, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE16, Tower.TYPE17, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);
		RefreshUpgradeTower(Tower.TYPE17, Tower.TYPE18, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE16, Tower.TYPE19, upgradeText2, upgradeTextMaterial2_Enabled, upgradeTextMateral2_Disabled);
		RefreshUpgradeTower(Tower.TYPE19, Tower.TYPE20, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE21, Tower.TYPE22, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);
		RefreshUpgradeTower(Tower.TYPE22, Tower.TYPE23, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE21, Tower.TYPE24, upgradeText2, upgradeTextMaterial2_Enabled, upgradeTextMateral2_Disabled);
		RefreshUpgradeTower(Tower.TYPE24, Tower.TYPE25, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);

		RefreshUpgradeTower(Tower.TYPE26, Tower.TYPE27, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);
		RefreshUpgradeTower(Tower.TYPE27, Tower.TYPE28, upgradeText1, upgradeTextMaterial1_Enabled, upgradeTextMateral1_Disabled);
	}

	// Checks whether two passed parameters are matching, if yes then it checks with balance, and depending upon
	// the balance it turns on/off the upgrade button.
	private void RefreshUpgradeTower (int towerType, int upgradeTowerType, GameObject upgradeText, Material upgradeTextEnableMaterial, Material upgradeTextDisableMaterial)
	{
		// If the balance check passes, the plate gets the enabled material, otherwise the disabled
		// one. The check runs only when the plates are processed, not every frame.
		if(tower.GetType() == towerType) {
			if(Accountant.HasBalanceToPurchaseTower(upgradeTowerType)) {
				upgradeText.renderer.material = upgradeTextEnableMaterial;
			} else {
				upgradeText.renderer.material = upgradeTextDisableMaterial;
			}
		}
	}

	// Find whether any overriden camera is attached as component, if yes override. If not default camera
	private Camera FindCamera ()
	{
		if(camera != null) {
			return camera;
		}
		else {
			return Camera.main;
		}
	}
}
