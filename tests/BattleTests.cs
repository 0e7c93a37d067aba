/*
 * Plays the battle scene through the host program and checks the text screens it prints: how each
 * level and difficulty starts, the countdown and pause, how land units move and escape, saved
 * waves, a lost mission, the play, pause, fast-forward and options buttons, and the camera. Each
 * test builds one command script from the menu path plus waits, clicks and "show" commands, runs
 * it, and splits the output into one screen per "show". Helpers then pull texts and object
 * positions out of those screens. Tests that read saved data pass their own preference file so
 * that they can read it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The battle scene, run through the host.</summary>
public class BattleTests
{
	/// <summary>
	/// Returns the menu path as newline-ended commands, so more commands can be appended directly;
	/// for example NewGame(2, "Medium") gives "wait 12\nclick Play\nclick Level2\nclick Medium\n".
	/// </summary>
	static string NewGame(int level, string difficulty)
	{
		return "wait 12\nclick Play\nclick Level" + level + "\nclick " + difficulty + "\n";
	}

	/// <summary>Positions of the objects on a screen whose name starts with the prefix.</summary>
	internal static List<Vector3> Positions(string screen, string prefix)
	{
		List<Vector3> found = new List<Vector3>();
		// Matches lines such as "object Enemy1(Clone) (1.50, -2.00, 0.00)": the prefix, any
		// characters up to the next space, then three signed decimals in parentheses.
		foreach (Match m in Regex.Matches(screen, "object " + Regex.Escape(prefix) + "\\S* \\((-?[\\d.]+), (-?[\\d.]+), (-?[\\d.]+)\\)")) {
			found.Add(new Vector3(Number(m.Groups[1].Value), Number(m.Groups[2].Value), Number(m.Groups[3].Value)));
		}
		return found;
	}

	static List<Vector3> Enemies(string screen)
	{
		// All Enemy objects come before all Hummer objects, not in screen order, so index 0 is the
		// first Enemy whenever one is present.
		return Positions(screen, "Enemy").Concat(Positions(screen, "Hummer")).ToList();
	}

	/// <summary>
	/// The invariant culture keeps "." as the decimal point, whatever locale the machine uses.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	[Fact]
	public void LevelOneWaitsForTheOverlayOtherLevelsStartAtOnceWithTheirDifficulty()
	{
		// Screens are taken at 0.1 s after choosing the difficulty, right after clicking the
		// overlay, one second later, and 15 seconds after that.
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(1, "Easy") + "wait 0.1\nshow\nclick SceneInitializer\nshow\nwait 1\nshow\nwait 15\nshow\n"));
		Assert.Contains("object SceneInitializer (0.00, 0.00, -1.00) SceneInitializer", screens[0]);
		Assert.Null(HostRun.Text(screens[0], "HealthDisplay"));
		Assert.DoesNotContain("SceneInitializer", screens[1]);
		Assert.Equal("15", HostRun.Text(screens[1], "Timer"));
		Assert.Equal("15", HostRun.Text(screens[1], "HealthDisplay"));
		Assert.Equal("$800", HostRun.Text(screens[1], "CashDisplay"));
		Assert.Equal("1/30", HostRun.Text(screens[1], "WaveCountDisplay"));
		Assert.Contains("audio SceneController: tick", screens[1]);
		// The countdown reads 15 when the overlay is clicked and 14 one second later; 16 s in, its
		// text is gone and enemies are on screen.
		Assert.Equal("14", HostRun.Text(screens[2], "Timer"));
		Assert.Null(HostRun.Text(screens[3], "Timer"));
		Assert.NotEmpty(Enemies(screens[3]));

		// Levels 2 and 3 show no overlay; lives and wave totals are 15 and 30 on Easy, 20 and 50
		// on Medium, and 25 and 80 on Hard.
		string medium = HostRun.Run(NewGame(2, "Medium") + "wait 0.1\nshow\n");
		Assert.DoesNotContain("SceneInitializer", medium);
		Assert.Equal("20", HostRun.Text(medium, "HealthDisplay"));
		Assert.Equal("1/50", HostRun.Text(medium, "WaveCountDisplay"));
		string hard = HostRun.Run(NewGame(3, "Hard") + "wait 0.1\nshow\n");
		Assert.Equal("25", HostRun.Text(hard, "HealthDisplay"));
		Assert.Equal("1/80", HostRun.Text(hard, "WaveCountDisplay"));
	}

	[Fact]
	public void CountdownHoldsWhilePaused()
	{
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "wait 2.5\nshow\nclick PauseButton\nwait 5\nshow\nclick PauseButton\nwait 0.2\nshow\n"));
		// The second under way when the pause comes still runs out; then the count holds.
		int before = int.Parse(HostRun.Text(screens[0], "Timer"));
		// During the 5 s pause the Timer text is absent and no enemy appears.
		Assert.Null(HostRun.Text(screens[1], "Timer"));
		Assert.Empty(Enemies(screens[1]));
		// For example, if screens[0] reads 13, screens[2] must read 12, even though 7.7 s of host
		// time have passed.
		Assert.Equal((before - 1).ToString(), HostRun.Text(screens[2], "Timer"));
	}

	[Fact]
	public void LandUnitsFollowTheBestPathAndAnEscapeCostsALifeWithTheAlarm()
	{
		// Waits out the 15-second countdown, then takes 40 screens half a second apart, which
		// covers 20 s of movement.
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "wait 16\n" + string.Concat(Enumerable.Repeat("wait 0.5\nshow\n", 40))));

		// Builds a radar filled with the FairyLand_WithPond blocks, so that each enemy position
		// from the screens can be checked against its non-walkable cells.
		Radar radar = new Radar();
		radar.Initialize(new Scene());
		LevelBlockHandler blocks = new LevelBlockHandler();
		blocks.SetRadar(radar);
		blocks.FairyLand_WithPond();
		int seen = 0;
		foreach (string screen in screens) {
			foreach (Vector3 enemy in Enemies(screen)) {
				Assert.False(radar.IsNonWalkable(new Vector2(enemy.x, enemy.y)), "on an obstacle: " + enemy);
				seen++;
			}
		}
		// Requires more than 20 sightings, so the obstacle check cannot pass on an empty battle.
		Assert.True(seen > 20);
		// The sprite faces where the unit goes: right (0), or up (0.75) and down (0.25) on the turns.
		MatchCollection sprites = Regex.Matches(string.Concat(screens), "sprite BODY \\([^)]*\\) uv \\(([\\d.]+), ");
		Assert.Contains(sprites, m => m.Groups[1].Value == "0.00");
		Assert.Contains(sprites, m => m.Groups[1].Value == "0.75");
		Assert.Contains(sprites, m => m.Groups[1].Value == "0.25");
		// First throws when no screen differs from the starting 15 lives; the first screen that
		// does differ must show exactly 14 lives and the alarm.
		string escaped = screens.First(s => HostRun.Text(s, "HealthDisplay") != "15");
		Assert.Equal("14", HostRun.Text(escaped, "HealthDisplay"));
		Assert.Contains("audio SceneController: alarm", escaped);
	}

	[Fact]
	public void ACompletedWaveIsBankedAndSavedThenTheNextWaveComes()
	{
		string prefs = HostRun.NewPrefs();
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "wait 16\n" + string.Concat(Enumerable.Repeat("wait 1\nshow\n", 40)), prefs));

		// The wave display reads "2/30" first at this screen; a result above 0 means wave 1 was
		// seen earlier, and the new wave's units arrive only on later screens.
		int second = Array.FindIndex(screens, s => HostRun.Text(s, "WaveCountDisplay") == "2/30");
		Assert.True(second > 0);
		Assert.Empty(Enemies(screens[second]));
		Assert.Contains(screens.Skip(second), s => Enemies(s).Count > 0);
		string saved = File.ReadAllText(prefs);
		string last = screens[screens.Length - 1];
		// The saved count trails the display by one: a last screen showing "3/30" requires
		// WAVE_COUNT=2.
		Assert.Contains("WAVE_COUNT=" + (int.Parse(HostRun.Text(last, "WaveCountDisplay").Split('/')[0]) - 1), saved);
		Assert.Contains("HASDATATORESUME=1", saved);
		Assert.Contains("CURRENT_LEVEL=2", saved);
		Assert.Contains("LIFE=" + HostRun.Text(last, "HealthDisplay"), saved);
	}

	[Fact]
	public void LosingEveryLifeEndsTheMissionAndLeavesNothingToResume()
	{
		string prefs = HostRun.NewPrefs();
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(1, "Easy") + "click SceneInitializer\nwait 100\nshow\nwait 40\nshow\n", prefs));

		// Screens splits the output on "scene ", so each screen begins with its scene name.
		Assert.StartsWith("scene1", screens[0]);
		Assert.True(int.Parse(HostRun.Text(screens[0], "HealthDisplay")) < 15);
		Assert.StartsWith("LevelEndScene", screens[1]);
		Assert.Contains("HASDATATORESUME=0", File.ReadAllText(prefs));
	}

	[Fact]
	public void PlayButtonReleasesTheNextWaveAtOnceAndHides()
	{
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "wait 19\nshow\nclick PlayButton_prefab\nwait 4.5\nshow\n"));

		// The word after the coordinates is the object's state; here it changes from the object's
		// name to "hidden" once the button is clicked.
		Assert.Contains("object PlayButton_prefab (-9.00, 9.00, 0.00) PlayButton_prefab", screens[0]);
		Assert.DoesNotContain(Enemies(screens[0]), e => e.x < -11);
		Assert.Contains("object PlayButton_prefab (-9.00, 9.00, 0.00) hidden", screens[1]);
		Assert.Contains(Enemies(screens[1]), e => e.x < -11);
	}

	[Fact]
	public void PauseHoldsTheBattleAndFastForwardDoublesItsPace()
	{
		// Screens 0 and 1 are taken 5 s apart while paused, and their enemy positions must match;
		// after the first fast-forward click (made while paused) and unpausing, screens 2 and 3
		// measure the pace; after the second click, screens 4 and 5 must show about twice that
		// distance in the same 0.5 s.
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "wait 17\nclick PauseButton\nshow\nwait 5\nshow\nclick FastForwardButton\nclick PauseButton\nshow\nwait 0.5\nshow\nclick FastForwardButton\nshow\nwait 0.5\nshow\n"));

		Assert.Contains("object PauseButton (-6.00, 9.00, 0.00) play", screens[0]);
		Assert.Equal(Enemies(screens[0]), Enemies(screens[1]));
		Assert.Contains("object PauseButton (-6.00, 9.00, 0.00) pause", screens[2]);
		float normal = Enemies(screens[3])[0].x - Enemies(screens[2])[0].x;
		float fast = Enemies(screens[5])[0].x - Enemies(screens[4])[0].x;
		Assert.InRange(fast / normal, 1.7f, 2.3f);
	}

	[Fact]
	public void OptionsPauseWithMusicAndCloseResumeRestartOrLeave()
	{
		// Screens: 0 options open, 1 one second later, 2 after Resume, 3 after Settings, 4 forty
		// seconds on, 5 after Restart, 6 after MainMenu.
		string run = NewGame(2, "Easy") + "wait 17\nclick OptionsButton\nshow\nwait 1\nshow\nclick Resume\nwait 1\nshow\n"
			+ "click OptionsButton\nclick Settings\nshow\nwait 40\nshow\nclick OptionsButton\nclick Restart\nshow\nclick OptionsButton\nclick MainMenu\nshow\n";
		string[] screens = HostRun.Screens(HostRun.Run(run));

		foreach (string button in new[] { "Resume", "Settings", "MainMenu", "Restart" }) {
			Assert.Contains("object " + button + " ", screens[0]);
		}
		Assert.Contains("audio Game: backgroundScore1", screens[0]);
		Assert.Equal(Enemies(screens[0]), Enemies(screens[1]));
		Assert.DoesNotContain("object Resume", screens[2]);
		Assert.DoesNotContain("audio Game", screens[2]);
		Assert.NotEqual(Enemies(screens[1]), Enemies(screens[2]));
		Assert.DoesNotContain("object Settings", screens[3]);
		Assert.NotEqual("1/30", HostRun.Text(screens[4], "WaveCountDisplay"));
		Assert.StartsWith("scene1", screens[5]);
		Assert.Equal("1/30", HostRun.Text(screens[5], "WaveCountDisplay"));
		Assert.Equal("15", HostRun.Text(screens[5], "HealthDisplay"));
		Assert.Equal("$800", HostRun.Text(screens[5], "CashDisplay"));
		Assert.StartsWith("MenuScene", screens[6]);
	}

	[Fact]
	public void ArrowsPanAndTheWheelZoomsBetweenTwoAndTen()
	{
		string[] screens = HostRun.Screens(HostRun.Run(NewGame(2, "Easy") + "key Left 1\nkey Up 0.5\nscroll 1\nshow\nscroll 4\nshow\nscroll -1\nscroll -1\nshow\n"));

		// After panning left for 1 s and up for 0.5 s the camera reads (-10, 5, -10) at size 8; it
		// is still 8 after a further scroll of 4 and 10 after two scrolls of -1.
		Assert.Contains("camera (-10.00, 5.00, -10.00) size 8.00", screens[0]);
		Assert.Contains("size 8.00", screens[1]);
		Assert.Contains("size 10.00", screens[2]);
	}
}
