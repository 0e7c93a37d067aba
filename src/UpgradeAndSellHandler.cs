/*
 * Runs the upgrade or sell panel after UpgradeAndSell creates it. InputData records the action and
 * towers, reads their TowerInfo, blanks the second column unless two upgrades are offered, and
 * then enables per-frame display. Each frame refreshes the labels and shows a cross bar over any
 * upgrade the Accountant says cannot be afforded. On the frame after a press, a raycast decides
 * the outcome: button 1 sells or buys the first upgrade, button 2 buys the second, and a click
 * that hits neither button closes the panel. Both selling and upgrading go through the Accountant
 * and are announced through the scene's event notifier.
 */
using UnityEngine;

public class UpgradeAndSellHandler : MonoBehaviour {

	private GameObject title1;
	private GameObject title2;
	private GameObject amount1;
	private GameObject amount2;
	private GameObject power1;
	private GameObject power2;
	private GameObject reload1;
	private GameObject reload2;
	private GameObject bgButton1;
	private GameObject bgButton2;
	private GameObject crossBar1;
	private GameObject crossBar2;
	private string action;

	public static string ACTION_ONEUPGRADE = "ACTION_ONEUPGRADE";
	public static string ACTION_TWOUPGRADES = "ACTION_TWOUPGRADES";
	public static string ACTION_SELL = "ACTION_SELL";
	public static int DEFAULT_TYPE = -1;

	public GameObject tower;
	public GameObject upgradeTower1;
	public GameObject upgradeTower2;
	public GameObject sellTower;

	public TowerInfo towerInfo;
	public TowerInfo upgradeTowerInfo1;
	public TowerInfo upgradeTowerInfo2;

	private bool isUpgradeTower1_Enabled;
	private bool isUpgradeTower2_Enabled;

	private bool isInputSet = false;

	void Start () {
		// InputData may already have loaded the references, because it runs straight after
		// Instantiate and before Start.
		if (title1 == null) {
			InitiateMemory();
		}
	}
	
	void Update () {
		ProcessUpgradeSellHandler();
	}

	private bool mouseDown;
	private bool mouseDownAndNotUp;
	private RaycastHit[] hits;
	private Ray ray;
	private bool isUpgrade_1_Enabled;
	private bool isUpgrade_2_Enabled;
	private void ProcessUpgradeSellHandler ()
	{
		// Update is responsible for refreshing the amount, power, reload values as soon as the player income changes.
		if(isInputSet) { ProcessDisplay(); }

		// All the below stuffs are for handling mouse phases.
		if(Input.GetMouseButtonDown(0)) {
			// Same press handling as the tower: the ray is cast on the frame after
			// GetMouseButtonDown, at the mouse position of that frame.
			if(!mouseDown) { mouseDown = true; }
		} else if(mouseDown) {
			mouseDown = false;
			mouseDownAndNotUp = true;
			
			Camera camera = FindCamera();
			ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
			hits = Physics.RaycastAll(ray, Mathf.Infinity);
			
			// An for loop is used to find whether the ray hits a button for upgrade or sell.
			int i = 0;
			// -1 marks a click that landed on a visible button. Any other result leaves i at
			// hits.Length and closes the panel.
			for(;i<hits.Length;i++) {
				// Below 'if' block enables call off of sell tower / upgrade tower 
				if(hits[i].collider.gameObject == bgButton1 && bgButton1.renderer.enabled) {
					// Selling is offered only through button 1. Every panel, sell or upgrade,
					// keeps it visible.
					if(action == ACTION_SELL) {
						SellTower(tower);
						// Destroying the panel also lets UpgradeAndSell's static clone read as
						// null, so another panel can open.
						Destroy(this.gameObject);
					} else if (isUpgrade_1_Enabled) {
						UpgradeTower(upgradeTowerInfo1);
						Destroy(this.gameObject);
					}
					// This is set even when the upgrade is unaffordable, so clicking a crossed-out
					// button keeps the panel open without buying.
					i=-1;
					break;
				}
				// Below 'if' block enables call off of sell tower / upgrade tower 
				if(hits[i].collider.gameObject == bgButton2 && bgButton2.renderer.enabled) {
					if(isUpgrade_2_Enabled) {
						UpgradeTower(upgradeTowerInfo2);
						Destroy(this.gameObject);
					}
					i=-1;
					break;
				}
			}
			
			// if user touches outside of upgradepanel, then upgradepanel destroyed.
			if(i!=-1) { Destroy(this.gameObject); }
		}
	}

	private void InitiateMemory ()
	{
		// The panel and its children are found by name across the whole scene, not through this
		// component's transform.
		GameObject thisPrefab = GameObject.Find("UpgradePanel(Clone)");
		title1 = thisPrefab.transform.Find("Title1").gameObject;
		title2 = thisPrefab.transform.Find("Title2").gameObject;
		amount1 = thisPrefab.transform.Find("Amount1").gameObject;
		amount2 = thisPrefab.transform.Find("Amount2").gameObject;
		power1 = thisPrefab.transform.Find("Power1").gameObject;
		power2 = thisPrefab.transform.Find("Power2").gameObject;
		reload1 = thisPrefab.transform.Find("Reload1").gameObject;
		reload2 = thisPrefab.transform.Find("Reload2").gameObject;
		bgButton1 = thisPrefab.transform.Find ("Button1").gameObject;
		bgButton2 = thisPrefab.transform.Find ("Button2").gameObject;
		crossBar1 = thisPrefab.transform.Find ("CrossBar1").gameObject;
		crossBar2 = thisPrefab.transform.Find ("CrossBar2").gameObject;
	}

	public void InputData (string action, GameObject currentTower,  GameObject toUpgradeTower1, GameObject toUpgradeTower2)
	{
		this.action = action;
		tower = currentTower;
		upgradeTower1 = toUpgradeTower1;
		upgradeTower2 = toUpgradeTower2;

		// ProcessInput must fill the TowerInfo fields before isInputSet lets Update call
		// ProcessDisplay, which reads them.
		ProcessInput();
		ProcessRenderers();
		isInputSet = true;
	}

	// Below function extract information for further manipulation downstream.
	private void ProcessInput ()
	{
		// For a sell, only the current tower's info is read. The upgrade info fields stay unset.
		towerInfo = TowerInfo.GetTowerInfo(tower);
		if(action == ACTION_ONEUPGRADE) {
			upgradeTowerInfo1 = TowerInfo.GetTowerInfo(upgradeTower1);
		} else if(action == ACTION_TWOUPGRADES) {
			upgradeTowerInfo1 = TowerInfo.GetTowerInfo(upgradeTower1);
			upgradeTowerInfo2 = TowerInfo.GetTowerInfo(upgradeTower2);
		}
	}

	// Below function merely activate / deactivate renderers based on action.
	private void ProcessRenderers ()
	{
		if(action != ACTION_TWOUPGRADES) {
			// This path can run before Start, so the child references are loaded here if needed.
			if(title1 == null) {
				InitiateMemory();
			}
			// Hiding button 2 also disables it, because the click check requires its renderer to
			// be enabled.
			bgButton2.renderer.enabled = false;
			title2.guiText.text = string.Empty;
			amount2.guiText.text = string.Empty;
			power2.guiText.text = string.Empty;
			reload2.guiText.text = string.Empty;
		}
	}

	// Responsible for displaying values after processing inputs.
	private void ProcessDisplay ()
	{
		// This runs every frame, so the cross bars and the buttons that can be used follow the
		// balance as it changes.
		if(action == ACTION_SELL) {
			title1.guiText.text = "SELL";
			amount1.guiText.text = "$"+towerInfo.sellPrice;
			power1.guiText.text = string.Empty;
			reload1.guiText.text = string.Empty;
		}
		else if(action==ACTION_ONEUPGRADE || action == ACTION_TWOUPGRADES) {
			title1.guiText.text = upgradeTowerInfo1.displayName;
			amount1.guiText.text = "$"+upgradeTowerInfo1.price;
			power1.guiText.text = GetPowerString(upgradeTowerInfo1.power);
			reload1.guiText.text = GetReloadString(upgradeTowerInfo1.reload);
			// The cross bar is shown exactly when the upgrade cannot be afforded, and
			// isUpgrade_1_Enabled gates the button 1 click.
			if(Accountant.HasBalanceToPurchaseTower(upgradeTowerInfo1.type)) {
				isUpgrade_1_Enabled = true;
				crossBar1.renderer.enabled = !isUpgrade_1_Enabled;
			} else {
				isUpgrade_1_Enabled = false;
				crossBar1.renderer.enabled = !isUpgrade_1_Enabled;
			}

			if(action == ACTION_TWOUPGRADES) {
				title2.guiText.text = upgradeTowerInfo2.displayName;
				amount2.guiText.text = "$"+upgradeTowerInfo2.price;
				power2.guiText.text = GetPowerString(upgradeTowerInfo2.power);
				reload2.guiText.text = GetReloadString(upgradeTowerInfo2.reload);
				if(Accountant.HasBalanceToPurchaseTower(upgradeTowerInfo2.type)) {
					isUpgrade_2_Enabled = true;
					crossBar2.renderer.enabled = !isUpgrade_2_Enabled;
				} else {
					isUpgrade_2_Enabled = false;
					crossBar2.renderer.enabled = !isUpgrade_2_Enabled;
				}
			}
		}
	}

	// Power format
	private string GetPowerString(int power)
	{
		// For example, a power of 5 gives "POWER  5", with two spaces.
		return ("POWER  "+power);
	}

	// Reload format
	private string GetReloadString (float reload)
	{
		// For example, a reload of 1.5 gives "RELOAD 1.5 SEC".
		return ("RELOAD "+reload+" SEC");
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

	private void UpgradeTower (TowerInfo newTowerInfo)
	{
		// The balance is checked again at click time, because it may have changed since the last
		// displayed frame.
		if(Accountant.HasBalanceToPurchaseTower(newTowerInfo.type)) {
			Vector3 position = this.tower.transform.position;
			// The upgraded tower is built in place: it is spawned at the old tower's position,
			// typed, paid for, has its range and plates hidden, and is announced. Only then is the
			// old tower destroyed.
			GameObject instance = (GameObject) Instantiate(newTowerInfo.tower, position, Quaternion.Euler(0, 0, 0));
			Tower tower = instance.GetComponent<Tower>();
			tower.SetType(newTowerInfo.type);
			Accountant.PurchaseTower(newTowerInfo.type);
			DisableRange(instance);
			// The event carries the old type from towerInfo and the new type from the instance.
			NotifyEvent(Event.TOWER_UPGRADED, instance.transform.position, towerInfo.type, tower.GetType());
			instance.transform.rotation = Quaternion.Euler(0,0,180);
			Destroy(this.tower);
		}
	}

	private void DisableRange (GameObject towerGameObject)
	{
		// The new tower's Range, SellPlate and UpgradePlate1 renderers are switched off, and each
		// child must exist or the lookup throws.
		Transform range = towerGameObject.transform.Find("Range");
		GameObject rangeGameObject = range.gameObject;
		rangeGameObject.renderer.enabled = false;

		Transform sell = towerGameObject.transform.Find("Range/SellPlate");
		GameObject sellGameObject = sell.gameObject;
		sellGameObject.renderer.enabled = false;
		
		Transform upgrade = towerGameObject.transform.Find("Range/UpgradePlate1");
		GameObject upgradeGameObject = upgrade.gameObject;
		upgradeGameObject.renderer.enabled = false;
	}

	private void NotifyEvent (int eventType, Vector3 position, int towerType, int upgradedTowerType)
	{
		Event thisEvent = new Event();
		thisEvent.type = eventType;
		thisEvent.position = position;
		thisEvent.towerType = towerType;
		thisEvent.towerUpgradeType = upgradedTowerType;

		// The notifier is fetched from the SceneController object on first use and then cached in
		// the shared field.
		if(towerChangeNotifier == null) {
			GameObject sceneController = GameObject.Find("SceneController");
			towerChangeNotifier = sceneController.GetComponent<Scene>().GetEventNotifier();
		}		

		towerChangeNotifier.notify(thisEvent);
	}
	
	private void SellTower (GameObject towerToSell)
	{
		Tower tower = towerToSell.GetComponent<Tower>();
		// The Accountant is credited using the tower's type before anything else happens.
		Accountant.SellTower(tower.GetType());
		// Dependents are notified before Destroy, while the tower's position and Tower component
		// can still be read.
		NotifyDependents(towerToSell);
		Destroy (towerToSell);
	}

	private void NotifyDependents (GameObject towerGameObject)
	{
		// First comes TOWER_REMOVED, then the radar recomputes its path, then PATH_MODIFIED is
		// sent, so listeners see the new path only after the removal event.
		NotifyEvent(Event.TOWER_REMOVED, towerGameObject);
		Radar radar = Scene.GetScene().GetRadar();
		radar.FindBestPath(false);
		NotifyEvent(Event.PATH_MODIFIED);
	}
	
	private void NotifyEvent (int eventType, GameObject towerGameObject)
	{
		Event thisEvent = new Event();
		thisEvent.type = eventType;
		thisEvent.position = towerGameObject.transform.position;
		Tower tower = towerGameObject.GetComponent<Tower>();
		thisEvent.towerType = tower.GetType();

		NotifyEvent(thisEvent);
	}

	private void NotifyEvent (int eventType)
	{
		Event thisEvent = new Event();
		thisEvent.type = eventType;
		NotifyEvent(thisEvent);
	}

	/// <summary>
	/// This field is shared by all NotifyEvent overloads, so the SceneController lookup happens at
	/// most once per panel.
	/// </summary>
	private EventNotifier towerChangeNotifier;
	private void NotifyEvent (Event eventOccurred)
	{
		if(towerChangeNotifier == null) {
			GameObject sceneController = GameObject.Find("SceneController");
			towerChangeNotifier = sceneController.GetComponent<Scene>().GetEventNotifier();
		}		
		
		towerChangeNotifier.notify(eventOccurred);			
	}
}
