/*
 * Plays saved missions through the host from preference files written beforehand and checks the
 * end scene: the mission status, points, life bonus, medals, best score, the next level unlocked,
 * and that nothing is left to resume. One test instead quits a mission partway and checks that
 * resuming restores its towers, cash, lives and wave. Each test writes its saved state with Prefs,
 * with tower positions built by HostRun.Cells. It then drives the menus by script and reads texts
 * and positions off the screens that "show" prints. Later runs reuse the same file, so they see
 * what the earlier run saved.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The mission's end and resuming a saved mission, run through the host with saved preferences.</summary>
public class EndTests
{
	/// <summary>
	/// Each space becomes a line break, so "A=1 B=2" becomes two KEY=VALUE lines; values therefore
	/// cannot contain spaces.
	/// </summary>
	static string Prefs(string lines)
	{
		string prefs = HostRun.NewPrefs();
		File.WriteAllText(prefs, lines.Replace(" ", "\n") + "\n");
		return prefs;
	}

	[Fact]
	public void ALostMissionCountsItsPointsGivesNoMedalsAndLeavesNothingToResume()
	{
		// Level 1 on Easy, resumed at wave 4 with a single life, so the mission is lost.
		string prefs = Prefs("HASDATATORESUME=1 CURRENT_LEVEL=1 DIFFICULTY=1 WAVE_COUNT=4 LIFE=1 CASH=800 CASH_NONREDEEMABLE=2000");
		string[] screens = HostRun.Screens(HostRun.Run("wait 12\nclick Resume\nwait 60\nshow\nclick MainMenu\nshow\n", prefs));

		Assert.StartsWith("LevelEndScene", screens[0]);
		Assert.Contains("text MissionStatus: Mission Failed", screens[0]);
		// A lost mission is expected to score 100 points with no life bonus, for a total of 100.
		Assert.Contains("text WinPoints/Value: 100", screens[0]);
		Assert.Contains("text LifeBonus/Value: 0", screens[0]);
		Assert.Contains("text TotalPoints/Value: 100", screens[0]);
		Assert.Contains("object medal1 (3.01, 1.74, -8.72)", screens[0]);
		Assert.Contains("object medal3 (7.20, 1.74, -8.72)", screens[0]);
		Assert.Contains("object bestScoreLabel (0.00, -2.00, 0.00) bestScoreLabel", screens[0]);
		// After MainMenu the Resume button is disabled, because the loss saved HASDATATORESUME=0.
		Assert.Contains("object Resume (0.00, 2.00, 0.00) resumeDisabled", screens[1]);
		string saved = File.ReadAllText(prefs);
		Assert.Contains("HASDATATORESUME=0", saved);
		Assert.Contains("BEST_SCORE_L1=100", saved);
		Assert.Contains("MEDALS_EARNED_L1=0", saved);
	}

	[Fact]
	public void WinningTheLastWaveScoresAwardsMedalsUnlocksTheNextLevelAndKeepsTheBest()
	{
		// Level 3 on easy at its last wave, with flame throwers along the road and anti-aircraft towers by the exit.
		string saved = "HASDATATORESUME=1 CURRENT_LEVEL=3 UNLOCKED_LEVEL=3 DIFFICULTY=1 WAVE_COUNT=29 LIFE=15 CASH=5000 MEDALS_EARNED_L3=1"
			+ " COUNTER_FLAMETHROWER_HEAVY=4 flameThrowerHeavy=" + HostRun.Cells(new Vector2(9, 7), new Vector2(10, 7), new Vector2(11, 7), new Vector2(14, 7))
			+ " COUNTER_S2A_HEAVY=2 s2aHeavy=" + HostRun.Cells(new Vector2(18, 7), new Vector2(18, 5));
		string prefs = Prefs(saved);
		// Screens run: one at 0.1 s, then 56 one-second screens, then the level choice after
		// MainMenu and Play, then the view after clicking Level3; so the end scene is third from
		// last.
		string run = "wait 12\nclick Resume\nwait 0.1\nshow\n" + string.Concat(Enumerable.Repeat("wait 1\nshow\n", 56))
			+ "click MainMenu\nclick Play\nshow\nclick Level3\nshow\n";
		string[] screens = HostRun.Screens(HostRun.Run(run, prefs));

		Assert.Equal("30/30", HostRun.Text(screens[0], "WaveCountDisplay"));
		Assert.Equal(4, BattleTests.Positions(screens[0], "FT_Heavy_AlphaPrefab").Count);
		// The aircraft fly straight across, whatever the road does.
		var aircraft = screens.SelectMany(s => BattleTests.Positions(s, "Enemy9_prefab")).ToList();
		Assert.NotEmpty(aircraft);
		Assert.All(aircraft, a => Assert.Equal(1.73f, a.y, 2));

		string end = screens[screens.Length - 3];
		Assert.StartsWith("LevelEndScene", end);
		Assert.Contains("text MissionStatus: Mission Accomplished", end);
		int win = int.Parse(HostRun.Text(end, "WinPoints/Value"));
		int life = int.Parse(HostRun.Text(end, "LifeBonus/Value"));
		Assert.True(win > 0);
		// The life bonus is (int)(win * 0.1) per life for 15 lives; for example, win 1234 gives
		// 123 × 15 = 1845 and a total of 3079.
		Assert.Equal((int)(win * 0.1f) * 15, life);
		Assert.Contains("text TotalPoints/Value: " + (win + life), end);
		Assert.Contains("object medal1 (3.01, -0.73, -5.77)", end);
		Assert.Contains("object medal3 (7.20, -0.73, -5.77)", end);
		Assert.Contains("object bestScoreLabel (0.00, -2.00, 0.00) bestScoreLabel", end);
		Assert.Contains("object Level4 (-3.00, 0.00, 0.00) levelEnabled", screens[screens.Length - 2]);
		Assert.Contains("object Level5 (0.00, 0.00, 0.00) levelDisabled", screens[screens.Length - 2]);
		Assert.Contains("text BestScoreValue: " + (win + life), screens[screens.Length - 1]);
		Assert.Contains("text MedalsValue: 4", screens[screens.Length - 1]);

		// A new run on the same file must show the win already saved: Resume disabled, and the
		// best score and medal count kept.
		string again = HostRun.Run("wait 12\nshow\nclick Play\nclick Level3\nshow\n", prefs);
		Assert.Contains("object Resume (0.00, 2.00, 0.00) resumeDisabled", again);
		Assert.Contains("text BestScoreValue: " + (win + life), again);
		Assert.Contains("text MedalsValue: 4", again);

		// With one life left the life bonus is under 50 and still counts up to the total.
		string oneLife = HostRun.Run("wait 12\nclick Resume\nwait 67\nshow\n", Prefs(saved.Replace("LIFE=15", "LIFE=1 CASH_NONREDEEMABLE=1000")));
		win = int.Parse(HostRun.Text(oneLife, "WinPoints/Value"));
		Assert.True(win > 100);
		// With one life the bonus is just (int)(win * 0.1); for example, win 400 gives a total of
		// 440.
		Assert.Contains("text TotalPoints/Value: " + (win + (int)(win * 0.1f)), oneLife);
	}

	[Fact]
	public void AMissionQuitAfterSomeWavesResumesWithItsTowersCashLivesAndWave()
	{
		string prefs = HostRun.NewPrefs();
		// Level 1 on Easy with two basic guns dragged from the inventory to (-4.68, 0) and (-3.35,
		// -3.46), then 73 s of play before quitting.
		string first = "wait 12\nclick Play\nclick Level1\nclick Easy\nclick SceneInitializer\ndrag InventoryGunBasic2 -4.68 0\ndrag InventoryGunBasic2 -3.35 -3.46\n"
			+ "wait 73\nshow\nquit\n";
		string played = HostRun.Run(first, prefs);
		Assert.Contains("text WaveCountDisplay: 4/30", played);
		string lives = HostRun.Text(played, "HealthDisplay");
		string cash = HostRun.Text(played, "CashDisplay");

		// The second run reuses the preference file, so the menu offers Resume; the resumed guns
		// sit at z 2.60, and their y values differ from the drop points.
		string[] screens = HostRun.Screens(HostRun.Run("wait 12\nshow\nclick Resume\nwait 0.1\nshow\n", prefs));
		Assert.Contains("object Resume (0.00, 2.00, 0.00) resumeEnabled", screens[0]);
		Assert.DoesNotContain("SceneInitializer", screens[1]);
		Assert.Contains("object GunBasic_AlphaPrefab(Clone) (-4.68, 1.73, 2.60)", screens[1]);
		Assert.Contains("object GunBasic_AlphaPrefab(Clone) (-3.35, -1.72, 2.60)", screens[1]);
		Assert.Contains("text WaveCountDisplay: 4/30", screens[1]);
		Assert.Contains("text HealthDisplay: " + lives, screens[1]);
		Assert.Contains("text CashDisplay: " + cash, screens[1]);
	}
}
