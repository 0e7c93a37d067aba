// Builder of the battle scene (scene1): the field, its controller and pools, the HUD and buttons,
// the enemy, bullet and tower prefabs, the shop and the tower menu.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>
		/// Indexed by tower type minus 11, so types 11 to 28 map onto these 18 names: 11 is
		/// GunBasic, 14 FT_Medium, 16 CanonBasic, 21 ML_Basic and 28 EMP_Heavy. TowerPrefab uses
		/// the name to build the prefab's object name.
		/// </summary>
		static readonly string[] TowerNames = {
			"GunBasic", "GunMedium", "GunHeavy", "FT_Medium", "FT_Heavy", "CanonBasic", "CanonMedium", "CanonHeavy",
			"BomberMedium", "BomberHeavy", "ML_Basic", "ML_Medium", "ML_Heavy", "S2A_Medium", "S2A_Heavy",
			"EMP_Basic", "EMP_Medium", "EMP_Heavy"
		};

		/// <summary>
		/// Must stay parallel to TowerNames, entry for entry. Each string is the name of a
		/// CommonPrefabs field that Build.Set fills by reflection. A name with no matching public
		/// field makes GetField return null, and the SetValue call then throws.
		/// </summary>
		static readonly string[] TowerFields = {
			"gunBasic", "gunMedium", "gunHeavy", "flameThrowerMedium", "flameThrowerHeavy", "canonBasic", "canonMedium",
			"canonHeavy", "bomberMedium", "bomberHeavy", "mlBasic", "mlMedium", "mlHeavy", "s2aMedium", "s2aHeavy",
			"empBasic", "empMedium", "empHeavy"
		};

		/// <summary>
		/// The order of steps matters. The upgrade panel is built before the towers, because every
		/// plate menu points at it. All 18 towers exist before the upgrade links are set, because
		/// each tower links to a later type. Shop runs last, because it reads towers[11], [16],
		/// [21] and [26].
		/// </summary>
		static void BattleScene()
		{
			// The camera gets orthographic size 10, against the default of 5 that the other scenes
			// use.
			Camera camera = Build.MainCamera(10);
			camera.gameObject.AddComponent<CameraController>();

			GameObject field = Build.Object("BattleField_prefab", 0, 0);
			field.AddComponent<Renderer>();
			Build.Object("BattleField_topLayer", 0, 0).AddComponent<Renderer>();
			Build.Object("BattleField_Grid", 0, 0).AddComponent<Renderer>().material = Build.Material("grid");
			GameObject hiddenField = Build.Object("Hidden_BattleField_prefab", 0, 0);
			// The hidden field sits at z = 3, behind the layers at z = 0 as seen from the camera
			// at z = -10.
			hiddenField.transform.position = new Vector3(0, 0, 3);
			hiddenField.AddComponent<Collider>().size = new Vector3(26.72f, 25.9f, 1);
			// These managers exist only as named objects. ExplosionPool finds "SM_Explosion" by
			// name through UIGoodies.FindSpriteManager, so renaming one breaks that lookup.
			foreach (string manager in new[] { "SM_EnemySet1", "SM_EnemySet2", "SM_EnemySet3", "SM_EnemySet4", "SM_UI", "SM_Explosion" }) {
				new GameObject(manager).AddComponent<SpriteManager>();
			}

			GameObject controller = new GameObject("SceneController");
			AudioSource audio = controller.AddComponent<AudioSource>();
			// The source stays silent when the scene loads and sounds only when something plays
			// it.
			audio.playOnAwake = false;
			Scene scene = controller.AddComponent<Scene>();
			scene.tickSound = Build.Clip("tick");
			scene.alarmSound = Build.Clip("alarm");
			// Fills field1 to field9, and field1_topLayer to field8_topLayer, since level 9 has no
			// top layer. For example, level 3 sets "field3" and "field3_topLayer".
			for (int level = 1; level <= 9; level++) {
				Build.Set(scene, "field" + level, Build.Material("field" + level));
				if (level < 9) {
					Build.Set(scene, "field" + level + "_topLayer", Build.Material("field" + level + "_topLayer"));
				}
			}
			scene.healthDisplayGT = Build.Text("HealthDisplay").gameObject;
			scene.cashGT = Build.Text("CashDisplay").gameObject;
			scene.waveCountDisplayGT = Build.Text("WaveCountDisplay").gameObject;
			scene.timerGT = Build.Text("Timer").gameObject;
			// All four HUD texts start disabled.
			foreach (GameObject hud in new[] { scene.healthDisplayGT, scene.cashGT, scene.waveCountDisplayGT, scene.timerGT }) {
				hud.guiText.enabled = false;
			}
			BulletPool bullets = controller.AddComponent<BulletPool>();
			// Gives one bullet prefab to each tower type, from bullet_type11 to bullet_type28.
			for (int type = 11; type <= 28; type++) {
				Build.Set(bullets, "bullet_type" + type, BulletPrefab(type));
			}
			controller.AddComponent<EnemyPool>();
			ExplosionPool explosions = controller.AddComponent<ExplosionPool>();
			// Both explosion prefabs are empty objects. ExplosionPool.Ignite adds their animated
			// sprite through SM_Explosion when an explosion goes off.
			explosions.smallExplosion = Engine.Prefab(new GameObject("SmallExplosion"));
			explosions.bigExplosion = Engine.Prefab(new GameObject("BigExplosion"));

			WaveController waves = new GameObject("WaveController").AddComponent<WaveController>();
			// Every enemy prefab gets this one PriceDisplay prefab.
			GameObject price = new GameObject("PriceDisplay");
			price.AddComponent<TextMesh>();
			price.AddComponent<PriceDisplay>();
			Engine.Prefab(price);
			// Sets enemyType1 to enemyType15 on the WaveController.
			for (int type = 1; type <= 15; type++) {
				Build.Set(waves, "enemyType" + type, EnemyPrefab(type, price));
			}

			GameObject panel = UpgradePanelPrefab();
			// The array has 29 slots so that the index equals the tower type. Slots 0 to 10 stay
			// null.
			GameObject[] towers = new GameObject[29];
			for (int type = 11; type <= 28; type++) {
				towers[type] = TowerPrefab(type, panel);
			}
			CommonPrefabs prefabs = new GameObject("CommonPrefabs").AddComponent<CommonPrefabs>();
			for (int type = 11; type <= 28; type++) {
				Tower tower = towers[type].GetComponent<Tower>();
				// Lists the top of each upgrade line, and must match the same test in TowerPrefab.
				// Every other type upgrades to type + 1: 11 to 12 to 13, 16 to 17 to 18, and 26 to
				// 27 to 28.
				bool lastTier = type == 13 || type == 15 || type == 18 || type == 20 || type == 23 || type == 25 || type == 28;
				tower.upgradeTower = lastTier ? null : towers[type + 1];
				// The three basic types also branch three types on: 11 goes to 14 (FT_Medium), 16
				// to 19 (BomberMedium) and 21 to 24 (S2A_Medium).
				tower.upgradeTowerAlternate = type == 11 || type == 16 || type == 21 ? towers[type + 3] : null;
				Build.Set(prefabs, TowerFields[type - 11], towers[type]);
			}
			Shop(towers);

			// A full-size click area: its collider is 12 by 8, its renderer is hidden, and it sits
			// at z = -1, nearer the camera than the objects at z = 0.
			GameObject overlay = Build.Button<SceneInitializer>("SceneInitializer", 0, 0, null).gameObject;
			overlay.collider.size = new Vector3(12, 8, 1);
			overlay.renderer.enabled = false;
			overlay.transform.position = new Vector3(0, 0, -1);
			Build.Button<PlayButton>("PlayButton_prefab", -9, 9);
			PauseButton pause = Build.Button<PauseButton>("PauseButton", -6, 9);
			pause.pauseButtonMaterial = Build.Material("pause");
			pause.playButtonMaterial = Build.Material("play");
			// The button starts by showing the pause material.
			pause.renderer.material = pause.pauseButtonMaterial;
			Build.Button<FastForwardButton>("FastForwardButton", -3, 9);
			// The four option buttons are built under this holder at x = -3, -1, 1 and 3. The
			// whole holder then becomes the prefab that OptionsOpener gets.
			GameObject layout = new GameObject("OptionsLayout");
			Build.Button<ResumeGame>("Resume", -3, 0, layout.transform);
			Build.Button<SettingsOpener>("Settings", -1, 0, layout.transform);
			Build.Button<MainMenuOpener>("MainMenu", 1, 0, layout.transform);
			Build.Button<RestartButton>("Restart", 3, 0, layout.transform);
			Build.Button<OptionsOpener>("OptionsButton", 0, 9).optionsLayout = Engine.Prefab(layout);
		}

		static GameObject EnemyPrefab(int type, GameObject price)
		{
			// Type 1 is named "Hummer_prefab"; any other type gets a name such as "Enemy7_prefab".
			GameObject enemy = new GameObject(type == 1 ? "Hummer_prefab" : "Enemy" + type + "_prefab");
			enemy.tag = "Enemy";
			Collider collider = enemy.AddComponent<Collider>();
			collider.isTrigger = true;
			collider.size = new Vector3(1, 1, 1);
			enemy.AddComponent<Enemy>().priceDisplayText = price;
			Build.Object("BODY", 0, 0, enemy.transform).AddComponent<Renderer>().material = Build.Material("enemies");
			// The health bar sits 0.8 above the body and is scaled to 1.5 by 0.15.
			GameObject bar = Build.Object("HealthBar", 0, 0.8f, enemy.transform);
			bar.AddComponent<Renderer>().material = Build.Material("healthBar");
			bar.transform.localScale = new Vector3(1.5f, 0.15f, 1);
			return Engine.Prefab(enemy);
		}

		static GameObject BulletPrefab(int type)
		{
			// Maps the tower type to its bullet name: 11 to 13 machine gun, 14 and 15 flame, 16 to
			// 18 canon, 19 and 20 bomber, 21 to 23 missile, 24 and 25 s2a, and 26 to 28 emp. The
			// same name also names the material.
			string name = type <= 13 ? "Bullet_mg_prefab" : type <= 15 ? "Bullet_ft_prefab" : type <= 18 ? "Bullet_canon_prefab"
				: type <= 20 ? "Bullet_bomber_prefab" : type <= 23 ? "Bullet_ml_prefab" : type <= 25 ? "Bullet_s2a_prefab" : "Bullet_emp_Prefab";
			GameObject bullet = new GameObject(name);
			bullet.tag = "Bullet";
			Collider collider = bullet.AddComponent<Collider>();
			collider.isTrigger = true;
			collider.size = new Vector3(0.3f, 0.3f, 1);
			bullet.AddComponent<Bullet>();
			bullet.AddComponent<Renderer>().material = Build.Material(name);
			bullet.AddComponent<TrailRenderer>();
			return Engine.Prefab(bullet);
		}

		/// <summary>A tower: turret, nozzle, and a range whose size lets its bullets reach across it, holding the sell and upgrade plates.</summary>
		static GameObject TowerPrefab(int type, GameObject panel)
		{
			// For example, type 14 gives "FT_Medium_AlphaPrefab".
			GameObject tower = new GameObject(TowerNames[type - 11] + "_AlphaPrefab");
			tower.AddComponent<Collider>().size = new Vector3(1.2f, 1.6f, 1);
			Tower script = tower.AddComponent<Tower>();
			script.SetType(type);
			TowerHoarding2 hoarding = tower.AddComponent<TowerHoarding2>();
			hoarding.upgradeTextMaterial1_Enabled = Build.Material("upgrade1");
			hoarding.upgradeTextMateral1_Disabled = Build.Material("upgrade1Disabled");
			hoarding.upgradeTextMaterial2_Enabled = Build.Material("upgrade2");
			hoarding.upgradeTextMateral2_Disabled = Build.Material("upgrade2Disabled");
			// The hierarchy is tower/BASE/TOP/nozzle. The nozzle sits 0.5 along x from TOP.
			GameObject top = Build.Object("TOP", 0, 0, Build.Object("BASE", 0, 0, tower.transform).transform);
			GameObject nozzle = Build.Object("nozzle", 0.5f, 0, top.transform);
			// Only the two flame thrower types, 14 and 15, get the flame, and its two particle
			// renderers start switched off.
			if (type == 14 || type == 15) {
				GameObject flame = Build.Object("FLAME FOR FLAME THROWER", 0, 0, nozzle.transform);
				Build.Object("FT InnerCore", 0, 0, flame.transform).AddComponent<ParticleRenderer>().enabled = false;
				Build.Object("FT OuterCore", 0, 0, flame.transform).AddComponent<ParticleRenderer>().enabled = false;
			}

			// How far the bullets fly before they go back to the pool: guns and flames 2.5, canons 6, the rest farther.
			float reach = type <= 15 ? 2.5f : type <= 18 ? 6 : 8;
			GameObject range = Build.Object("Range", 0, 0, tower.transform);
			range.AddComponent<Renderer>().material = Build.Material("range");
			range.renderer.enabled = false;
			Collider rangeCollider = range.AddComponent<Collider>();
			rangeCollider.isTrigger = true;
			// The collider is a square twice the reach wide. For example, canon types 16 to 18
			// have reach 6, so their range collider is 12 by 12, while types 19 to 28 get 16 by
			// 16.
			rangeCollider.size = new Vector3(2 * reach, 2 * reach, 1);
			range.AddComponent<TowerRange>().parentCube = tower;

			// The same test as in BattleScene, kept in step with it.
			bool lastTier = type == 13 || type == 15 || type == 18 || type == 20 || type == 23 || type == 25 || type == 28;
			bool twoUpgrades = type == 11 || type == 16 || type == 21;
			// The plates are children of the range, so they move with the tower. A top-tier tower
			// sells straight away through Sell, while any other tier opens the upgrade panel in
			// SELL mode.
			GameObject sell = Plate("SellPlate", -0.9f, 1.4f, range);
			if (lastTier) {
				sell.AddComponent<Sell>();
			} else {
				Menu(sell, UpgradeAndSell.SELL, panel);
			}
			// A top-tier tower still gets this plate, but with no script on it.
			GameObject upgrade = Plate("UpgradePlate1", 0.9f, 1.4f, range);
			if (!lastTier) {
				Menu(upgrade, twoUpgrades ? UpgradeAndSell.TWO_UPGRADE : UpgradeAndSell.ONE_UPGRADE, panel);
			}
			// The three branching types get a second plate below the tower. Both of their plates
			// use TWO_UPGRADE.
			if (twoUpgrades) {
				Menu(Plate("UpgradePlate2", 0.9f, -1.4f, range), UpgradeAndSell.TWO_UPGRADE, panel);
			}
			return Engine.Prefab(tower);
		}

		static GameObject Plate(string name, float x, float y, GameObject range)
		{
			// Each plate is a 1 by 0.6 click area, with its renderer hidden.
			GameObject plate = Build.Button(name, x, y, range.transform, 1, 0.6f);
			plate.renderer.enabled = false;
			return plate;
		}

		static void Menu(GameObject plate, int upgradeType, GameObject panel)
		{
			UpgradeAndSell menu = plate.AddComponent<UpgradeAndSell>();
			menu.upgradeType = upgradeType;
			// Every menu shares the one panel prefab that BattleScene builds.
			menu.upgradePanel_prefab = panel;
		}

		static GameObject UpgradePanelPrefab()
		{
			GameObject panel = new GameObject("UpgradePanel");
			panel.AddComponent<UpgradeAndSellHandler>();
			// Builds two columns, at x = -2 for i = 1 and x = 2 for i = 2. Each column has the
			// texts Title1, Amount1, Power1 and Reload1 (or the same with 2), a 3 by 2 button and
			// a 3 by 0.3 cross bar.
			for (int i = 1; i <= 2; i++) {
				float x = i == 1 ? -2 : 2;
				foreach (string text in new[] { "Title", "Amount", "Power", "Reload" }) {
					Build.Text(text + i, "", panel.transform);
				}
				Build.Button("Button" + i, x, 0, panel.transform, 3, 2);
				GameObject crossBar = Build.Button("CrossBar" + i, x, 0, panel.transform, 3, 0.3f);
				// The cross bar starts both hidden and unclickable.
				crossBar.renderer.enabled = false;
				crossBar.collider.enabled = false;
			}
			return Engine.Prefab(panel);
		}

		/// <summary>The shop: one item for each tower the inventory sells, dimmed while the cash can't pay for it.</summary>
		static void Shop(GameObject[] towers)
		{
			// The inventory is placed at (10, -8).
			GameObject inventory = Build.Object("Inventory", 10, -8);
			string[] items = { "InventoryGunBasic2", "InventoryCanonBasic2", "InventoryMissileLauncher", "InventorySlowTower" };
			for (int i = 0; i < items.Length; i++) {
				// The four items sit one unit apart, at local x = -1.5, -0.5, 0.5 and 1.5, and
				// each starts with the "dimmed" material.
				GameObject item = Build.Button(items[i], -1.5f + i, 0, inventory.transform, 0.9f, 0.9f);
				item.renderer.material = Build.Material("dimmed");
				item.AddComponent<AudioSource>().playOnAwake = false;
				DragAndDropper dragger = item.AddComponent<DragAndDropper>();
				// Every item gets all four basic tower prefabs, types 11, 16, 21 and 26, whichever
				// item it is.
				dragger.gunBasic2 = towers[11];
				dragger.canonBasic2 = towers[16];
				dragger.missileLauncherBasic = towers[21];
				dragger.slowTowerBasic = towers[26];
				dragger.tickSound = Build.Clip("tick");
				dragger.towerInstallSound = Build.Clip("install");
				item.AddComponent<InventoryDisplay>();
			}
		}
	}
}
