/*
 * Drives one enemy unit. Land types follow the radar's grid path one segment at a time, while air
 * types 9, 10 and 11 fly straight along their local right axis. Each unit draws itself as a sprite
 * from one of four sheets chosen by type, and land units switch frames to face their direction of
 * travel. Bullet hits lower strength until the unit is killed and paid for; a unit that reaches
 * the right field edge escapes instead. SetRadar must run before Start, and path changes arrive
 * through EventOccurred as a flag that Update turns into a reroute.
 */
using UnityEngine;
using System.Collections;

public class Enemy : MonoBehaviour,EventListener {
	public int xDirection=1;
	public float speed;
	public int yDirection;
	public int strength=3;
	
	public GameObject explosion_mg;
	public GameObject explosion_canon;
	public GameObject explosion_ml;
	public GameObject explosion_bomber;
	public GameObject smallExplosion_gun;
	public GameObject smallExplosion_canon;
	
	private WaveController waveController;
	private bool isKilled = false;
	private int cubeInFront;
	public int type;
	public AStarSetup aStarSetup;
	private GameObject healthBarGameObject;
	private Vector2[] path;
	private Radar radar;
	private bool isPathModified;
	public int medium=-1;
	
	private SpriteManager sm;
	private Sprite sprite;
	public int pathIndex;
	private float x;
	private float y;
	private bool hasEmpSpeedActivated=false;
	private float towerSpecificEMPLimit;
	private float empTime =0;
	private bool isPathAlterationInProgress=false;
	private Vector2 startPos;
	/// <summary>
	/// End point of the current segment, offsets included. It starts at the spawn location so
	/// IsReRoutePossible can test a unit that has not moved yet, and rerouting searches from it.
	/// </summary>
	public  Vector2 endPos= new Vector2(Common.ENEMY_START_LOC.x, Common.ENEMY_START_LOC.y);
	private float t=0;
	private float tx=0;
	/// <summary>
	/// Shared by every enemy, it multiplies all movement; at 2, each unit covers its path segments
	/// twice as fast.
	/// </summary>
	public static float fastForwardFactor = 1f;
	
	
	public static int TYPE1=1;
	public static int TYPE2=2;
	public static int TYPE3=3;
	public static int TYPE4=4;
	public static int TYPE5=5;
	public static int TYPE6=6;
	public static int TYPE7=7;
	public static int TYPE8=8;
	public static int TYPE9=9;
	public static int TYPE10=10;
	public static int TYPE11=11;
	public static int TYPE12=12;
	public static int TYPE13=13;
	public static int TYPE14=14;
	public static int TYPE15=15;
	
	private float  distanceToCenterOfBlock_width=0.0f;
	private float distanceToCenterOfBlock_height=0.0f;

	private float enemyZLoc = Radar.ENEMY_Z_LOC;
	/// <summary>
	/// A land frame covers a quarter of its sheet each way, giving a 4 by 4 grid of frames; air
	/// frames cover half, giving a 2 by 2 grid.
	/// </summary>
	private Vector2 uvDimensions = new Vector2 (0.25f,0.25f);
	private Vector2 uvDimensions_Air = new Vector2 (0.5f,0.5f);
	
	private static ArrayList aliveLandEnemyScripts = new ArrayList();
	public int pathSize=-1;
	
	private Vector2 right = initVector;
	private Vector2 front = initVector;
	private Vector2 left = initVector ;
    private Vector2 back = initVector;
	private Vector2 right_aircraft= initVector;
	/// <summary>
	/// Sentinel (-99,-99) that marks a facing UV offset not yet computed.
	/// </summary>
	private static Vector2 initVector = new Vector2(-99,-99);
	private Vector2 offset;
	private GameObject body;
	public GameObject priceDisplayText;
	

	public void SetRadar(Radar radar)
	{
		this.radar = radar;
	}

	private static int cnttr=0;
	private static int cnt=0;
	
	void Start ()
	{
		if(type!=TYPE9 && type!=TYPE10 && type!=TYPE11) //air crafts are not affected by reroutes
		{
			aliveLandEnemyScripts.Add(this);
		}
		Transform f = this.gameObject.transform.Find("BODY");
		body=f.gameObject;
		if(type==TYPE6 || type==TYPE1  || type==TYPE12  || type==TYPE7)
		{
			sm = UIGoodies.FindSpriteManager ("SM_EnemySet1");
		}
		else if(type==TYPE2  || type==TYPE14  || type==TYPE4  || type==TYPE13)
		{
			sm = UIGoodies.FindSpriteManager ("SM_EnemySet2");
		}
		else if(type==TYPE3  || type==TYPE5  || type==TYPE15  || type==TYPE8)
		{
			sm = UIGoodies.FindSpriteManager ("SM_EnemySet3");
		}
		else if(type==TYPE9 || type==TYPE10 || type==TYPE11)
		{
			sm = UIGoodies.FindSpriteManager ("SM_EnemySet4");
		}

		if(type==TYPE9 || type==TYPE10 || type==TYPE11)
			{
				sprite = sm.AddSprite (body, GetSizeX(type), GetSizeY(type), new Vector2 (GetX_Air(type),GetY_Air(type)), 
			               uvDimensions_Air, false);
			}
			else
			{
				sprite = sm.AddSprite (body, GetSizeX(type), GetSizeY(type), new Vector2 (0.0f,GetY(type)), 
			               uvDimensions, false);
			}
	
		// Needs radar already set through SetRadar; pathSize is cached so ReRoute can swap in a
		// path of another length.
		path = radar.GetBestPath (); 
		pathSize = path.Length;

		if(medium==-1)
		{
			medium=GetMedium();
		}
	}
	
	/// <summary>
	/// Returns 1.5 for each of the fifteen types and 0 for any other value; GetSizeY works the same
	/// way with 2.115.
	/// </summary>
	private float GetSizeX(int enemyType)
	{
		float result=0.0f;
		if(enemyType==Enemy.TYPE6)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE1)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE12)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE7)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE2)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE14)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE4)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE13)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE3)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE5)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE15)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE8)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE9)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE10)
		{
			result=1.5f;
		}
		else if(enemyType==Enemy.TYPE11)
		{
			result=1.5f;
		}
		return result;
	}

	private float GetSizeY(int enemyType)
	{
		float result=0.0f;
		if(enemyType==Enemy.TYPE6)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE1)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE12)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE7)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE2)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE14)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE4)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE13)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE3)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE5)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE15)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE8)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE9)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE10)
		{
			result=2.115f;
		}
		else if(enemyType==Enemy.TYPE11)
		{
			result=2.115f;
		}
		return result;
	}
	
	/// <summary>
	/// Undoes an EMP slowdown once it has lasted towerSpecificEMPLimit times Common.EMP_BASE_TIME
	/// seconds. For example, an EMP bullet of strength 2 keeps the unit at half speed for twice the
	/// base time, then doubles speed back.
	/// </summary>
	private void MaintainSpeedIfEMPActivate()
	{
		if(hasEmpSpeedActivated)
		{
			empTime+=Time.deltaTime;
			if(empTime >= (towerSpecificEMPLimit*Common.EMP_BASE_TIME) )
			{
				empTime=0;
				speed=speed*2;
				hasEmpSpeedActivated=false;
			}
		}
	}
  	
	// Update is called once per frame
	void Update ()
	{
		if(!PauseButton.IsPaused)
		{
			MaintainSpeedIfEMPActivate();
			// Land units check for exit after moving, and apply a pending reroute last, after this
			// frame's step.
			if(medium==Common.MEDIUM_LAND)
			{
				MoveLandUnit();
				VerifyIfExitedBattleField();
				CheckIfReRouteRequired();
			}
			else
			{
				MoveAirUnit();
				VerifyIfExitedBattleField();
			}
		}
	}
	
	
	/// <summary>
	/// The air frame offset is set once, on the first frame; after that the unit only moves along
	/// its own right axis, so its heading comes from its spawn rotation.
	/// </summary>
	private void MoveAirUnit()
	{
		if(right_aircraft ==initVector)
		{
			right_aircraft = new Vector2 (GetX_Air(type),GetY_Air(type));
			body.renderer.material.mainTextureOffset=right_aircraft;
		}
		transform.Translate (Vector3.right * Time.deltaTime * speed*fastForwardFactor);
	}
	
	private void CheckIfReRouteRequired()
	{
		if(isPathModified)
		{
			ReRoute();
			isPathModified=false;
		}
	}
	
	/// <summary>
	/// Returns the V coordinate of the type's row: the four types that share a sheet get 0, 0.25,
	/// 0.5 and 0.75, and air or unknown types get 0.
	/// </summary>
	private float GetY(int enemyType)
	{
		float result=0.0f;
		if(enemyType==Enemy.TYPE6)
		{
			result=0.0f;
		}
		else if(enemyType==Enemy.TYPE1)
		{
			result=0.25f;
		}
		else if(enemyType==Enemy.TYPE12)
		{
			result=0.5f;
		}
		else if(enemyType==Enemy.TYPE7)
		{
			result=0.75f;
		}
		else if(enemyType==Enemy.TYPE2)
		{
			result=0.0f;
		}
		else if(enemyType==Enemy.TYPE14)
		{
			result=0.25f;
		}
		else if(enemyType==Enemy.TYPE4)
		{
			result=0.5f;
		}
		else if(enemyType==Enemy.TYPE13)
		{
			result=0.75f;
		}
		else if(enemyType==Enemy.TYPE3)
		{
			result=0.0f;
		}
		else if(enemyType==Enemy.TYPE5)
		{
			result=0.25f;
		}
		else if(enemyType==Enemy.TYPE15)
		{
			result=0.5f;
		}
		else if(enemyType==Enemy.TYPE8)
		{
			result=0.75f;
		}
		return result;
	}
	
	/// <summary>
	/// Picks the column of the 2 by 2 air sheet; together with GetY_Air, type 9 maps to (0,0), type
	/// 10 to (0.5,0) and type 11 to (0,0.5).
	/// </summary>
	private float GetX_Air(int enemyType)
	{
		float result=0.0f;
		if(enemyType==Enemy.TYPE10)
		{
			result=0.5f;
		}
		return result;
	}

	private float GetY_Air(int enemyType)
	{
		float result=0.0f;
		if(enemyType==Enemy.TYPE11)
		{
			result=0.5f;
		}
		return result;
	}
	
	/// <summary>
	/// Moves from node pathIndex to node pathIndex+1. At the last node the unit drives 2 units
	/// further right; after that segment, pathIndex equals pathSize and no branch moves it.
	/// </summary>
	private void MoveLandUnit()
	{

		if (pathIndex < pathSize-1)
		{
			// While a reroute is pending, the old start and end points are kept, so the unit
			// finishes its current segment first.
			if(!isPathAlterationInProgress)
			{
	
				startPos=path [pathIndex];
				endPos=path [pathIndex+1];
				
				startPos=new Vector2(startPos.x+distanceToCenterOfBlock_width,startPos.y+distanceToCenterOfBlock_height*2);
				endPos=new Vector2(endPos.x+distanceToCenterOfBlock_width,endPos.y+distanceToCenterOfBlock_height*2);
			
				// The four facing frames are the four columns of the type's row: U 0 is right,
				// 0.25 front, 0.5 left and 0.75 back.
				if(right==initVector)
				{
					right= new Vector2 (0.0f,GetY(type));
				}
				if(front==initVector)
				{
					front= new Vector2 (0.25f,GetY(type));
				}
				if(left==initVector)
				{
					left= new Vector2 (0.5f,GetY(type));
				}
				if(back==initVector)
				{
					back= new Vector2 (0.75f,GetY(type));
				}

				// x and y hold the segment direction from the last MoveThroughLerp call. The y
				// tests come last, so vertical movement wins over horizontal; if both are zero,
				// offset keeps its last value.
				if(x > 0)
				{
					offset=right;
				}
				if(x < 0)
				{
					offset=left;
				}
				if(y > 0)
				{
					offset=back;
				}
				if(y < 0)
				{
					offset=front;
				}		
				sprite.lowerLeftUV = offset;
			}

			MoveThroughLerp();
		}
		else if(pathIndex == pathSize-1)
		{
			startPos=new Vector2(path[pathIndex].x+distanceToCenterOfBlock_width,path[pathIndex].y+distanceToCenterOfBlock_height*2);
			endPos=new Vector2(startPos.x+2,startPos.y);
			MoveThroughLerp();
		}
		// When the transform's Euler y is 180, rotation is rebuilt about z alone as 180 minus the
		// current z, so z 30 becomes 150.
		if(transform.eulerAngles.y==180)
		{
			transform.eulerAngles = new Vector3(0,0,180-transform.eulerAngles.z);
		}
	}
	
    /// <summary>
    /// Each frame, t grows by deltaTime times speed times fastForwardFactor, so a segment takes
    /// 1/(speed*factor) seconds; at speed 1.5 that is about 0.67 s. On reaching 1, t keeps its
    /// overshoot (1.04 becomes 0.04) and the unit does not move that frame.
    /// </summary>
    void MoveThroughLerp()
    {
		x=endPos.x-startPos.x;
		y=endPos.y-startPos.y;
        if (t < 1)
        {
			t+=Time.deltaTime*speed*fastForwardFactor;
            Vector2 position = Vector2.Lerp(startPos, endPos, t);
	        transform.position = new Vector3 (position.x, position.y, enemyZLoc);
        }
        else
        {
            t--;
            pathIndex++;
			// A pending reroute takes effect here: the new path was searched from this segment's
			// end point, so movement restarts at the new path's first node.
			if(isPathAlterationInProgress)
			{
				pathIndex=0;
				isPathAlterationInProgress=false;
			}
        }
	}
	
	/// <summary>
	/// Applies only when at least two more nodes lie ahead; closer to the end, the old path is
	/// kept.
	/// </summary>
	private void ReRoute()
	{
		if (this.pathIndex < this.pathSize-2)
		{
			isPathAlterationInProgress=true;
			path = radar.FindBestPath(endPos,true);
			// This index only bounds the checks in MoveLandUnit while the current segment
			// finishes; MoveThroughLerp resets it to 0 when that segment ends.
			pathIndex = 1;
			pathSize = path.Length;
		}
	}
	
	/// <summary>
	/// Adds the tower to the radar only for this test: every live land unit with at least two nodes
	/// ahead must still find a path from its endPos. The tower is removed again on both returns, so
	/// the radar ends unchanged.
	/// </summary>
	public static bool IsReRoutePossible(Vector3 towerLoc)
	{
		Scene.GetScene().GetRadar().TowerAdded(towerLoc);
		foreach(Enemy enemyScripts in Enemy.aliveLandEnemyScripts)
		{
			if((enemyScripts!=null) && (enemyScripts.pathIndex < enemyScripts.pathSize-2))
			{
				Vector2[] prospectivePath=Scene.GetScene().GetRadar().FindBestPath(enemyScripts.endPos,true);
				
				if(prospectivePath == null)
				{
					Scene.GetScene().GetRadar().TowerRemoved(towerLoc);
					return false;
					
				}
			}
		}
		Scene.GetScene().GetRadar().TowerRemoved(towerLoc);
		return true;
	}
	
	private bool IsStillOnBestPath(int pathIndex)
	{
		return radar.IsStillOnBestPath(path, pathIndex);
	}

	private void VerifyIfExitedBattleField()
	{
		if(this.transform.position.x >= Radar.NATIVE_FIELD_WIDTH_HALF)
		{
			Escape();
		}
	}
	
	/// <summary>
	/// Only objects tagged Bullet count. The EMP bullet is recognised by its clone name: it does no
	/// damage and slows land units instead. Every bullet that hits goes back to its pool.
	/// </summary>
	void OnTriggerEnter (Collider collider)
    {
		if(collider.gameObject.CompareTag ("Bullet")) 
		{
			Bullet bulletScript = collider.gameObject.GetComponent<Bullet>();
			if (collider.gameObject.name != "Bullet_emp_Prefab(Clone)")
			{
				int prevStrength=strength;
				strength = strength-bulletScript.strength;
				if(prevStrength >0)
				{
					AlterHealthBar(prevStrength);
				}	
				if (strength<=0)
				{
					Kill(collider);	
				}
				else
				{
					Scene.GetScene().GetExplosionPool().IgniteSmallExplosion(collider.gameObject.transform.position);
				}
			}
			else
			{
				if(type!=TYPE9 && type!=TYPE10 && type!=TYPE11) //it does not work on air enemy EMP is for land enemy only 
				{
					ReduceSpeedIfEMPAttack(bulletScript.strength);
				}
				
			}
			bulletScript.PushBackToPool(true);
		}
	}
	
	/// <summary>
	/// Only the first EMP hit counts until MaintainSpeedIfEMPActivate restores speed, so later hits
	/// neither stack nor extend the timer; speed 2 becomes 1, then 2 again.
	/// </summary>
	private void ReduceSpeedIfEMPAttack(int strength)
	{
		if(!hasEmpSpeedActivated)
		{
			this.towerSpecificEMPLimit=strength;
			speed*=0.5f;
			hasEmpSpeedActivated=true;
		}
	}
	


	/// <summary>
	/// Scales the bar's width by the share of strength kept: width 0.8 with strength falling from
	/// 40 to 30 gives 0.6. The bar child is looked up once and cached.
	/// </summary>
	void AlterHealthBar(int prevStrength)
	{
		
		if(healthBarGameObject==null)
		{
			Transform t = this.gameObject.transform.Find("HealthBar");
			healthBarGameObject=t.gameObject;
		}
		
		Vector3 localScale=healthBarGameObject.transform.localScale;
		float healthBarLength = (localScale.x*this.strength)/prevStrength;
		healthBarGameObject.transform.localScale = new Vector3(healthBarLength,localScale.y,localScale.z);
		
	}
	
	private void DestroyMe(Collider collider)
	{
		DestroyMeWithoutExplosion();
		Vector3 pos=body.transform.position;
		
		GameObject expObj = null;
		if(collider.gameObject.name=="Bullet_mg_prefab(Clone)")
		{
			expObj=explosion_canon;
		}
		else if(collider.gameObject.name=="Bullet_ft_prefab(Clone)")
		{
			expObj=explosion_canon;
		}
		else if(collider.gameObject.name=="Bullet_canon_prefab(Clone)")
		{
			expObj=explosion_canon;
		}
		else if(collider.gameObject.name=="Bullet_ml_prefab(Clone)")
		{
			expObj=explosion_canon;
		}
		else if(collider.gameObject.name=="Bullet_bomber_prefab(Clone)")
		{
			expObj=explosion_canon;
		}
		Scene.GetScene().GetExplosionPool().IgniteBigExplosion(pos);
		
	}
	
    /// <summary>
    /// Removes the unit in order: it leaves the reroute list and the radar's listeners, frees its
    /// sprite, destroys the object and tells the wave controller, which SetWaveController must have
    /// set.
    /// </summary>
    void DestroyMeWithoutExplosion()
	{
		aliveLandEnemyScripts.Remove(this);
		radar.notifier.UnRegisterListener(this);
		sm.RemoveSprite(sprite);
		
		Destroy (gameObject);
		waveController.EnemyDestroyed();
		
	}
	
	
	/// <summary>
	/// isKilled makes the payout happen only once, even if several bullets drop strength to zero in
	/// one frame or the unit also escapes.
	/// </summary>
	private void Kill(Collider collider)
	{
		if(!isKilled)
		{
			isKilled=true;
			Accountant.EnemyDied(type);
			
			DisplayPrice();
			
			DestroyMe(collider);
		}

	}
	
	/// <summary>
	/// Spawns the price text prefab at the unit's position and writes this type's reward; any other
	/// type value leaves the prefab's own text.
	/// </summary>
	private void DisplayPrice()
	{
		GameObject priceDisplay=(GameObject)Instantiate(priceDisplayText, this.transform.position, Quaternion.Euler(0,0,0));
		TextMesh textMesh=priceDisplay.GetComponent<TextMesh>();
		
		if(type==TYPE1)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE1;
		}
		else if(type==TYPE2)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE2;
		}
		else if(type==TYPE3)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE3;
		}
		else if(type==TYPE4)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE4;
		}
		else if(type==TYPE5)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE5;
		}
		else if(type==TYPE6)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE6;
		}
		else if(type==TYPE7)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE7;
		}
		else if(type==TYPE8)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE8;
		}
		else if(type==TYPE9)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE9;
		}
		else if(type==TYPE10)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE10;
		}
		else if(type==TYPE11)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE11;
		}
		else if(type==TYPE12)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE12;
		}
		else if(type==TYPE13)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE13;
		}
		else if(type==TYPE14)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE14;
		}
		else if(type==TYPE15)
		{
			textMesh.text="$"+Accountant.PRICE_ENEMY_TYPE15;
		}
	}
	
	private void Escape()
	{
		if(!isKilled)
		{
			// Run by the scene, since this unit is destroyed before the alarm is stopped.
			Scene.GetScene().StartCoroutine(PlayAlarmSound());
			isKilled=true;
			ScoreBoard.tempLife++;
			DestroyMeWithoutExplosion();
		}
	}
	
	private IEnumerator PlayAlarmSound()
    {
		Scene.GetScene().audio.clip=Scene.GetScene().alarmSound;
		
		if(!Scene.GetScene().audio.isPlaying)
		{
	        Scene.GetScene().audio.Play();
		}
		yield return new WaitForSeconds(2);
		Scene.GetScene().audio.Stop();
    }
	
	void OnTriggerStay (Collider collider)
    {
 
    }
 
    void OnTriggerExit (Collider collider)
    {
    }
	
	public void SetStrength(int enemyStrength)
	{
		this.strength=enemyStrength;
	}
	public void SetSpeed (float value)
	{
		this.speed = value;
	}
	
    public void SetWaveController(WaveController waveObject)
    {	
		waveController=waveObject;
    }
	
	public void SetType(int enemyType)
	{
		this.type=enemyType;
	}
	
	public int GetMedium()
	{
		return GetMedium(this.type);
	}
	
	public static int GetMedium(int enemyType)
	{
		if(enemyType == TYPE9 || enemyType == TYPE10 || enemyType == TYPE11)
		{
			return Common.MEDIUM_AIR;
		}
		else
		{
			return Common.MEDIUM_LAND;
		}
	}

	/// <summary>
	/// Only records the change; the new path is computed in the next Update through
	/// CheckIfReRouteRequired.
	/// </summary>
	public void EventOccurred(Event eventOccurred)
	{
		if(eventOccurred.type == Event.PATH_MODIFIED)
		{
			isPathModified=true;
		}
	}
}
