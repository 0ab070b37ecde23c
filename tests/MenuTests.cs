/*
 * Every test starts the Menu scene with Game.Start, then drives it through Game.Run with waits and
 * clicks at screen points, and checks the text that Game.Run returns. The tests also check
 * PlayerPrefs, AudioListener.pause, the loaded level, Score, Player and which images Game.Shown
 * reports. Between them they cover the sound toggle, play, more games, the shop, the leaderboard,
 * exit and bat spawning.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {

	/// <summary>
	/// The shop test passes only when every name in one of these sets is shown and no name in the
	/// other is.
	/// </summary>
	static readonly string[] menuImages = { "play", "more games", "shop", "leaderboard", "exit" };
	static readonly string[] shopImages = { "buy gems", "remove ads", "back" };

	[Fact]
	public void SoundIsOnAtFirstRunTheButtonTurnsItOffAndOnAndResumeRestoresIt () {
		Game.Start("Menu");
		Game.Run("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound Settings"));
		Assert.True(Game.Shown("sound on"));

		// Turning sound off must log "sound: button", but turning it back on must log nothing
		// starting with "sound:".
		Assert.Contains("sound: button", Game.Run("click 50 750"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound Settings"));
		Assert.True(AudioListener.pause);
		Assert.True(Game.Shown("sound off") && !Game.Shown("sound on"));

		// The pause is cleared here so that the test can see pause and resume set it back from the
		// stored setting of 0.
		AudioListener.pause = false;
		Game.Run("pause", "resume");
		Assert.True(AudioListener.pause);

		// Reloading the scene must keep the stored setting of 0, so sound stays paused and the
		// "sound off" image is still shown.
		Application.LoadLevel("Menu");
		Game.Run("wait 0.1");
		Assert.True(AudioListener.pause);
		Assert.True(Game.Shown("sound off") && !Game.Shown("sound on"));

		Assert.DoesNotContain("sound:", Game.Run("click 50 750"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound Settings"));
		Assert.False(AudioListener.pause);
		Assert.True(Game.Shown("sound on") && !Game.Shown("sound off"));
	}

	[Fact]
	public void PlayLoadsGamePlay () {
		Game.Start("Menu");
		Game.Run("wait 0.1", "click 240 440");
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOpensTheMarketAndSendsTheEvent () {
		Game.Start("Menu");
		string output = Game.Run("wait 0.1", "click 240 520");
		Assert.Contains("OpenURL: market://details?id=com.DorreTro.CoinScore", output);
		Assert.Contains("event hit More / Coin_Score", output);
	}

	[Fact]
	public void ShopReplacesTheMenuBuyingIsUnpaidAndGrantsNothingBackReturns () {
		Game.Start("Menu");
		// A click at 240 600 opens the shop, and the wait after it lets the images switch before
		// they are checked.
		Game.Run("wait 0.1", "click 240 600", "wait 0.1");
		Assert.True(shopImages.All(Game.Shown) && !menuImages.Any(Game.Shown));

		// Both purchases go unpaid, so the gem total must stay 0 both in PlayerPrefs and in
		// Score.totalgem.
		string output = Game.Run("click 240 460", "click 240 620");
		Assert.Contains("purchase of gems50 not paid", output);
		Assert.Contains("purchase of removeads not paid", output);
		Assert.Equal(0, PlayerPrefs.GetInt("Total Gem"));
		Assert.Equal(0, Score.totalgem);

		// In the shop, 240 760 is the back button, the same point that exits from the menu in
		// ExitQuits.
		Game.Run("click 240 760", "wait 0.1");
		Assert.True(menuImages.All(Game.Shown) && !shopImages.Any(Game.Shown));
	}

	[Fact]
	public void LeaderboardSubmitsOnlyAStoredBestAndShowsTheLeaderboard () {
		Game.Start("Menu");
		// With no "Best" stored, no score is submitted, but the leaderboard is still shown.
		string output = Game.Run("wait 0.1", "click 240 680");
		Assert.DoesNotContain("submitted", output);
		Assert.Contains("showing leaderboard YOUR_LEADERBOARD_ID", output);

		PlayerPrefs.SetInt("Best", 250);
		output = Game.Run("wait 0.1", "click 240 680");
		Assert.Contains("score 250 submitted to YOUR_LEADERBOARD_ID", output);
		Assert.Contains("showing leaderboard YOUR_LEADERBOARD_ID = 250", output);
	}

	[Fact]
	public void ExitQuits () {
		Game.Start("Menu");
		Assert.Contains("Application.Quit", Game.Run("wait 0.1", "click 240 760"));
		Assert.True(Player.quit);
	}

	[Fact]
	public void ABatAppearsEveryThreeSecondsInTheUpperPart () {
		Game.Start("Menu");
		Game.Run("wait 3.9");
		// There is one bat after 3.9 seconds and three after 7.1 seconds in all.
		Assert.Single(Game.All("bats(Clone)"));
		Game.Run("wait 3.2");
		GameObject[] bats = Game.All("bats(Clone)");
		Assert.Equal(3, bats.Length);
		// Bats stay between y 0 and 10/3 (about 3.33) and between x -1.5 and 2.25.
		Assert.All(bats, bat => Assert.InRange(bat.transform.position.y, 0f, 5f * 2 / 3));
		Assert.All(bats, bat => Assert.InRange(bat.transform.position.x, -1.5f, 2.25f));
	}
}
