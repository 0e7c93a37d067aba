/*
 * Plays level 1 through HostRun to check towers: buying by dragging shop items onto the field,
 * combat and kill rewards, routing around a placed tower, the tower menu's upgrade and sell, and
 * each tower type in a fight. LevelOne starts scripts from the menu and goes through level and
 * difficulty choice. Cash reads the CashDisplay text from a snapshot, so money is compared as
 * strings like "$800". The last fact resumes a mission from a prefs file instead of buying towers.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Towers on level 1: buying from the shop, fighting, and the tower menu, run through the host.</summary>
public class TowerTests
{
	/// <summary>
	/// Ends on a click on SceneInitializer; the first fact expects $800 to spend at that point.
	/// </summary>
	const string LevelOne = "wait 12\nclick Play\nclick Level1\nclick Easy\nclick SceneInitializer\n";

	static string Cash(string screen)
	{
		return HostRun.Text(screen, "CashDisplay");
	}

	[Fact]
	public void ATowerIsBoughtOnlyOnAFreeCellInsideTheFieldThatLeavesAWayAndThatTheCashCovers()
	{
		// Only the last drag may succeed; each rejected drag must leave cash at $800 and place no
		// tower.
		string run = LevelOne + "show\n"
			+ "drag InventoryMissileLauncher -4.68 0\nshow\n"   // $1000 against $800
			+ "drag InventoryGunBasic2 20 0\nshow\n"            // outside the field
			+ "drag InventoryGunBasic2 -12.69 -8.63\nshow\n"    // onto the border obstacle
			+ "drag InventoryGunBasic2 12.69 0\nshow\n"         // onto the only way out
			+ "drag InventoryGunBasic2 -11.36 -8.63\nshow\n";   // a free cell beside them
		string[] screens = HostRun.Screens(HostRun.Run(run));

		Assert.Contains("object InventoryMissileLauncher (10.50, -8.00, 0.00) dimmed", screens[0]);
		Assert.Contains("object InventoryGunBasic2 (8.50, -8.00, 0.00) hidden", screens[0]);
		for (int i = 0; i < 5; i++) {
			Assert.Equal("$800", Cash(screens[i]));
			Assert.DoesNotContain("AlphaPrefab", screens[i]);
		}
		Assert.Equal("$700", Cash(screens[5]));
		// A basic gun costs $100, so $800 drops to $700. The pointer's y of -8.63 gives a tower at
		// its cell's centre, y -6.91.
		Assert.Contains("object GunBasic_AlphaPrefab(Clone) (-11.36, -6.91, 2.60)", screens[5]);
		Assert.Contains("object Range (-11.36, -6.91, 2.60) hidden", screens[5]);
	}

	[Fact]
	public void TowersShootEnemiesInRangeAndAKillPaysItsPrice()
	{
		// Three basic guns cost $300, leaving $500. Kills then bring cash to $540 by the first
		// snapshot and to $600 by the second.
		string run = LevelOne + "drag InventoryGunBasic2 -4.68 0\ndrag InventoryGunBasic2 -3.35 -3.46\ndrag InventoryGunBasic2 -2 0\n"
			+ "wait 20\nshow\nwait 11\nshow\n";
		string[] screens = HostRun.Screens(HostRun.Run(run));

		Assert.Contains("sprite SmallExplosion(Clone)", screens[0]);
		Assert.Contains("sprite BigExplosion(Clone)", screens[0]);
		Assert.Matches("text PriceDisplay\\(Clone\\) \\(-?[\\d.]+, [\\d.]+, 2.80\\): \\$20", screens[0]);
		Assert.Equal("$540", Cash(screens[0]));
		Assert.Equal("15", HostRun.Text(screens[0], "HealthDisplay"));
		Assert.Contains("text PriceDisplay(Clone) (-0.46, 0.80, 2.80): $60", screens[1]);
		Assert.Equal("$600", Cash(screens[1]));
	}

	[Fact]
	public void ATowerOnThePathSendsTheEnemiesRoundIt()
	{
		// The pointer one row below the path puts the tower on it, cell (6, 7).
		string run = LevelOne + "wait 17\ndrag InventoryGunBasic2 -4.68 -1.73\nshow\n" + string.Concat(Enumerable.Repeat("wait 0.3\nshow\n", 30));
		string[] screens = HostRun.Screens(HostRun.Run(run));

		Assert.Contains("object GunBasic_AlphaPrefab(Clone) (-4.68, 0.00, 2.60)", screens[0]);
		int enemies = 0;
		foreach (string screen in screens) {
			foreach (Vector3 enemy in BattleTests.Positions(screen, "Enemy")) {
				Assert.False(Mathf.Abs(enemy.x + 4.68f) < 1.3f && Mathf.Abs(enemy.y) < 1.7f, "through the tower: " + enemy);
				enemies++;
			}
		}
		// More than ten sightings are required, so an empty field can't pass the check.
		Assert.True(enemies > 10);
	}

	[Fact]
	public void TheTowerMenuShowsPlatesThenUpgradesAndSells()
	{
		// Clicking at 5 5 closes the menu. Upgrade and sell each take a plate click followed by
		// Button1 to confirm.
		string run = LevelOne + "drag InventoryGunBasic2 -4.68 0\nclick GunBasic_AlphaPrefab(Clone)\nshow\nclick 5 5\nshow\n"
			+ "click GunBasic_AlphaPrefab(Clone)\nclick UpgradePlate1\nshow\nclick Button1\nshow\n"
			+ "click GunMedium_AlphaPrefab(Clone)\nclick SellPlate\nshow\nclick Button1\nshow\n";
		string[] screens = HostRun.Screens(HostRun.Run(run));

		Assert.Contains("object Range (-4.68, 1.73, 2.60) range", screens[0]);
		Assert.Contains("object SellPlate (-3.78, 0.33, 2.60) SellPlate", screens[0]);
		// $700 pays for the medium gun ($500), not for the flame thrower ($15000).
		Assert.Contains("object UpgradePlate1 (-5.58, 0.33, 2.60) upgrade1", screens[0]);
		Assert.Contains("object UpgradePlate2 (-5.58, 3.13, 2.60) upgrade2Disabled", screens[0]);
		Assert.Contains("object Range (-4.68, 1.73, 2.60) hidden", screens[1]);
		Assert.Contains("object SellPlate (-3.78, 0.33, 2.60) hidden", screens[1]);

		Assert.Contains("text UpgradePanel(Clone)/Title1: MEDIUM GUN", screens[2]);
		Assert.Contains("text UpgradePanel(Clone)/Amount1: $500", screens[2]);
		Assert.Contains("text UpgradePanel(Clone)/Power1: POWER  6", screens[2]);
		Assert.Contains("text UpgradePanel(Clone)/Reload1: RELOAD 0.2 SEC", screens[2]);
		Assert.Contains("text UpgradePanel(Clone)/Title2: FLAME THROWER", screens[2]);
		Assert.Contains("object CrossBar2 ", screens[2]);
		Assert.DoesNotContain("object CrossBar1 ", screens[2]);
		Assert.Contains("object GunMedium_AlphaPrefab(Clone) (-4.68, 1.73, 2.60)", screens[3]);
		Assert.DoesNotContain("GunBasic_AlphaPrefab", screens[3]);
		Assert.DoesNotContain("UpgradePanel", screens[3]);
		// $700 minus the $500 upgrade leaves $200.
		Assert.Equal("$200", Cash(screens[3]));

		Assert.Contains("text UpgradePanel(Clone)/Title1: SELL", screens[4]);
		Assert.Contains("text UpgradePanel(Clone)/Amount1: $300", screens[4]);
		Assert.DoesNotContain("AlphaPrefab", screens[5]);
		// Selling the medium gun returns $300, taking cash from $200 to $500.
		Assert.Equal("$500", Cash(screens[5]));
	}

	[Fact]
	public void EveryTowerTypeFightsWithItsOwnBullets()
	{
		// A saved mission on level 1 with one tower of each type beside the road, through wave 26 without losing a life.
		string[] names = { "GUN_BASIC gunBasic", "GUN_MEDIUM gunMedium", "GUN_HEAVY gunHeavy", "FLAMETHROWER_MEDIUM flameThrowerMedium",
			"FLAMETHROWER_HEAVY flameThrowerHeavy", "CANON_BASIC canonBasic", "CANON_MEDIUM canonMeidum", "CANON_HEAVY canonHeavy",
			"BOMBER_MEDIUM bomberMedium", "BOMBER_HEAVY bomberHeavy", "ML_BASIC mlBasic", "ML_MEDIUM mlMedium", "ML_HEAVY mlHeavy",
			"S2A_MEDIUM s2aMedium", "S2A_HEAVY s2aHeavy", "EMP_BASIC empBasic", "EMP_MEDIUM empMedium", "EMP_HEAVY empHeavy" };
		string prefs = "HASDATATORESUME=1\nCURRENT_LEVEL=1\nDIFFICULTY=1\nWAVE_COUNT=25\nLIFE=15\nCASH=5000\n";
		for (int i = 0; i < names.Length; i++) {
			string[] key = names[i].Split(' ');
			// The first 15 types go on row 8 at columns 2 to 16; the last three go on row 6 at
			// columns 2, 6 and 7.
			Vector2 cell = i < 15 ? new Vector2(2 + i, 8) : new Vector2(i == 15 ? 2 : i - 10, 6);
			// Each type gets a counter of 1 and one location written by HostRun.Cells; the key
			// names are used as they stand.
			prefs += "COUNTER_" + key[0] + "=1\n" + key[1] + "=" + HostRun.Cells(cell) + "\n";
		}
		string file = HostRun.NewPrefs();
		System.IO.File.WriteAllText(file, prefs);
		string[] screens = HostRun.Screens(HostRun.Run("wait 12\nclick Resume\nwait 0.1\nshow\nwait 60\nshow\n", file));

		// All 18 towers are restored, and WAVE_COUNT=25 shows as wave 26 of 30. Sixty seconds
		// later the next wave shows, all 15 lives are kept and cash is above $5000.
		Assert.Equal(18, Regex.Matches(screens[0], "object \\w+_AlphaPrefab\\(Clone\\)").Count);
		Assert.Contains("text WaveCountDisplay: 26/30", screens[0]);
		Assert.Contains("text WaveCountDisplay: 27/30", screens[1]);
		Assert.Contains("text HealthDisplay: 15", screens[1]);
		Assert.True(int.Parse(Cash(screens[1]).Substring(1)) > 5000);
	}
}
