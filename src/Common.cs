/*
 * Holds shared static values used across scenes: scene and status names, mission titles and
 * briefing texts, inventory and power-up names, and integer codes for difficulty, upgrade mode and
 * land or air medium. Its static helpers convert between inventory object names and tower types,
 * build the translucent green or red colour for a tower's range circle, and find a direct child of
 * a game object by name. The fields are public static and not readonly, so code anywhere can
 * reassign a value for the whole game.
 */
using UnityEngine;  
using System;  
  
/** 
 * <summary>This class defines the Difficulty Levels which 
 * controls the speed and difficulty of the enemy units.</summary> 
 */  
 
public class Common : MonoBehaviour {  
      
    public Common() {}  
      
    /// <summary>
    /// Matches instantiated object names, which Unity gives a "(Clone)" suffix when it clones a
    /// prefab.
    /// </summary>
    public static String HUMMER_IN_GAME_NAME = "Hummer_prefab(Clone)";  
      
    public static String CANON_BASIC_IN_GAME_NAME = "CanonBasic_prefab(Clone)";  
      
    /// <summary>
    /// Ground enemies start at x = -13.2; the air start point below uses the same x.
    /// </summary>
    public static Vector3 ENEMY_START_LOC = new Vector3(-13.2f, 0f, 0f);  
    /// <summary>
    /// Static initialization reads Radar constants, so this point's y and z follow whatever Radar
    /// defines.
    /// </summary>
    public static Vector3 ENEMY_AIRUNIT_START_LOC = new Vector3(-13.2f,1 * Radar.NATIVE_TO_GENERIC_RATIO_HEIGHT, Radar.ENEMY_AIR_Z_LOC);  
    public static String FIELD_GRID = "BattleField_Grid";  
    public static String MAIN_SCENE_NAME = "scene1";  
    public static string LEVEL_MISSION_NAME = "MissionScene";   
    public static string LEVEL_SELECTION_SCREEN = "LevelSelectionScene";  
    public static string MENU_SCENE = "MenuScene";  
    public static string LEVEL_END_SCENE = "LevelEndScene";  
    public static string ACHIEVEMENT_SCENE = "Achievements";  
    public static string HELP_SCENE="HelpScene";  
    public static string LEVEL_LOADING = "LoadingLevelScene";  
    public static string LEVEL_CREDITS = "CreditScene";  
    public static string HELP_LEVEL1 = "Help_Level1";  
    public static string STATUS_SUCCESS = "STATUS_SUCCESS";  
    public static string STATUS_FAILURE = "STATUS_FAILURE";  
    public static string STATUS_NEWGAME = "STATUS_NEWGAME";  
    public static string STATUS_INPROGRESS = "STATUS_INPROGRESS";  
      
    public static string MISSION_1 = "Defend Nuclear Power Plant";  
    public static string MISSION_2 = "Defend Water Supply Plant";  
    public static string MISSION_3 = "Defend War Supply Route";  
    public static string MISSION_4 = "Defend Chemical Plant";  
    public static string MISSION_5 = "Defend Biofuel Research Plant";  
    public static string MISSION_6 = "Defend Electric Sub-Station";  
    public static string MISSION_7 = "Defend Military Camp";  
    public static string MISSION_8 = "Defend Secret Research Unit";  
    public static string MISSION_9 = "The Final Defense";  
      
    /// <summary>
    /// The texts embed \n and \t for line breaks and indentation when displayed.
    /// </summary>
    public static string OBJECTIVES_GENERIC_MISSION = "- Prevent enemy combat vehicles from crossing the combat field.\n\n- Drag automatic weapons from the lower right corner to defend against\n  the enemy waves.";  
    public static string OBJECTIVES_MISSION1 = "Prevent enemy troops from over-running a power plant \n"+  
                                                "located in this village, that is very critical to our \n"+  
                                                "war efforts.";  
    public static string OBJECTIVES_MISSION2 = "This lake provides almost all the drinking water \n" +  
                                                "requirements of our battle-line soldiers. Hold on \n"+  
                                                "to this water supply plant, at any cost.";  
    public static string OBJECTIVES_MISSION3 = "Your mission is to defend a crucial supply route \n" +  
                                                "to our front line battle troops.";  
    public static string OBJECTIVES_MISSION4 = "Your next mission is to deny the enemy troops \n" +  
                                                "control of the chemical plant.";  
    public static string OBJECTIVES_MISSION5 = "You have been assigned to prevent the enemy \n" +  
                                                "from storming a biofuel research facility \n" +  
                                                "located in this area.";  
    public static string OBJECTIVES_MISSION6 = "We need uninterrupted access to a source of \n" +  
                                                "electricity, if we are to succeed in this war.\n" +  
                                                "You have been tasked with defense of the route \n"+  
                                                "to this electric sub-station.";  
    public static string OBJECTIVES_MISSION7 = "Losing the secret military camp located in this \n" +  
                                                "village would be disastrous to our war campaign. \n" +  
                                                "Do not let that happen.";  
    public static string OBJECTIVES_MISSION8 = "This research unit is instrumental for the continued \n" +  
                                                "success of our battle plans. Your mission is to prevent \n"+   
                                                "it from falling into enemy hands.";  
    public static string OBJECTIVES_MISSION9 = "Reports have come in that enemy troops are massing \n" +  
                                                "for a final all-out push in a last ditch effort to \n" +  
                                                "turn the tide of the war in their favor. \n\n"+  
                                                "Win this battle and the war is ours!";  
      
    public static string MISSION_SUCCESS = "Mission Accomplished";  
    public static string MISSION_FAILURE = "Mission Failed";  
      
    public static string OBJECTIVES_SUCCESS = "Lieutenant, \n\n\t Congratulations, You have accomplished the mission.";  
    public static string OBJECTIVES_FAILURE = "Lieutenant, \n\n\t You were unable to defend the enemy attack. ";  
      
    /* 
     *  Built in Inventory Object Names 
     */  
    public static String INVENTORY_GUN_BASIC_NAME = "InventoryGunBasic";  
    public static String INVENTORY_CANON_BASIC_NAME = "InventoryCanonBasic";  
    public static String INVENTORY_GUN_BASIC2_NAME = "InventoryGunBasic2";  
    public static String INVENTORY_CANON_BASIC2_NAME = "InventoryCanonBasic2";  
    public static String INVENTORY_MISSILE_LAUNCHER_BASIC_NAME = "InventoryMissileLauncher";  
    public static String INVENTORY_SLOW_TOWER_BASIC_NAME = "InventorySlowTower";  
      
    /* 
     * PowerUp Names in PowerUps section 
     */  
      
     public static String GUN_BASIC = "gunBasic";  
     public static String GUN_MEDIUM = "gunMedium";  
     public static String GUN_HEAVY = "gunHeavy";  
     public static String FLAME_THROWER_MEDIUM = "flameThrowerMedium";  
     public static String FLAME_THROWER_HEAVY = "flameThrowerHeavy";  
     public static String CANON_BASIC = "canonBasic";  
     public static String CANON_MEDIUM = "canonMeidum";  
     public static String CANON_HEAVY = "canonHeavy";  
     public static String BOMBER_MEDIUM = "bomberMedium";  
     public static String BOMBER_HEAVY = "bomberHeavy";  
     public static String ML_BASIC = "mlBasic";  
     public static String ML_MEDIUM = "mlMedium";  
     public static String ML_HEAVY = "mlHeavy";  
     public static String S2A_MEDIUM = "s2aMedium";  
     public static String S2A_HEAVY = "s2aHeavy";  
     public static String EMP_BASIC = "empBasic";  
     public static String EMP_MEDIUM = "empMedium";  
     public static String EMP_HEAVY = "empHeavy";  
      
    /// <summary>
    /// Difficulty codes run from 1 for easy to 3 for hard.
    /// </summary>
    public static int DIFFICULTY_EASY = 1;  
    public static int DIFFICULTY_MEDIUM = 2;  
    public static int DIFFICULTY_HARD = 3;  
      
    public static int DIRECT_UPGRADE = 1;  
    public static int ALTERNATE_UPGRADE = 2;  
      
    /// <summary>
    /// Codes 0, 1 and 2 stand for land, air, and both.
    /// </summary>
    public static int MEDIUM_LAND = 0;  
    public static int MEDIUM_AIR = 1;  
    public static int MEDIUM_LAND_AND_AIR = 2;  
      
    /// <summary>
    /// Stored as a float number of seconds-style units; nothing in this class reads it.
    /// </summary>
    public static float EMP_BASE_TIME = 1.25f;  
      
    /// <summary>
    /// Returns the tower type for one of six inventory names, or -1 if none matches. C# string ==
    /// compares text, so different string instances with equal contents still match.
    /// GetInventoryTowerName is the inverse over the same six pairs: "InventoryMissileLauncher"
    /// gives Tower.TYPE21, and TYPE21 gives that name back.
    /// </summary>
    public static int GetInventoryTowerType(String inventoryName) {  
        int inventoryTowerType = -1;  
          
        if(inventoryName == INVENTORY_GUN_BASIC_NAME) {  
            inventoryTowerType = Tower.TYPE3;  
        }  
        else if(inventoryName == INVENTORY_CANON_BASIC_NAME) {  
            inventoryTowerType = Tower.TYPE5;  
        }  
        else if(inventoryName == INVENTORY_GUN_BASIC2_NAME) {  
            inventoryTowerType = Tower.TYPE11;  
        }  
        else if(inventoryName == INVENTORY_CANON_BASIC2_NAME) {  
            inventoryTowerType = Tower.TYPE16;  
        }  
        else if(inventoryName == INVENTORY_MISSILE_LAUNCHER_BASIC_NAME) {  
            inventoryTowerType = Tower.TYPE21;  
        }  
        else if(inventoryName == INVENTORY_SLOW_TOWER_BASIC_NAME) {  
            inventoryTowerType = Tower.TYPE26;  
        }  
          
        return inventoryTowerType;  
    }  
      
    /** 
     * <summary>Get the Inventory (build time) name of a tower type.</summary> 
     */  
    public static String GetInventoryTowerName(int towerType) {  
        // A tower type outside the six pairs yields String.Empty rather than null.
        String id = String.Empty;  
          
        if(towerType == Tower.TYPE3) {  
            id = INVENTORY_GUN_BASIC_NAME;  
        }  
        else if(towerType == Tower.TYPE5) {  
            id = INVENTORY_CANON_BASIC_NAME;  
        }  
        else if(towerType == Tower.TYPE11) {  
            id = INVENTORY_GUN_BASIC2_NAME;  
        }  
        else if(towerType == Tower.TYPE16) {  
            id = INVENTORY_CANON_BASIC2_NAME;  
        }  
        else if(towerType == Tower.TYPE21) {  
            id = INVENTORY_MISSILE_LAUNCHER_BASIC_NAME;  
        }  
        else if(towerType == Tower.TYPE26) {  
            id = INVENTORY_SLOW_TOWER_BASIC_NAME;  
        }  
        return id;  
    }  
      
    void Start () {  
  
    }  
  
    void Update () {  
  
    }  
      
    /** 
     * <summary>Returns color for the displaying tower range circle when its okay to drop 
     * the tower in an area.</summary> 
     */  
    public static Color GetGreenColorForRange() {  
        // Color is a struct, so setting alpha changes only this local copy, not Color.green; alpha
        // 0.3 makes the circle translucent.
        Color greenColor = Color.green;  
        greenColor.a = 0.3f;  
        return greenColor;  
    }  
      
    /** 
     * <summary>Returns color for the displaying tower range circle when its NOT okay to drop 
     * the tower in an area, for example in an "obstacle".</summary> 
     */  
    public static Color GetRedColorForRange() {  
        Color redColor = Color.red;  
          
        // Same 0.3 alpha as the green colour, so the two circles differ only in hue.
        redColor.a = 0.3f;  
        return redColor;  
    }  
    /** 
     * <summary>Returns game object specified by name inside given game object.</summary> 
     */  
    public static GameObject FindChild(String pRoot, String childGameObjectName) {  
        // Finds the root anywhere in the scene by name. If no object has that name,
        // GameObject.Find returns null and the GetComponent call throws.
        Transform parentTransform = GameObject.Find(pRoot).GetComponent<Transform>();  
          
        // Iterating a Transform visits only direct children, not grandchildren. The first child
        // with a matching name is returned, and null if none matches.
        foreach (Transform childTrans in parentTransform) {  
            if(childTrans.gameObject.name == childGameObjectName) {  
                return childTrans.gameObject;  
            }  
        }  
        return null;  
    }  
      
    public static GameObject FindChild(GameObject gameObject, String childGameObjectName) {  
        // Writes the parent name, and then each visited child name, to the Unity log on every
        // call.
        Debug.Log("p: " + gameObject.name);  
        Transform parentTransform = gameObject.GetComponent<Transform>();  
          
        // Stops at the first match, so later children with the same name are never returned or
        // logged.
        foreach (Transform childTrans in parentTransform) {  
            Debug.Log("trs: " + childTrans.gameObject.name);  
            if(childTrans.gameObject.name == childGameObjectName) {  
                return childTrans.gameObject;  
            }  
        }  
        return null;  
    }  
}
