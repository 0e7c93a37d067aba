/*
 * Sits on a tower's sell or upgrade plate. When a press's ray hits this plate while it is visible
 * and no panel is open, it creates the upgrade panel and hands it the tower and the candidate
 * upgrade towers. The public upgradeType chooses which of the three actions is passed. The static
 * clone field stops a second panel from opening while one exists.
 */
using UnityEngine;

public class UpgradeAndSell : MonoBehaviour {

    public GameObject upgradePanel_prefab;    
	public static int ONE_UPGRADE = 1;
	public static int TWO_UPGRADE = 2;
	public static int SELL = 3;
	public int upgradeType = -1;
	
	private RaycastHit[] hits;
	private Ray ray;
	private GameObject newTowerGameObject;
	/// <summary>
	/// Shared by all plates. Once the handler destroys the panel, this compares equal to null again
	/// and a new panel may open.
	/// </summary>
	private static GameObject upgradePanelClone;

    void Start () {

    }

    void Update () {
		if(Input.GetMouseButtonDown(0)) {
			Camera camera = FindCamera();
			ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
			hits = Physics.RaycastAll(ray, Mathf.Infinity);
			for(int i=0;i<hits.Length;i++) {
				if(hits[i].collider.gameObject == this.gameObject) {
					// A hidden plate still has a collider, so the renderer check keeps clicks on
					// hidden plates from opening the panel.
					if(this.gameObject.renderer.enabled && upgradePanelClone == null) {
						OpenUpgradePanel();
					}
					break;
				}
			}
		}
    }

    private void OpenUpgradePanel () {      
        upgradePanelClone = (GameObject)Instantiate(upgradePanel_prefab, new Vector3(0.2317162f,-3.71758f,-6.082234f), Quaternion.Euler(50, 0, 180));
		UpgradeAndSellHandler handler = upgradePanelClone.GetComponent<UpgradeAndSellHandler>();
		// The plate's parent is Range, whose parent is the tower itself, so this climbs two
		// levels.
		GameObject tower = this.gameObject.transform.parent.gameObject.transform.parent.gameObject;
		Tower towerC = tower.GetComponent<Tower>();
		string action = "default";
		if(upgradeType == ONE_UPGRADE)
		{
			action = UpgradeAndSellHandler.ACTION_ONEUPGRADE;
			// The upgrade tower's type is set to the current type plus 1 before its info is read.
			// For example, type 11 becomes 12.
			towerC.upgradeTower.GetComponent<Tower>().SetType(towerC.GetType()+1);
			handler.InputData(action, tower, towerC.upgradeTower, null);
		}
		else if(upgradeType == TWO_UPGRADE)
		{
			action = UpgradeAndSellHandler.ACTION_TWOUPGRADES;
			towerC.upgradeTower.GetComponent<Tower>().SetType(towerC.GetType()+1);
			// The alternate upgrade is the current type plus 3. For example, type 11 becomes 14
			// beside the primary 12.
			towerC.upgradeTowerAlternate.GetComponent<Tower>().SetType(towerC.GetType()+3);
			handler.InputData(action, tower, towerC.upgradeTower, towerC.upgradeTowerAlternate);
		}
		else if(upgradeType == SELL)
		{
			action = UpgradeAndSellHandler.ACTION_SELL;
			handler.InputData(action, tower, null, null);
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
