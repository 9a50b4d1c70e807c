/*
 * Runs the built program as a child process for each test: the test writes a script of commands to
 * its standard input, closes it and compares what the program prints with the expected text. The
 * constants hold output blocks that recur across tests and input prefixes that reach the level
 * selector or a gameplay scene, or that enter and leave a trigger zone. Lines keeps only the
 * output lines that contain a fragment, so a test can check one kind of event in order and ignore
 * the rest.
 */
using System.Diagnostics;
using System.Linq;
using Xunit;

// Each test runs the built start as `dotnet run` does, types its input and reads what it prints.
public class JobTests {
	/// <summary>
	/// The two lines printed first each time the main menu loads, as the expected outputs show.
	/// </summary>
	const string Ads = "admob banner YOUR_ADMOB_BANNER_UNIT_ID\nchartboost init YOUR_CHARTBOOST_APP_ID\n";
	/// <summary>
	/// The loading texture is centred on the 1280 × 720 screen: (1280 − 256) / 2 = 512 and (720 −
	/// 256) / 2 = 232.
	/// </summary>
	const string Overlay = "draw transparent 0 0 1280 720\ndraw loading 512 232 256 256\n";
	/// <summary>
	/// GamePlay's second click runs in the first frame after the selector scene has loaded.
	/// </summary>
	const string Selector = "click 636 180\n", GamePlay = Selector + "click 656 190\n";
	/// <summary>
	/// The frame after the 5 s wait lasts 0.02 s, so the next enter comes 5.02 s after this exit.
	/// </summary>
	const string Armed = "enter Runner triggers\nexit Runner triggers\nwait 5\n";

	static string Run (string input) {
		// Launches the assembly that holds mainMenu, so the tests run the built program itself.
		Process start = Process.Start(new ProcessStartInfo("dotnet", typeof(mainMenu).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
		start.StandardInput.Write(input);
		// Closing the input makes ReadLine return null after the last command, which ends the
		// loop; without it ReadToEnd would wait forever.
		start.StandardInput.Close();
		// Reads all output before WaitForExit, so the child cannot block on a full output pipe.
		string output = start.StandardOutput.ReadToEnd();
		start.WaitForExit();
		return output;
	}

	static string[] Lines (string output, string part) {
		return output.Split('\n').Where(line => line.Contains(part)).ToArray();
	}

	[Fact]
	public void MenuSetsUpAdsAndCachesChartboostInTheFirstSevenSeconds () {
		// An input with no final newline still counts as one command, because ReadLine returns the
		// last line.
		Assert.Equal(Ads + "open https://play.google.com/store/apps/developer?id=Sample+Studio\nchartboost interstitial shown\n", Run("click 636 267"));
	}

	[Fact]
	public void MenuShowsAnAdWhenItOpensAfterSevenSeconds () {
		string output = Run(Selector + "wait 7\nclick 656 636\n" + Selector + "click 656 636\n");
		Assert.Equal(new[] { "chartboost interstitial shown", "admob interstitial shown", "chartboost interstitial not ready", "admob interstitial not ready" }, Lines(output, "interstitial"));
		Assert.Single(Lines(output, "init"));
	}

	[Fact]
	public void MenuButtonsLoadAndExitQuits () {
		Assert.Equal(Ads + "load locations_selector\nplay button\n" + Overlay, Run(Selector));
		Assert.Equal(Ads + "quit\nchartboost interstitial shown\n" + Overlay, Run("click 295 60\n" + Selector));
	}

	[Fact]
	public void ExitWindowTakesTheClicksOverTheMenu () {
		Assert.Equal(Ads + "chartboost interstitial shown\nload missions\nplay button\n" + Overlay, Run("escape\nclick 643 273\nclick 841 330\nclick 841 330\n"));
		Assert.Contains("open https:", Run("escape\nescape\nclick 643 273\n"));
	}

	[Fact]
	public void YesQuitsOnlyWhenNoAdmobInterstitialIsLoaded () {
		// There is no output for the third click because quitting ends the loop before that
		// command is read.
		Assert.Equal(Ads + "admob interstitial shown\nquit\n", Run("escape\nclick 433 330\nclick 433 330\nclick 433 330\n"));
	}

	[Fact]
	public void LevelSelectorLoadsStagesAndGoesBack () {
		string output = Run(Selector + "click 656 636\n" + Selector + "click 656 447\n");
		Assert.Contains("load MainMenu\nplay button\nchartboost interstitial shown\n" + Overlay + Ads, output);
		Assert.EndsWith("load gamePlay_1\nplay button\n" + Overlay, output);
	}

	[Fact]
	public void TriggerZoneRecoloursShowsTilesAndSetsAutoRun () {
		string output = Run(GamePlay + "enter Rock rocks\nenter Runner triggers\nexit Runner triggers\n");
		Assert.Contains("Rock\nauto-run False", output);
		Assert.Contains("Runner\nfog RGBA(0.5, 0.7, 0.9, 1)\nMain Camera background RGBA(0.5, 0.7, 0.9, 1)\nTiles1 shown\nauto-run True", output);
		Assert.Contains("Runner\nauto-run False", output);
	}

	[Fact]
	public void ZoneRearmsMoreThanFiveSecondsAfterTheLastExit () {
		string output = Run(GamePlay + "enter Runner triggers\nexit Runner triggers\nwait 4.9\nenter Runner triggers\nexit Runner triggers\nwait 4.9\n" + Armed + "enter Runner triggers\n");
		// Each 4.9 s wait plus the 0.02 s frame after it adds up to 4.92 s since the exit before
		// it, which is short of five.
		Assert.Equal(new[] { "Tiles1 shown", "Tiles1 hidden", "Tiles2 shown" }, Lines(output, "Tiles"));
	}

	[Fact]
	public void TileSetsWrapFromSevenToOne () {
		string output = Run(GamePlay + string.Concat(Enumerable.Repeat(Armed, 8)));
		// Only the last two shown lines are compared: after Tiles7, the next pass shows Tiles1
		// again.
		Assert.Equal(new[] { "Tiles7 shown", "Tiles1 shown" }, Lines(output, "shown").Skip(6));
	}

	[Fact]
	public void CoinTurnsFiveTimesTheFrameAboutTheUpAxis () {
		// Gameplay loads at the end of the second click's frame, so the 2 s frame is its first: 5
		// × 2 = 10.
		Assert.EndsWith("coin turned 10\n", Run(GamePlay + "wait 2\n"));
	}
}
