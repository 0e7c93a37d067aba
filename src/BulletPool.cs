/*
 * Keeps one first-in, first-out list of idle bullet objects per tower type and hands them out for
 * firing. Pull takes the oldest pooled bullet of a type. If that list is empty, it instantiates
 * one from the type's prefab and sets its speed, strength, pool and type once. In both cases it
 * then sets direction and position, starts the bullet through PrepareToDispatch and assigns the
 * target. Bullets come back through Push when their life ends. GetBulletPool and GetPrefab map the
 * Tower type constants to the matching list and prefab field, and both return null for types they
 * do not list.
 */
using UnityEngine;  
using System.Collections;  
  
/** 
 * <summary>This class handles the Bullets for efficient movement and tracking.</summary> 
 */  
public class BulletPool : MonoBehaviour {  
      
    /// <summary>
    /// Prefab templates set on the component, one per bullet type; GetPrefab picks among them by
    /// Tower type constant.
    /// </summary>
    public GameObject type3Bullet_GameObject;  
    public GameObject type4Bullet_GameObject;  
    public GameObject type5Bullet_GameObject;  
    public GameObject type6Bullet_GameObject;  
      
    public GameObject bullet_type11;  
    public GameObject bullet_type12;  
    public GameObject bullet_type13;  
    public GameObject bullet_type14;  
    public GameObject bullet_type15;  
    public GameObject bullet_type16;  
    public GameObject bullet_type17;  
    public GameObject bullet_type18; 
    public GameObject bullet_type19; 
    public GameObject bullet_type20; 
    public GameObject bullet_type21;
    public GameObject bullet_type22;
    public GameObject bullet_type23;
    public GameObject bullet_type24;  
    public GameObject bullet_type25;  
    public GameObject	bullet_type26;  
    public GameObject	bullet_type27;  
    public GameObject	bullet_type28; 
      
    private static int count = 0;  
    private static int count1 = 0;  
    private static int count2 = 0;  
    private static int count3 = 0;  
  
    /// <summary>
    /// Idle bullets of one type each: Pull removes from index 0 and Push appends at the end, so the
    /// longest-idle bullet is reused first.
    /// </summary>
    private ArrayList type3BulletPool = new ArrayList();  
    private ArrayList type4BulletPool = new ArrayList();  
    private ArrayList type5BulletPool = new ArrayList();  
    private ArrayList type6BulletPool = new ArrayList();  
  
     private ArrayList type11BulletPool = new ArrayList();  
    private ArrayList type12BulletPool = new ArrayList();  
    private ArrayList type13BulletPool = new ArrayList();  
    private ArrayList type14BulletPool = new ArrayList();  
    private ArrayList type15BulletPool = new ArrayList();  
    private ArrayList type16BulletPool = new ArrayList();  
    private ArrayList type17BulletPool = new ArrayList();  
    private ArrayList type18BulletPool = new ArrayList();  
    private ArrayList type19BulletPool = new ArrayList();  
    private ArrayList type20BulletPool = new ArrayList();  
    private ArrayList type21BulletPool = new ArrayList();  
    private ArrayList type22BulletPool = new ArrayList();  
    private ArrayList type23BulletPool = new ArrayList();  
    private ArrayList type24BulletPool = new ArrayList();  
    private ArrayList type25BulletPool = new ArrayList();  
    private ArrayList type26BulletPool = new ArrayList();  
    private ArrayList type27BulletPool = new ArrayList();  
    private ArrayList type28BulletPool = new ArrayList();  
      
    void Update () {  
          
    }  
      
    /** 
     * <summary>Used when you need to fire a bullet.</summary> 
     */  
    public GameObject Pull(int type, Vector3 position, Vector3 direction, GameObject enemyObject) {  
          
        // Pull and Push lock on the BulletPool type object, so the lock is shared by every
        // BulletPool instance and the two methods never interleave.
        lock(typeof(BulletPool)) {  
            Bullet bullet = null;  
  
            // An empty list yields null, which leads to creation. Pool, type, speed and strength
            // are set only on a new bullet. A reused one keeps them from its creation, because
            // Push files each bullet under its own type.
            GameObject retVal = Pull(GetBulletPool(type));  
  
            if(retVal == null) {  
                retVal = CreateBullet(type, GetPrefab(type), position);  
                  
                bullet = retVal.GetComponent<Bullet>();  
                bullet.SetBulletPool(this);  
                bullet.SetTowerType(type);  
            }  
  
            // Common stuff w.r.t caching or reused bullet  
            if(bullet == null) {  
                bullet = retVal.transform.GetComponent<Bullet>();  
            }  
            // Order: SetDirection marks the bullet initialized and SetPosition moves it off its
            // hidden spot. PrepareToDispatch then enables it, and the enemy is assigned last, so a
            // homing bullet steers toward it on its next Update.
            bullet.SetDirection(direction);  
            bullet.SetPosition(position);  
            bullet.PrepareToDispatch();  
            bullet.SetEnemy(enemyObject);  
  
            return retVal;  
        }  
    }  
      
    /// <summary>
    /// Returns null for an unlisted type or for a prefab field left unassigned.
    /// </summary>
    private GameObject GetPrefab(int type) {  
        GameObject prefab = null;  
  
        if(type == Tower.TYPE3) {  
            prefab = type3Bullet_GameObject;  
        }  
        else if(type == Tower.TYPE4) {  
            prefab = type4Bullet_GameObject;  
        }  
        else if(type == Tower.TYPE5) {  
            prefab = type5Bullet_GameObject;  
        }  
        else if(type == Tower.TYPE6) {  
            prefab = type6Bullet_GameObject;  
        }  
  
        else if(type == Tower.TYPE11) {  
            prefab = bullet_type11;   
        }  
        else if(type == Tower.TYPE12) {  
            prefab = bullet_type12;   
        }  
        else if(type == Tower.TYPE13) {  
            prefab = bullet_type13;   
        }  
        else if(type == Tower.TYPE14) {  
            prefab = bullet_type14;   
        }  
        else if(type == Tower.TYPE15) {  
            prefab = bullet_type15;   
        }  
        else if(type == Tower.TYPE16) {  
            prefab = bullet_type16;   
        }  
        else if(type == Tower.TYPE17) {  
            prefab = bullet_type17;   
        }  
        else if(type == Tower.TYPE18) {  
            prefab = bullet_type18;   
        }  
        else if(type == Tower.TYPE19) {  
            prefab = bullet_type19;  
        }  
        else if(type == Tower.TYPE20) {  
            prefab = bullet_type20;  
        }  
        else if(type == Tower.TYPE21) {  
            prefab = bullet_type21;  
        }  
        else if(type == Tower.TYPE22) {  
            prefab = bullet_type22;  
        }  
        else if(type == Tower.TYPE23) {  
            prefab = bullet_type23;  
        }  
        else if(type == Tower.TYPE24) {  
            prefab = bullet_type24;  
        }  
          
        else if(type == Tower.TYPE25) {  
            prefab = bullet_type25;  
        }  
        else if(type == Tower.TYPE26) {  
            prefab = bullet_type26;  
        }  
        else if(type == Tower.TYPE27) {  
            prefab = bullet_type27;  
        }  
        else if(type == Tower.TYPE28) {  
            prefab = bullet_type28;  
        }  
         
        return prefab;  
    }  
      
    private GameObject Pull(ArrayList bulletPool) {  
        GameObject thisBullet = null;  
        if(bulletPool.Count > 0) {  
            // Takes the oldest entry; RemoveAt(0) shifts the rest of the list down by one.
            thisBullet = (GameObject) bulletPool[0];  
            bulletPool.RemoveAt(0);  
        }  
          
        return thisBullet;  
    }  
      
    /** 
     * <summary>On initial firing, a bullet is cloned from a template.</summary> 
     */  
    private GameObject CreateBullet(int type, GameObject bulletToClone, Vector3 position) {  
  
        // The clone appears at the firing position with a 90 degree z rotation; Bullet.Update
        // later sets its orientation through transform.right.
        GameObject retVal = (GameObject) UnityEngine.Object.Instantiate(bulletToClone,  
                position, Quaternion.Euler(0,0,90));  
        Bullet bullet = retVal.GetComponent<Bullet>();  
          
        // Speed and strength are set per type: for example, TYPE3 gets speed 50 with basic
        // machine-gun strength, TYPE5 gets 25 with basic canon strength, missiles 21-23 get 8, and
        // 24-25 get 15. Types not listed keep the values stored on the prefab's Bullet component.
        if(type == Tower.TYPE3) {  
            bullet.SetSpeed(50);  
            bullet.SetStrength(TowerDepot.STRENGTH_MACHINE_GUN_BASIC);  
        }  
        else if(type == Tower.TYPE4) {  
            bullet.SetSpeed(50);  
            bullet.SetStrength(TowerDepot.STRENGTH_MACHINE_GUN_MEDIUM);  
        }  
        else if(type == Tower.TYPE5) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_CANON_BASIC);  
        }  
        else if(type == Tower.TYPE6) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_CANON_MEDIUM);  
        }  
        else if(type == Tower.TYPE11) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_MACHINE_GUN_BASIC);  
        }  
        else if(type == Tower.TYPE12) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_MACHINE_GUN_MEDIUM);  
        }  
        else if(type == Tower.TYPE13) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_MACHINE_GUN_HEAVY);  
        }  
        else if(type == Tower.TYPE14) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_FLAME_THROWER_MEDIUM);  
        }  
        else if(type == Tower.TYPE15) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_FLAME_THROWER_HEAVY);  
        }  
        else if(type == Tower.TYPE16) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_CANON_BASIC);  
        }  
        else if(type == Tower.TYPE17) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_CANON_MEDIUM);  
        }  
        else if(type == Tower.TYPE18) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_CANON_HEAVY);  
        }  
        else if(type == Tower.TYPE19) {  
            // These bomber speeds equal the values PrepareToDispatch restores on every launch,
            // after Update has increased the speed during flight.
            bullet.SetSpeed(TowerDepot.SPEED_BULLET_BOMBER_MEDIUM);  
            bullet.SetStrength(TowerDepot.STRENGTH_BOMBER_MEDIUM);  
        }  
        else if(type == Tower.TYPE20) {  
            bullet.SetSpeed(TowerDepot.SPEED_BULLET_BOMBER_HEAVY);  
            bullet.SetStrength(TowerDepot.STRENGTH_BOMBER_HEAVY);  
        }  
        else if(type == Tower.TYPE21) {  
            bullet.SetSpeed(8);  
            bullet.SetStrength(TowerDepot.STRENGTH_ML_BASIC);  
        }  
        else if(type == Tower.TYPE22) {  
            bullet.SetSpeed(8);  
            bullet.SetStrength(TowerDepot.STRENGTH_ML_MEDIUM);  
        }  
        else if(type == Tower.TYPE23) {  
            bullet.SetSpeed(8);  
            bullet.SetStrength(TowerDepot.STRENGTH_ML_HEAVY);  
        }  
        else if(type == Tower.TYPE24) {  
            bullet.SetSpeed(15);  
            bullet.SetStrength(TowerDepot.STRENGTH_S2A_MEDIUM);  
        }  
        else if(type == Tower.TYPE25) {  
            bullet.SetSpeed(15);  
            bullet.SetStrength(TowerDepot.STRENGTH_S2A_HEAVY);  
        }  
        else if(type == Tower.TYPE26) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_EMP_BASIC);  
        }  
        else if(type == Tower.TYPE27) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_EMP_MEDIUM);  
        }                         
        else if(type == Tower.TYPE28) {  
            bullet.SetSpeed(25);  
            bullet.SetStrength(TowerDepot.STRENGTH_EMP_HEAVY);  
        }  
        return retVal;  
    }  
      
    public void Destroy() {  
    }  
  
    /** 
     * <summary>When a bullet has completed its lifetime, returns it back to the pool, 
     * so that it can be reused later.</summary> 
     */  
    public void Push(int type, GameObject bulletGameObject, bool isEnsurePresence) {  
        lock(typeof(BulletPool)) {  
            // With isEnsurePresence, the Contains check scans the list and keeps at most one entry
            // per object, so a bullet pushed twice is not handed out twice. Without it, the object
            // is appended unconditionally.
            if(isEnsurePresence) {  
                if(!GetBulletPool(type).Contains(bulletGameObject)) {  
                    GetBulletPool(type).Add(bulletGameObject);  
                }  
            }  
            else {  
                GetBulletPool(type).Add(bulletGameObject);  
            }  
        }  
    }  
      
    /// <summary>
    /// Used by both Pull and Push, so a type that maps to null here cannot be pooled.
    /// </summary>
    private ArrayList GetBulletPool(int type) {  
        if(type == Tower.TYPE3) {  
            return type3BulletPool;  
        }  
        else if(type == Tower.TYPE4) {  
            return type4BulletPool;  
        }  
        else if(type == Tower.TYPE5) {  
            return type5BulletPool;  
        }  
        else if(type == Tower.TYPE6) {  
            return type6BulletPool;  
        }  
          
        else if(type == Tower.TYPE11) {  
            return type11BulletPool;  
        }  
        else if(type == Tower.TYPE12) {  
            return type12BulletPool;  
        }  
        else if(type == Tower.TYPE13) {  
            return type13BulletPool;  
        }  
        else if(type == Tower.TYPE14) {  
            return type14BulletPool;  
        }  
        else if(type == Tower.TYPE15) {  
            return type15BulletPool;  
        }  
        else if(type == Tower.TYPE16) {  
            return type16BulletPool;  
        }  
        else if(type == Tower.TYPE17) {  
            return type17BulletPool;  
        }  
        else if(type == Tower.TYPE18) {  
            return type18BulletPool;  
        }  
        else if(type == Tower.TYPE19) {  
            return type19BulletPool;  
        }  
        else if(type == Tower.TYPE20) {  
            return type20BulletPool;  
        }  
        else if(type == Tower.TYPE21) {  
			return type21BulletPool;  
			}
        else if(type == Tower.TYPE22) {  
            return type22BulletPool;  
        }  
        else if(type == Tower.TYPE23) {  
            return type23BulletPool;  
        }  
        else if(type == Tower.TYPE24) {  
            return type24BulletPool;  
        }  
        else if(type == Tower.TYPE25) {  
            return type25BulletPool;  
        }  
        else if(type == Tower.TYPE26) {  
            return type26BulletPool;  
        }  
        else if(type == Tower.TYPE27) {  
            return type27BulletPool;  
        }  
        else if(type == Tower.TYPE28) {  
            return type28BulletPool;  
        }  
        return null;  
    }  
}
