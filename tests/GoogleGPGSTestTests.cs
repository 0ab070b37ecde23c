/*
 * Drives the GoogleGPGSTest scene by clicking its GUI buttons, addressed by column and row, and
 * checks the text each one prints. The room test reads the open room's id from GoogleGPGS so it
 * can match that id in the messages.
 */
using UnityEngine;
using Xunit;

public class GoogleGPGSTestTests {

	// the buttons: three columns, a row every 70 pixels from 10
	static string Click (int column, int row) {
		// Column 2, row 3 becomes "click 374 250". GUI.Button compares that point with each rect,
		// measuring y from the top, and Game.Run returns what the button printed.
		return Game.Run("click " + (60 + 157 * column) + " " + (40 + 70 * row));
	}

	[Fact]
	public void EveryButtonCallsGooglePlayGamesAndEscapeQuits () {
		Game.Start("GoogleGPGSTest");
		Assert.Contains("logged in", Click(0, 0));
		Assert.Contains("IsUserLoggedIn: True", Click(2, 2));
		Assert.Contains("logged out", Click(1, 0));
		Assert.Contains("IsUserLoggedIn: False", Click(2, 2));
		Assert.Contains("score 100 submitted to your_leaderboard_id", Click(0, 3));
		Assert.Contains("leaderboard metadata: your_leaderboard_id", Click(2, 0));
		Assert.Contains("leaderboard scores: your_leaderboard_id = 100", Click(0, 1));
		Assert.Contains("player's score: your_leaderboard_id = 100", Click(1, 1));
		string all = Click(0, 2);
		Assert.Contains("showing all leaderboards: ", all);
		Assert.Contains("your_leaderboard_id = 100", all);
		Assert.Contains("achievement achievement_id_to_be_unlocked unlocked", Click(1, 3));
		Assert.Contains("incremented by 1", Click(2, 3));
		Assert.Contains("achievement_id_to_be_unlocked unlocked, achievement_id_to_be_incremented 1 steps", Click(2, 1));
		Assert.Contains("showing achievements: achievement_id_to_be_unlocked unlocked", Click(1, 2));
		Assert.Contains("invitation inbox", Click(0, 4));
		Assert.Contains("saved to cloud slot 0: 1,2,3,4,5,6,7,8", Click(2, 6));
		Assert.Contains("loaded from cloud slot 0: 1,2,3,4,5,6,7,8", Click(0, 7));
		Assert.Contains("Application.Quit", Game.Run("key Escape"));
	}

	[Fact]
	public void RoomsOpenTakeMessagesToAllAndToAnotherParticipantOnlyAndClose () {
		Game.Start("GoogleGPGSTest");
		Assert.Contains("opened with 1 opponent", Click(1, 4));
		// The id is read only after the room opens, because every message names it.
		string room = GoogleGPGS.Instance().GetCurrentRoom().roomId;
		Assert.Contains("reliable message in " + room + " to all", Click(1, 5));
		Assert.Contains("reliable message in " + room + " to opponent1: 1,2,3,4,5,6,7,8", Click(2, 5));
		Assert.Contains("unreliable message in " + room + " to all", Click(0, 6));
		Assert.Contains("unreliable message in " + room + " to opponent1", Click(1, 6));
		Assert.Contains("left room " + room, Click(0, 5));
		// Once the room has been left, none of these buttons prints anything, so the five outputs
		// join to an empty string.
		Assert.Equal("", Click(1, 5) + Click(2, 5) + Click(0, 6) + Click(1, 6) + Click(0, 5));
		Assert.Contains("opened with 1 opponent", Click(2, 4));
		// Leaves the room that the other open button created.
		Click(0, 5);
	}
}
