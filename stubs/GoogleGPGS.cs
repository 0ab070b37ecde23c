// Stand-in for the Google Play Game Services plug-in: no sign-in or game server. It keeps the sign-in
// state, the scores, achievements, one room and the cloud slots in memory, and prints one line a call.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GoogleLeaderboardTimeSpan {
	GOOGLE_LEADERBOARD_TIMESPAN_DEFAULT
}

public enum GoogleLeaderboardCollection {
	GOOGLE_LEADERBOARD_COLLECTION_DEFAULT
}

public class GoogleParticipant {
	public string participantId;
}

public class GoogleRoom {
	public string roomId;
	public List<GoogleParticipant> participants = new List<GoogleParticipant>();
}

public class GoogleGPGS {
	static GoogleGPGS instance = new GoogleGPGS();
	bool loggedIn;
	Dictionary<string, long> scores = new Dictionary<string, long>();
	Dictionary<string, int> achievements = new Dictionary<string, int>();
	Dictionary<int, byte[]> cloud = new Dictionary<int, byte[]>();
	GoogleRoom room;
	int rooms;

	public static GoogleGPGS Instance () {
		return instance;
	}

	static void Log (string text) {
		Debug.Log("GoogleGPGS: " + text);
	}

	public void Login () {
		loggedIn = true;
		Log("logged in");
	}

	public void Logout () {
		loggedIn = false;
		Log("logged out");
	}

	public bool IsUserLoggedIn () {
		return loggedIn;
	}

	public void SubmitScore (string leaderboardId, long score) {
		// This overwrites the kept score even when it is lower, whereas a Google Play Games
		// leaderboard keeps the player's best.
		scores[leaderboardId] = score;
		Log("score " + score + " submitted to " + leaderboardId);
	}

	string Kept (string leaderboardId) {
		return scores.ContainsKey(leaderboardId) ? leaderboardId + " = " + scores[leaderboardId] : leaderboardId + " has no score";
	}

	public void LoadLeaderboardMetadata (string leaderboardId) {
		Log("leaderboard metadata: " + leaderboardId + ", " + (scores.ContainsKey(leaderboardId) ? 1 : 0) + " score");
	}

	public void LoadLeaderboardScores (string leaderboardId, GoogleLeaderboardTimeSpan timeSpan, int maxResults, GoogleLeaderboardCollection collection, bool topScores) {
		Log("leaderboard scores: " + Kept(leaderboardId));
	}

	public void LoadCurrentPlayerLeaderboardScore (string leaderboardId, GoogleLeaderboardTimeSpan timeSpan, GoogleLeaderboardCollection collection) {
		Log("player's score: " + Kept(leaderboardId));
	}

	public void ShowLeaderboard (string leaderboardId) {
		Log("showing leaderboard " + Kept(leaderboardId));
	}

	public void ShowAllLeaderboards () {
		List<string> all = new List<string>();
		foreach (string id in scores.Keys) {
			all.Add(Kept(id));
		}
		Log("showing all leaderboards: " + string.Join(", ", all));
	}

	// unlocked is -1, else the steps so far
	public void UnlockAchievement (string achievementId) {
		achievements[achievementId] = -1;
		Log("achievement " + achievementId + " unlocked");
	}

	public void IncrementAchievement (string achievementId, int numSteps) {
		int steps;
		achievements.TryGetValue(achievementId, out steps);
		// Steps only add up here and never unlock the achievement, while a Google Play Games
		// incremental achievement unlocks once its total is reached.
		achievements[achievementId] = steps < 0 ? steps : steps + numSteps;
		Log("achievement " + achievementId + " incremented by " + numSteps);
	}

	string Achievements () {
		List<string> all = new List<string>();
		foreach (KeyValuePair<string, int> a in achievements) {
			all.Add(a.Key + (a.Value < 0 ? " unlocked" : " " + a.Value + " steps"));
		}
		return string.Join(", ", all);
	}

	public void LoadAchievements () {
		Log("achievements: " + Achievements());
	}

	public void ShowAchievements () {
		Log("showing achievements: " + Achievements());
	}

	public void ShowInvitationInbox () {
		Log("invitation inbox: no invitations");
	}

	// a room of the player and the asked-for opponents
	void Open (int opponents) {
		room = new GoogleRoom();
		room.roomId = "room" + ++rooms;
		for (int i = 0; i <= opponents; i++) {
			GoogleParticipant p = new GoogleParticipant();
			p.participantId = i == 0 ? "player" : "opponent" + i;
			room.participants.Add(p);
		}
		Log("room " + room.roomId + " opened with " + opponents + " opponent(s)");
	}

	public void StartQuickGame (int minAutoMatchPlayers, int maxAutoMatchPlayers, int exclusiveBitMask) {
		Open(minAutoMatchPlayers);
	}

	public void InvitePlayersToRoom (int minOpponents, int maxOpponents) {
		Open(minOpponents);
	}

	public GoogleRoom GetCurrentRoom () {
		return room;
	}

	public string GetSelfParticipantId () {
		return room == null ? null : room.participants[0].participantId;
	}

	public void LeaveRoom (string roomId) {
		room = null;
		Log("left room " + roomId);
	}

	static void Message (string kind, string roomId, string receiver, byte[] data) {
		Log(kind + " message in " + roomId + " to " + receiver + ": " + string.Join(",", data));
	}

	public void BroadcastReliableMessage (string roomId, byte[] data) {
		Message("reliable", roomId, "all", data);
	}

	public void SendReliableMessage (string roomId, string participantId, byte[] data) {
		Message("reliable", roomId, participantId, data);
	}

	public void BroadcastUnreliableMessage (string roomId, byte[] data) {
		Message("unreliable", roomId, "all", data);
	}

	public void SendUnreliableMessage (string roomId, string participantId, byte[] data) {
		Message("unreliable", roomId, participantId, data);
	}

	public void SaveDataToCloud (int slot, byte[] data, bool immediate) {
		cloud[slot] = data;
		Log("saved to cloud slot " + slot + ": " + string.Join(",", data));
	}

	public void LoadDataFromCloud (int slot) {
		Log("loaded from cloud slot " + slot + ": " + (cloud.ContainsKey(slot) ? string.Join(",", cloud[slot]) : "nothing"));
	}
}
