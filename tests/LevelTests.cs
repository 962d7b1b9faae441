/*
 * Drives each job through Level.Run and checks the report line it prints. The constructor wipes
 * PlayerPrefs and the recorded ad request, then builds a fresh 2-bar level. Because the driver and
 * the engine keep static state, the tests run one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs through the scene driver, each from a fresh level of 2 bars.
public class LevelTests {
	public LevelTests() {
		PlayerPrefs.DeleteAll();
		AdsScript.Instance.asked = null;
		Level.Run("level 2");
	}

	[Fact]
	public void LevelTargetShowsOnCounter() {
		Assert.StartsWith("counter 3 |", Level.Run("level 3"));
	}

	[Fact]
	public void PickupOnlyByPlayer() {
		// An Enemy touch plays nothing, spawns no effect and leaves the pickup in place. A Player
		// touch plays megnat, leaves an effect with a 2-second removal and removes the pickup,
		// taking the 2-bar count to 1.
		Assert.EndsWith("clip  | effect at  removed after  | pickup gone False", Level.Run("touch Enemy"));
		Assert.EndsWith("clip megnat | effect at (0, 2.5, 13) removed after 2 | pickup gone True", Level.Run("touch Player"));
		Assert.Equal(1, Barmamnger.barslvl);
	}

	[Fact]
	public void SoundsPlayOnOwnSource() {
		CoinsSOunds sounds = CoinsSOunds.Instance;
		sounds.CoinCollect_Sound();
		sounds.MagnatCollect_Sound();
		sounds.SpeedCollect_Sound();
		Assert.Equal(new[] { sounds.coin, sounds.megnat, sounds.speed }, sounds.As_Coins.played);
	}

	[Fact]
	public void CompleteWinsOverCrashOnceUntilResume() {
		// With one bar in the level, the pickup brings up the complete panel even though crash was
		// set beforehand. A later crash asks for no ad, but Resume asks for Unity Ads again.
		Level.Run("level 1");
		Level.bike.crash = true;
		Assert.Contains("complete,exit | time 0 | ad Unity Ads", Level.Run("touch Player"));
		AdsScript.Instance.asked = null;
		Assert.Contains("complete,exit | time 0 | ad  |", Level.Run("crash"));
		Assert.Contains("complete,exit | time 0 | ad Unity Ads", Level.Run("click Resume"));
	}

	[Fact]
	public void CrashFailsOnce() {
		Assert.Contains("shows fail,exit | time 0 | ad AdColony", Level.Run("crash"));
		AdsScript.Instance.asked = null;
		Assert.Contains("| ad  |", Level.Run("crash"));
	}

	[Fact]
	public void PauseAndResume() {
		Assert.Contains("shows pause,exit | time 0 | ad Chartboost", Level.Run("click Pause"));
		Assert.Contains("shows controls,exit | time 1", Level.Run("click Resume"));
	}

	[Fact]
	public void HomeRestartNext() {
		Assert.Contains("ad Unity Ads | scene 0", Level.Run("click Home"));
		Level.Run("touch Player");
		// Restart after a pickup rebuilds the level, so the counter is back at 2.
		Assert.Matches("counter 2 .*scene 1 ", Level.Run("click Restart"));
		Assert.Contains("lvlNo 1 level 1", Level.Run("click Next"));
		PlayerPrefs.SetInt("level", 2);
		Assert.Contains("scene 1 | lvlNo 2 level 2", Level.Run("click Next"));
	}

	[Fact]
	public void SoundSettingPausesAudio() {
		Level.Run("sound 0");
		Assert.Contains("paused True", Level.Run("pauseapp"));
		// With SOUND deleted, pausing the app leaves audio playing.
		PlayerPrefs.DeleteAll();
		Assert.Contains("paused False", Level.Run("pauseapp"));
	}

	[Fact]
	public void ExitPanelAndUnknownWords() {
		string shown = Level.Run("exit Maybe");
		Assert.Equal(shown, Level.Run("click Maybe"));
		Assert.Matches("controls,exit .*quit False", shown);
		Assert.Contains("controls,play |", Level.Run("exit No"));
		Assert.EndsWith("quit True", Level.Run("exit Yes"));
	}
}
