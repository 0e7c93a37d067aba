/*
 * Plain data record describing a tower type: internal object name, display label, buy and sell
 * prices, power and reload. GetTowerInfo(int) builds a fresh record by matching the code against
 * Tower.TYPE11 to TYPE28, taking prices from Accountant and power and reload from literals in this
 * file. Tower.GetTowerInfo caches one such record per tower and fills in its tower field; the
 * GameObject overload reaches that cache through the object's Tower component.
 */
using UnityEngine;

public class TowerInfo {
	public int type;
	/// <summary>
	/// Matches the name Unity gives an instantiated copy of a prefab, which is the prefab's name
	/// with (Clone) appended.
	/// </summary>
	public string name;
	public string displayName;
	public int price;
	/// <summary>
	/// Power is written as a literal here, separate from TowerDepot's STRENGTH values.
	/// </summary>
	public int power;
	/// <summary>
	/// Seconds, written as literals here and not read from TowerDepot; changing a TowerDepot
	/// interval leaves this value as is, e.g. a basic gun shows 0.2 here while TowerDepot holds
	/// 0.4.
	/// </summary>
	public float reload;
	public int sellPrice;
	/// <summary>
	/// Left null by GetTowerInfo(int); Tower.GetTowerInfo sets it to the owning GameObject.
	/// </summary>
	public GameObject tower;

	/// <summary>
	/// Always returns a new object; for a code outside 11 to 28 every field keeps its default (type
	/// 0, null names, prices 0) and Accountant is not called.
	/// </summary>
	public static TowerInfo GetTowerInfo(int towerType) {
		TowerInfo towerInfo = new TowerInfo();
		if (towerType == Tower.TYPE11) {
			towerInfo.type = towerType;
			towerInfo.name = "GunBasic_AlphaPrefab(Clone)";
			towerInfo.displayName = "GUN";
			// Both prices are asked of Accountant when the record is built, so a record cached by
			// Tower keeps the prices it got at that moment.
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 1;
			towerInfo.reload = 0.2f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE12) {
			towerInfo.type = towerType;
			towerInfo.name = "GunMedium_AlphaPrefab(Clone)";
			towerInfo.displayName = "MEDIUM GUN";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 6;
			towerInfo.reload = 0.2f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE13) {
			towerInfo.type = towerType;
			towerInfo.name = "GunHeavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY GUN";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 25;
			towerInfo.reload = 0.1f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE14) {
			towerInfo.type = towerType;
			towerInfo.name = "FT_Medium_AlphaPrefab(Clone)";
			towerInfo.displayName = "FLAME THROWER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 150;
			towerInfo.reload = 0.1f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE15) {
			towerInfo.type = towerType;
			towerInfo.name = "FT_Heavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY FLAME THROWER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 450;
			towerInfo.reload = 0.1f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE16) {
			towerInfo.type = towerType;
			towerInfo.name = "CanonBasic_AlphaPrefab(Clone)";
			towerInfo.displayName = "CANON";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 4;
			towerInfo.reload = 2.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE17) {
			towerInfo.type = towerType;
			towerInfo.name = "CanonMedium_AlphaPrefab(Clone)";
			towerInfo.displayName = "MEDIUM CANON";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 45;
			towerInfo.reload = 2.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE18) {
			towerInfo.type = towerType;
			towerInfo.name = "CanonHeavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY CANON";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 250;
			towerInfo.reload = 2.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE19) {
			towerInfo.type = towerType;
			towerInfo.name = "BomberMedium_AlphaPrefab(Clone)";
			towerInfo.displayName = "BOMBER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 400;
			// For canons, bombers, missile launchers, surface-to-air and EMP the reload equals the
			// TowerDepot interval, e.g. 6 s for both bombers.
			towerInfo.reload = 6f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE20) {
			towerInfo.type = towerType;
			towerInfo.name = "BomberHeavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY BOMBER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 1000;
			towerInfo.reload = 6f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE21) {
			towerInfo.type = towerType;
			towerInfo.name = "ML_Basic_AlphaPrefab(Clone)";
			towerInfo.displayName = "MISSILE LAUNCHER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 10;
			towerInfo.reload = 4f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE22) {
			towerInfo.type = towerType;
			towerInfo.name = "ML_Medium_AlphaPrefab(Clone)";
			towerInfo.displayName = "MEDIUM MISSILE LAUNCHER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 110;
			towerInfo.reload = 4f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE23) {
			towerInfo.type = towerType;
			towerInfo.name = "ML_Heavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY MISSILE LAUNCHER";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 660;
			towerInfo.reload = 4f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE24) {
			towerInfo.type = towerType;
			towerInfo.name = "S2A_Medium_AlphaPrefab(Clone)";
			towerInfo.displayName = "SURFACE TO AIR";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 60;
			towerInfo.reload = 1.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE25) {
			towerInfo.type = towerType;
			towerInfo.name = "S2A_Heavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY SURFACE TO AIR";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 360;
			towerInfo.reload = 1f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE26) {
			towerInfo.type = towerType;
			towerInfo.name = "EMP_Basic_AlphaPrefab(Clone)";
			towerInfo.displayName = "EMP";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 1;
			towerInfo.reload = 1.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE27) {
			towerInfo.type = towerType;
			towerInfo.name = "EMP_Medium_AlphaPrefab(Clone)";
			towerInfo.displayName = "MEDIUM EMP";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 2;
			towerInfo.reload = 1.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		} else if (towerType == Tower.TYPE28) {
			towerInfo.type = towerType;
			towerInfo.name = "EMP_Heavy_AlphaPrefab(Clone)";
			towerInfo.displayName = "HEAVY EMP";
			towerInfo.price = Accountant.GetTowerPrice(towerType);
			towerInfo.power = 3;
			towerInfo.reload = 1.5f;
			towerInfo.sellPrice = Accountant.GetTowerPriceForSale(towerType);
		}
		return towerInfo;
	}
	/// <summary>
	/// Throws if the object has no Tower component, because GetComponent returns null then;
	/// otherwise returns that tower's cached record, building it on first use.
	/// </summary>
	public static TowerInfo GetTowerInfo(GameObject towerGameObject) {
		return towerGameObject.GetComponent<Tower>().GetTowerInfo();
	}
}
