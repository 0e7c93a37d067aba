/*
 * Checks the game's opening through HostRun: the intro's three cards with background music, the
 * switch to the menu, and the scene each menu button opens. Resume stays disabled when no mission
 * is saved.
 */
using Xunit;

/// <summary>The start: the intro and the main menu, run through the host.</summary>
public class StartTests
{
	[Fact]
	public void IntroShowsItsThreeCardsWithMusicThenOpensTheMenu()
	{
		// Snapshots fall at 0, 3.6, 3.8, 7.7, 11.2 and 11.4 seconds.
		string[] screens = HostRun.Screens(HostRun.Run("show\nwait 3.6\nshow\nwait 0.2\nshow\nwait 3.9\nshow\nwait 3.5\nshow\nwait 0.2\nshow\n"));

		Assert.StartsWith("IntroScene", screens[0]);
		Assert.Contains("IntroScreen(Clone) (-0.04, 5.39, 8.52) titleCaption", screens[0]);
		Assert.Contains("audio Game: backgroundScore1", screens[0]);
		Assert.Contains("titleCaption", screens[1]);
		Assert.Contains("companyName", screens[2]);
		Assert.Contains("gameName", screens[3]);
		Assert.StartsWith("IntroScene", screens[4]);
		Assert.StartsWith("MenuScene", screens[5]);
		Assert.DoesNotContain("IntroScreen", screens[5]);
		Assert.Contains("audio Game: backgroundScore1", screens[5]);
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesAndResumeWaitsForASavedMission()
	{
		string[] screens = HostRun.Screens(HostRun.Run("wait 12\nshow\nclick Resume\nshow\nclick Play\nshow\n"));
		foreach (string button in new[] { "Play", "Help", "Achievements", "Credits", "Dummy1", "Dummy2" }) {
			Assert.Contains("object " + button + " ", screens[0]);
		}
		Assert.Contains("object Resume (0.00, 2.00, 0.00) resumeDisabled", screens[0]);
		Assert.StartsWith("MenuScene", screens[1]);
		Assert.StartsWith("LevelSelectionScene", screens[2]);

		string[][] others = { new[] { "Help", "HelpScene" }, new[] { "Achievements", "Achievements" }, new[] { "Credits", "CreditScene" },
			new[] { "Dummy1", "DummyScene1" }, new[] { "Dummy2", "DummyScene2" } };
		foreach (string[] pair in others) {
			// Each button gets its own new run, whose output must begin with that scene's line.
			Assert.StartsWith("scene " + pair[1] + " ", HostRun.Run("wait 12\nclick " + pair[0] + "\nshow\n"));
		}
	}
}
