/*
 * Lets the player drag a tower out of the inventory and drop it onto the battlefield grid. Each
 * unpaused frame latches a left-button press, and on the next frame a raycast under the cursor
 * finds which inventory item was hit, recording its tower type and object. While the button stays
 * held and the balance covers that type, Drag keeps one clone snapped to a grid cell and colours
 * its range green or red. On release Drop either installs the clone, charging for it, sending
 * notifications and recomputing the path, or destroys it. Only the instance whose own object was
 * the hit item drags or installs anything.
 */
using UnityEngine;

public class DragAndDropper : MonoBehaviour {

    /// <summary>
    /// Set on the press frame and cleared on the following frame, when the raycast runs, so
    /// repeated presses before then cause a single raycast.
    /// </summary>
    private bool mouseDown;
    /// <summary>
    /// Stays true from that raycast until the release frame and keeps Drag running each frame in
    /// between.
    /// </summary>
    private bool mouseDownAndNotUp;

    public GameObject gunBasic;
    public GameObject canonBasic;

    public GameObject gunBasic2;
    public GameObject canonBasic2;

    public GameObject missileLauncherBasic;

    public GameObject slowTowerBasic;

    /// <summary>
    /// Tower type of the inventory item under the cursor, or -1 when none was hit; -1 matches no
    /// Drag branch.
    /// </summary>
    private int inventoryType;

    private GameObject inventoryGameObject;
    /// <summary>
    /// The one tower being dragged; it is null between drags and is cleared by Drop after it is
    /// installed or destroyed.
    /// </summary>
    private GameObject gunPrefabClone;
    private RaycastHit[] hits;

    private Ray ray;

    private Scene scene;

    private GameObject fieldGrid;

    public AudioClip tickSound;
    public AudioClip towerInstallSound;

    /// <summary>
    /// Half a grid cell in native units, added in PositionInsideGrid to move from a cell's edge to
    /// its centre.
    /// </summary>
    float halfWidthOfBlock = Radar.NATIVE_TO_GENERIC_RATIO_WIDTH / 2.0f;
    float halfHeightOfBlock = Radar.NATIVE_TO_GENERIC_RATIO_HEIGHT / 2.0f;
    private GameObject gunRange;
    private GameObject sellText;

    private GameObject upgradeText1;
    private GameObject upgradeText2;

    private GameObject inventoryBoard;
    private Vector3 inventoryBoardDefaultPosition;
    private Vector3 inventoryBoardHiddenPosition;
    /// <summary>
    /// Lerp factor for sliding the inventory board; it grows with time in MoveOutInventoryBoard and
    /// is reset by MoveInInventoryBoard.
    /// </summary>
    private float t_inventoryMoveOut;

    /// <summary>
    /// Last clone position whose deployability was checked, so the range colour is recomputed only
    /// when the cell changes.
    /// </summary>
    private Vector3 prevPos;

    private static int cnt = 0;
    /// <summary>
    /// Looked up on first use in NotifyEvent and then reused.
    /// </summary>
    EventNotifier towerChangeNotifier;

    // Use this for initialization
    void Start() {
        scene = GameObject.Find("SceneController").GetComponent<Scene>();
        fieldGrid = GameObject.Find(Common.FIELD_GRID);
    }

    // Update is called once per frame
    void Update() {
        DragAndDrop();
    }

    void DragAndDrop() {
        if (!PauseButton.IsPaused) {
            InitiateDrag();
        }
    }

    void InitiateDrag() {

        // GetMouseButtonDown is true only on the press frame, so the raycast below runs on the
        // first frame after it, even if the button is still held.
        if (Input.GetMouseButtonDown(0)) {
            if (!mouseDown) { //To ignore similar ButtonDown events until a Group "mouseDown" has passed
                mouseDown = true;
            }
        }
        else if (mouseDown) {
            mouseDown = false;
            mouseDownAndNotUp = true;
            Camera camera = this.FindCamera();
            ray = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            hits = Physics.RaycastAll(ray, Mathf.Infinity);
            // Reset before the scan so that a click on anything other than an inventory item
            // leaves no stale type from an earlier drag.
            inventoryType = -1;
            for (int i = 0; i < hits.Length; i++) {
                if (hits[i].collider.gameObject.name == Common.INVENTORY_GUN_BASIC_NAME) {
                    inventoryType = Tower.TYPE3;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
                else if (hits[i].collider.gameObject.name == Common.INVENTORY_CANON_BASIC_NAME) {
                    inventoryType = Tower.TYPE5;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
                else if (hits[i].collider.gameObject.name == Common.INVENTORY_GUN_BASIC2_NAME) {
                    inventoryType = Tower.TYPE11;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
                else if (hits[i].collider.gameObject.name == Common.INVENTORY_CANON_BASIC2_NAME) {
                    inventoryType = Tower.TYPE16;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
                else if (hits[i].collider.gameObject.name == Common.INVENTORY_MISSILE_LAUNCHER_BASIC_NAME) {
                    inventoryType = Tower.TYPE21;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
                else if (hits[i].collider.gameObject.name == Common.INVENTORY_SLOW_TOWER_BASIC_NAME) {
                    inventoryType = Tower.TYPE26;
                    inventoryGameObject = hits[i].collider.gameObject;
                    break;
                }
            }
        }
        // A release on the same frame as the raycast goes straight to Drop, so no clone is made.
        if (mouseDownAndNotUp && !Input.GetMouseButtonUp(0)) {
            if (inventoryType == Tower.TYPE3 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE3)) {
                Drag(gunBasic, inventoryType);
            } else if (inventoryType == Tower.TYPE5 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE5)) {
                Drag(canonBasic, inventoryType);
            } else if (inventoryType == Tower.TYPE11 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE11)) {
                Drag(gunBasic2, inventoryType);
            } else if (inventoryType == Tower.TYPE16 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE16)) {
                Drag(canonBasic2, inventoryType);
            } else if (inventoryType == Tower.TYPE21 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE21)) {
                Drag(missileLauncherBasic, inventoryType);
            } else if (inventoryType == Tower.TYPE26 && Accountant.HasBalanceToPurchaseTower(Tower.TYPE26)) {
                Drag(slowTowerBasic, inventoryType);
            }
        } else if (mouseDownAndNotUp && Input.GetMouseButtonUp(0)) {
            mouseDownAndNotUp = false;
            Drop(inventoryType);
        }
    }

    /// <summary>
    /// Finds the board lazily and records a hidden position 5 units below. Since the factor grows
    /// by deltaTime per call and Lerp clamps it at 1, the slide takes about one second of calls.
    /// The Vector2 lerp drops z, which is restored from the default position.
    /// </summary>
    void MoveOutInventoryBoard() {
        if (inventoryBoard == null) {
            inventoryBoard = GameObject.Find("Inventory");
            inventoryBoardDefaultPosition = inventoryBoard.transform.position;
            inventoryBoardHiddenPosition = new Vector3(inventoryBoardDefaultPosition.x, inventoryBoardDefaultPosition.y - 5, inventoryBoardDefaultPosition.z);
        }
        t_inventoryMoveOut += Time.deltaTime * 1;
        Vector2 vectorTransition = Vector2.Lerp(inventoryBoardDefaultPosition, inventoryBoardHiddenPosition, t_inventoryMoveOut);
        inventoryBoard.transform.position = new Vector3(vectorTransition.x, vectorTransition.y, inventoryBoardDefaultPosition.z);
    }

    /// <summary>
    /// Relies on MoveOutInventoryBoard having run first, as that is where inventoryBoard and its
    /// default position are set.
    /// </summary>
    void MoveInInventoryBoard() {
        t_inventoryMoveOut = 0;
        inventoryBoard.transform.position = inventoryBoardDefaultPosition;
    }

    void EnableGrid(bool isEnable) {
        fieldGrid.renderer.enabled = isEnable;
    }

    void Drag(GameObject gameObjectToDrag, int gunType) {
        EnableGrid(true);
        // Every DragAndDropper runs this code, but only the one on the hit inventory item acts.
        if (inventoryGameObject == this.gameObject) {
            // Stays at (50, 50, 50) unless the ray hits the hidden battlefield.
            Vector3 worldPoint = new Vector3(50f, 50f, 50f);
            Camera camera = this.FindCamera();
            Ray rayFromCam = camera.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.7f));
            RaycastHit[] hitsFromCam = Physics.RaycastAll(rayFromCam, Mathf.Infinity);
            for (int i = 0; i < hitsFromCam.Length; i++) {
                if (hitsFromCam[i].collider.gameObject.name == "Hidden_BattleField_prefab") {
                    worldPoint = hitsFromCam[i].point;
                    break;
                }
            }
            if (gunPrefabClone == null) {
                gunPrefabClone = (GameObject)Instantiate(gameObjectToDrag, worldPoint, Quaternion.Euler(0, 0, 0));
                // A new clone is always checked, even where the last drag ended.
                prevPos = new Vector3(-99f, -99f, -99f);
            }
            gunPrefabClone.transform.rotation = Quaternion.Euler(0, 0, 180);
            EnableRange();

            // Snapping is skipped unless every coordinate differs from 50, so a cursor off the
            // hidden battlefield leaves the clone where it is.
            if (worldPoint.x != 50f && worldPoint.y != 50f && worldPoint.z != 50f) {
                PositionInsideGrid(worldPoint);
            }

            // To recalculate range color only when the towers position changes
            if (prevPos != gunPrefabClone.transform.position) {
                prevPos = gunPrefabClone.transform.position;
                CheckIfDeployable(gunType);
            }
        }
    }

    /// <summary>
    /// Only colours the range preview; the reroute test that Drop also needs is not made here, so a
    /// green range can still be refused on drop.
    /// </summary>
    private void CheckIfDeployable(int gunType) {
        if (isDeployable(gunType)) {
            gunRange.renderer.material.color = Common.GetGreenColorForRange();
        } else {
            gunRange.renderer.material.color = Common.GetRedColorForRange();
        }
    }

    private void EnableRange() {

        // Child lookups run only while gunRange is null, once per clone, since DisableRange clears
        // the references after each install. A destroyed clone's range objects compare equal to
        // null in Unity, so a new clone also gets them looked up again. UpgradePlate2 may be
        // missing, hence its null check.
        if (this.gunRange == null) {
            Transform rangeTransform = gunPrefabClone.transform.Find("Range");
            gunRange = rangeTransform.gameObject;
            gunRange.renderer.enabled = true;

            Transform sellTransform = gunPrefabClone.transform.Find("Range/SellPlate");
            sellText = sellTransform.gameObject;
            sellText.renderer.enabled = false;

            Transform upgradeTransform = gunPrefabClone.transform.Find("Range/UpgradePlate1");
            upgradeText1 = upgradeTransform.gameObject;
            upgradeText1.renderer.enabled = false;

            upgradeTransform = gunPrefabClone.transform.Find("Range/UpgradePlate2");
            if (upgradeTransform != null) {
                upgradeText2 = upgradeTransform.gameObject;
                upgradeText2.renderer.enabled = false;
            }
        }
    }

    /// <summary>
    /// Hides the range and its plates on the installed tower and clears the cached references so
    /// the next clone's EnableRange finds its own children.
    /// </summary>
    private void DisableRange() {
        gunRange.renderer.enabled = false;
        sellText.renderer.enabled = false;
        upgradeText1.renderer.enabled = false;
        if (upgradeText2 != null) {
            upgradeText2.renderer.enabled = false;
        }
        gunRange = null;
        sellText = null;
        upgradeText1 = null;
        upgradeText2 = null;
    }

    /// <summary>
    /// Maps the point to a cell index through Radar and back to that cell's native centre. For
    /// column k the x becomes -halfFieldWidth + k * cellWidth + cellWidth / 2. The y uses row index
    /// plus one, so it is offset by one row. z is fixed at the tower depth, except for the basic
    /// canon clone.
    /// </summary>
    void PositionInsideGrid(Vector3 currentPos) {
        Vector2 nativePos = new Vector2(currentPos.x, currentPos.y);
        Vector2 genericPos = scene.GetRadar().ConvertFromNativeToGeneric(nativePos);
        currentPos.x = -Radar.NATIVE_FIELD_WIDTH_HALF + Radar.NATIVE_TO_GENERIC_RATIO_WIDTH * genericPos.x + halfWidthOfBlock;
        currentPos.y = -Radar.NATIVE_FIELD_HEIGHT_HALF + Radar.NATIVE_TO_GENERIC_RATIO_HEIGHT * (genericPos.y + 1) + halfHeightOfBlock;
        currentPos.z = Radar.TOWER_Z_LOC;

        if (gunPrefabClone.name == Common.CANON_BASIC_IN_GAME_NAME) {
            currentPos.z = 2.34f;
        }

        // The tick sound plays only when x or y actually changes, that is, when the clone enters a
        // new cell.
        if (gunPrefabClone.transform.position.x != currentPos.x || gunPrefabClone.transform.position.y != currentPos.y) {
            gunPrefabClone.transform.position = currentPos;
            this.audio.clip = tickSound;
            this.audio.Play();
        }
    }


    /// <summary>
    /// Rounds each coordinate up and then down to an even number: 3.2 becomes 4, 2.5 becomes 3 and
    /// then 2, -1.5 becomes -1 and then -2.
    /// </summary>
    void PositionInsideGrid2(Vector3 currentPos) {

        currentPos.x = Mathf.CeilToInt(currentPos.x);
        if (currentPos.x % 2 != 0) {
            currentPos.x--;
        }

        currentPos.y = Mathf.CeilToInt(currentPos.y);
        if (currentPos.y % 2 != 0) {
            currentPos.y--;
        }

        currentPos.z = 0f;
        gunPrefabClone.transform.position = currentPos;
    }

    void Drop(int gunType) {
        // Runs on every release, but only the instance that owns the clone installs or destroys
        // it; the grid is hidden either way.
        if (gunPrefabClone != null && inventoryGameObject == this.gameObject) {
            if (isDeployableForTowerDrop(gunType)) {
                gunPrefabClone.transform.rotation = Quaternion.Euler(0, 0, 180);
                Tower tower = gunPrefabClone.GetComponent<Tower>();
                // The type is set before NotifyEvent, which reads the clone's Tower component, and
                // before gunPrefabClone is cleared below.
                tower.SetType(gunType);
                Accountant.PurchaseTower(gunType);
                DisableRange();
                NotifyEvent(Event.TOWER_ADDED);
                // The path is recomputed between the two notifications, so PATH_MODIFIED goes out
                // after the new tower is part of it.
                scene.GetRadar().FindBestPath(false);
                NotifyEvent(Event.PATH_MODIFIED);
            } else {
                Destroy(gunPrefabClone);
            }
            gunPrefabClone = null;
        }
        EnableGrid(false);
    }


    /// <summary>
    /// Needs enough balance, a position strictly inside the field, a walkable cell, and a cell not
    /// on the current best path.
    /// </summary>
    bool isDeployable(int gunType) {
        return Accountant.HasBalanceToPurchaseTower(gunType) && IsInsideBattleField(gunPrefabClone.transform.position) && !IsNonWalkable(gunPrefabClone.transform.position) && !IsPartOfBestPath(gunPrefabClone.transform.position);
    }

    /// <summary>
    /// Adds the Enemy reroute check, which is made only when the tower is dropped.
    /// </summary>
    bool isDeployableForTowerDrop(int gunType) {
        return isDeployable(gunType) && Enemy.IsReRoutePossible(gunPrefabClone.transform.position);
    }

    bool IsPartOfBestPath(Vector3 vector3) {
        return scene.GetRadar().IsPartOfBestPath(vector3);
    }

    bool IsNonWalkable(Vector3 pos) {
        return scene.GetRadar().IsNonWalkable(new Vector2(pos.x, pos.y));
    }


    /// <summary>
    /// Needs gunPrefabClone to be set and to carry a Tower component; the event carries its
    /// position and type.
    /// </summary>
    void NotifyEvent(int eventType) {
        Event myEvent = new Event();
        myEvent.type = eventType;
        myEvent.position = gunPrefabClone.transform.position;
        Tower tower = gunPrefabClone.GetComponent<Tower>();
        myEvent.towerType = tower.GetType();
        if (towerChangeNotifier == null) {
            GameObject sceneController = GameObject.Find("SceneController");
            towerChangeNotifier = sceneController.GetComponent<Scene>().GetEventNotifier();
        }
        towerChangeNotifier.notify(myEvent);
    }

    /// <summary>
    /// Uses a Camera on this object if there is one, otherwise the main camera.
    /// </summary>
    Camera FindCamera() {
        if (GetComponent<Camera>()) {
            return GetComponent<Camera>();
        }
        return Camera.main;
    }

    /// <summary>
    /// Uses strict bounds, so a point exactly on the field's edge counts as outside.
    /// </summary>
    bool IsInsideBattleField(Vector3 pos) {
        if (pos.x < Radar.NATIVE_FIELD_WIDTH_HALF && pos.x > -Radar.NATIVE_FIELD_WIDTH_HALF && pos.y < Radar.NATIVE_FIELD_HEIGHT_HALF && pos.y > -Radar.NATIVE_FIELD_HEIGHT_HALF) {
            return true;
        }
        return false;
    }

}
