/*
 * Builds a test screen: a three-column grid of buttons, each calling one Google Play Games method
 * through the GoogleGPGS singleton. The buttons cover sign-in, leaderboards, achievements,
 * real-time room messages and cloud data. The IDs are public fields set in the inspector, and
 * Escape quits the application.
 */
using UnityEngine;

public class GoogleGPGSTest : MonoBehaviour
{
	/// <summary>
	/// Passed unchanged to every leaderboard button below.
	/// </summary>
	public string leaderboardId = "your_leaderboard_id";
	public string achievementIdToBeUnlocked = "achievement_id_to_be_unlocked";
	public string achievementIdToBeIncremented = "achievement_id_to_be_incremented";

	/// <summary>
	/// Fits three columns plus four 10-pixel gaps into the shorter screen side; for example, at
	/// 800x480 each button is (480-40)/3 ≈ 146.7 pixels wide. It is read once when the component is
	/// created.
	/// </summary>
	private float _buttonWidth = (Mathf.Min(Screen.height, Screen.width) - 40f) / 3f;
	private float _buttonHeight = 60;

	void OnGUI()
	{
		// Columns start at x = 10, 20 + width and 30 + 2 × width. Rows start every 70 pixels from
		// y = 10, which leaves 10-pixel gaps between 60-pixel-high buttons.
		if (GUI.Button(new Rect(10, 10, _buttonWidth, _buttonHeight), "Login"))
		{
			GoogleGPGS.Instance().Login();
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 10, _buttonWidth, _buttonHeight), "Logout"))
		{
			GoogleGPGS.Instance().Logout();
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 10, _buttonWidth, _buttonHeight), "Load Leaderboard\nMetadata"))
		{
			GoogleGPGS.Instance().LoadLeaderboardMetadata(leaderboardId);
		}

		if (GUI.Button(new Rect(10, 80, _buttonWidth, _buttonHeight), "Load Leaderboard\nScores"))
		{
			// Requests up to 20 scores with the default time span and collection.
			GoogleGPGS.Instance().LoadLeaderboardScores(leaderboardId, GoogleLeaderboardTimeSpan.GOOGLE_LEADERBOARD_TIMESPAN_DEFAULT, 20, GoogleLeaderboardCollection.GOOGLE_LEADERBOARD_COLLECTION_DEFAULT, true);
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 80, _buttonWidth, _buttonHeight), "Load Current Player's\nScore Data"))
		{
			GoogleGPGS.Instance().LoadCurrentPlayerLeaderboardScore(leaderboardId, GoogleLeaderboardTimeSpan.GOOGLE_LEADERBOARD_TIMESPAN_DEFAULT, GoogleLeaderboardCollection.GOOGLE_LEADERBOARD_COLLECTION_DEFAULT);
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 80, _buttonWidth, _buttonHeight), "Load Achievements"))
		{
			GoogleGPGS.Instance().LoadAchievements();
		}

		if (GUI.Button(new Rect(10, 150, _buttonWidth, _buttonHeight), "Show All\nLeaderboards"))
		{
			GoogleGPGS.Instance().ShowAllLeaderboards();
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 150, _buttonWidth, _buttonHeight), "Show Achievements"))
		{
			GoogleGPGS.Instance().ShowAchievements();
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 150, _buttonWidth, _buttonHeight), "IsUserLoggedIn"))
		{
			// Only logs the result; nothing is shown on screen.
			Debug.Log("IsUserLoggedIn: " + GoogleGPGS.Instance().IsUserLoggedIn());
		}

		if (GUI.Button(new Rect(10, 220, _buttonWidth, _buttonHeight), "Submit Score"))
		{
			// Submits a fixed score of 100 to the configured leaderboard.
			GoogleGPGS.Instance().SubmitScore(leaderboardId, 100);
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 220, _buttonWidth, _buttonHeight), "Unlock\nAchievement"))
		{
			GoogleGPGS.Instance().UnlockAchievement(achievementIdToBeUnlocked);
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 220, _buttonWidth, _buttonHeight), "Increment\nAchievement"))
		{
			GoogleGPGS.Instance().IncrementAchievement(achievementIdToBeIncremented,	1);
		}

		if (GUI.Button(new Rect(10, 290, _buttonWidth, _buttonHeight), "Show Invitation Inbox"))
		{
			GoogleGPGS.Instance().ShowInvitationInbox();
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 290, _buttonWidth, _buttonHeight), "Start QuickGame"))
		{
			GoogleGPGS.Instance().StartQuickGame(1, 1, 0);
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 290, _buttonWidth, _buttonHeight), "Invite Players\nto Room"))
		{
			GoogleGPGS.Instance().InvitePlayersToRoom(1, 1);
		}

		if (GUI.Button(new Rect(10, 360, _buttonWidth, _buttonHeight), "Leave Room"))
		{
			// Each room-based button does nothing when there is no current room.
			GoogleRoom room = GoogleGPGS.Instance().GetCurrentRoom();

			if (room != null)
			{
				GoogleGPGS.Instance().LeaveRoom(room.roomId);
			}
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 360, _buttonWidth, _buttonHeight), "Broadcast\nReliable Message"))
		{
			GoogleRoom room = GoogleGPGS.Instance().GetCurrentRoom();

			if (room != null)
			{
				// Sends a fixed eight-byte test payload to every participant in the room.
				GoogleGPGS.Instance().BroadcastReliableMessage(room.roomId, new byte[]{1, 2, 3, 4, 5, 6, 7, 8});
			}
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 360, _buttonWidth, _buttonHeight), "Send\nReliable Message"))
		{
			GoogleRoom room = GoogleGPGS.Instance().GetCurrentRoom();

			if (room != null)
			{
				// The player's own participant ID is needed so the player can skip itself when a
				// recipient is picked.
				string playerId = GoogleGPGS.Instance().GetSelfParticipantId();
				if (playerId != null)
				{
					if (room.participants != null && room.participants.Count > 0)
					{
						// Sends to the first participant whose ID is not null and not the
						// player's, then stops. If no such participant exists, nothing is sent.
						for (int i = 0; i < room.participants.Count; i++)
						{
							GoogleParticipant participant = room.participants[i];
							if (participant != null)
							{
								string participantId = participant.participantId;
								if (participantId != null && !participantId.Equals(playerId))
								{
									GoogleGPGS.Instance().SendReliableMessage(room.roomId, participantId, new byte[]{1, 2, 3, 4, 5, 6, 7, 8});
									break;
								}
							}
						}
					}
				}
			}
		}

		if (GUI.Button(new Rect(10, 430, _buttonWidth, _buttonHeight), "Broadcast\nUnreliable Message"))
		{
			GoogleRoom room = GoogleGPGS.Instance().GetCurrentRoom();

			if (room != null)
			{
				// Same as the reliable broadcast, but uses the unreliable channel.
				GoogleGPGS.Instance().BroadcastUnreliableMessage(room.roomId, new byte[]{1, 2, 3, 4, 5, 6, 7, 8});
			}
		}

		if (GUI.Button(new Rect(20 + _buttonWidth, 430, _buttonWidth, _buttonHeight), "Send\nUnreliable Message"))
		{
			GoogleRoom room = GoogleGPGS.Instance().GetCurrentRoom();

			if (room != null)
			{
				string playerId = GoogleGPGS.Instance().GetSelfParticipantId();
				if (playerId != null)
				{
					if (room.participants != null && room.participants.Count > 0)
					{
						for (int i = 0; i < room.participants.Count; i++)
						{
							GoogleParticipant participant = room.participants[i];
							if (participant != null)
							{
								string participantId = participant.participantId;
								// Picks the recipient the same way as the reliable send above.
								if (participantId != null && !participantId.Equals(playerId))
								{
									GoogleGPGS.Instance().SendUnreliableMessage(room.roomId, participantId, new byte[]{1, 2, 3, 4, 5, 6, 7, 8});
									break;
								}
							}
						}
					}
				}
			}
		}

		if (GUI.Button(new Rect(30 + 2 * _buttonWidth, 430, _buttonWidth, _buttonHeight), "Save Data\nto the Cloud"))
		{
			// Saves the test bytes under key 0, the same key the load button below reads back.
			GoogleGPGS.Instance().SaveDataToCloud(0, new byte[]{1, 2, 3, 4, 5, 6, 7, 8}, true);
		}

		if (GUI.Button(new Rect(10, 500, _buttonWidth, _buttonHeight), "Load Data\nfrom the Cloud"))
		{
			GoogleGPGS.Instance().LoadDataFromCloud(0);
		}
  	}

	void Update()
	{
		// Escape quits the application from this screen.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
 	}
}
