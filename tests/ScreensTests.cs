/*
 * Drives the screens around the battle through HostRun. Each fact writes a script of wait, click,
 * swipe, key and show commands, runs it, and splits the output into one snapshot per show.
 * Assertions then look for object, text, sprite and gui lines in those snapshots. Saved values are
 * supplied through a prefs file written before the run, as the briefing fact does for level 2.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The screens around the battle, run through the host from the menu.</summary>
public class ScreensTests
{
	/// <summary>
	/// StartTests also waits 12 seconds before asserting that the menu is up.
	/// </summary>
	const string ToMenu = "wait 12\n";

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevels()
	{
		// Level5 is clicked while locked and must leave the level selection screen up; Level3 is
		// unlocked and opens its mission screen.
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Play\nshow\nclick Level5\nshow\nclick Level3\nshow\n"));

		Assert.Contains("object Level3 (3.00, 2.00, 0.00) levelEnabled", screens[0]);
		Assert.Contains("object Level4 (-3.00, 0.00, 0.00) levelDisabled", screens[0]);
		Assert.StartsWith("LevelSelectionScene", screens[1]);
		Assert.StartsWith("MissionScene", screens[2]);
		Assert.Contains("text Mission: " + Common.MISSION_3, screens[2]);
	}

	[Fact]
	public void BriefingShowsTheLevelsMissionBestScoreAndMedalsThenStartsTheBattle()
	{
		string prefs = HostRun.NewPrefs();
		// Keys carry the level number, so these values belong to level 2's briefing.
		File.WriteAllText(prefs, "BEST_SCORE_L2=777\nMEDALS_EARNED_L2=2\n");
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Play\nclick Level2\nshow\nclick Medium\nshow\n", prefs));

		Assert.Contains("text Mission: Defend Water Supply Plant", screens[0]);
		// The objectives text spans several lines, and its line breaks are expected as " | " in
		// the snapshot.
		Assert.Contains("text Objectives: " + Common.OBJECTIVES_MISSION2.Replace("\n", " | "), screens[0]);
		Assert.Contains("text BestScoreValue: 777", screens[0]);
		Assert.Contains("text MedalsValue: 2", screens[0]);
		Assert.StartsWith("scene1", screens[1]);
	}

	[Fact]
	public void HelpPagesStepForwardAndBack()
	{
		// Back is hidden on page 1 and Next on page 4, and clicking either there changes nothing,
		// so the pages run 1, 2, 4, 3 before MainMenu.
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Help\nshow\nclick Back\nclick Next\nshow\nclick Next\nclick Next\nshow\nclick Next\nclick Back\nshow\nclick MainMenu\nshow\n"));

		Assert.Contains("HelpScreen (0.00, 1.00, 0.00) page1", screens[0]);
		Assert.Contains("object Back (-3.00, -3.00, 0.00) hidden", screens[0]);
		Assert.Contains("page2", screens[1]);
		Assert.Contains("page4", screens[2]);
		Assert.Contains("object Next (3.00, -3.00, 0.00) hidden", screens[2]);
		Assert.Contains("page3", screens[3]);
		Assert.StartsWith("MenuScene", screens[4]);
	}

	[Fact]
	public void CreditsRiseOneUnitASecond()
	{
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Credits\nshow\nwait 2\nshow\n"));

		Assert.Contains("text Credits (0.00, -3.98, 0.00): Credits", screens[0]);
		// Two seconds take the credits from y -3.98 to -1.98.
		Assert.Contains("text Credits (0.00, -1.98, 0.00): Credits", screens[1]);
	}

	[Fact]
	public void AchievementsListTheirRowsAndScrollWithAGlideThatStops()
	{
		// A -300 swipe sets the scroll offset to -300 at once. The glide then moves it further,
		// and after one more second the offset must stay the same between the fourth and fifth
		// snapshots.
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Achievements\nshow\nswipe -300\nshow\nwait 0.1\nshow\nwait 1\nshow\nwait 1\nshow\n"));

		Assert.Equal(120, screens[0].Split('\n').Count(line => line.StartsWith("gui box")));
		Assert.Contains("gui box 4011Winner", screens[0]);
		Assert.Contains("gui scroll 0.0 0.0", screens[0]);
		Assert.Contains("gui scroll 0.0 -300.0", screens[1]);
		Assert.DoesNotContain("gui scroll 0.0 -300.0", screens[2]);
		string stopped = screens[3].Split('\n').First(line => line.StartsWith("gui scroll"));
		Assert.Contains(stopped, screens[4]);
	}

	[Fact]
	public void TestScenesRunTheirScripts()
	{
		// Dummy2 gets a key F held for 0.1 seconds before its waits.
		string[] screens = HostRun.Screens(HostRun.Run(ToMenu + "click Dummy1\nwait 1\nshow\nclick MainMenu\nclick Dummy2\nkey F 0.1\nwait 1\nshow\nwait 4\nshow\nclick Level1Selector\nshow\n"));

		Assert.Contains("text Objectives: The Green Ridge", screens[0]);
		Assert.Contains("sprite Rotating (-3.00, 2.00, 0.00) uv (0.00, 0.00)", screens[0]);
		Assert.Contains("sprite Explosion(Clone) (0.00, 0.00, 0.00) uv", screens[0]);
		// The expected prefix includes -0.00, the x value that five spheres near the apex show.
		Assert.Equal(5, screens[1].Split('\n').Count(line => line.StartsWith("object Sphere(Clone) (-0.00, 3.00")));
		Assert.Contains("object Temp (-3.00, 3.00, 0.00) hidden", screens[1]);
		Assert.Contains("object Temp2 (3.00, 1.12, 0.00)", screens[1]);
		Assert.Contains("gui window Medal of Honour", screens[1]);
		Assert.Equal(15, screens[1].Split('\n').Count(line => line.StartsWith("gui box")));
		// From the apex the spheres go on to man2, and are gone once there.
		Assert.DoesNotContain("Sphere(Clone)", screens[2]);
		Assert.StartsWith("scene1", screens[3]);
	}
}
