// Stand-in for the Android native plugin: Google Play Games (a sign-in service), Google Play
// billing (a billing service), and the device's Google+ button, dialogs and notifications. None is
// rebuilt: a sign-in always succeeds, billing answers unpaid unless a test's own call pays, and what
// would show is printed and kept in Host.shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDispatcher : MonoBehaviour {
	Dictionary<string, Action> listeners = new Dictionary<string, Action>();

	public void addEventListener(string eventName, Action handler) {
		Action all;
		listeners.TryGetValue(eventName, out all);
		listeners[eventName] = all + handler;
	}

	protected void dispatch(string eventName) {
		Action all;
		if (listeners.TryGetValue(eventName, out all)) {
			all();
		}
	}
}

// One object a service, kept across scenes.
public class Singletone<T> : EventDispatcher where T : MonoBehaviour {
	static T mInstance;

	public static T instance {
		get {
			if (!mInstance) {
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				mInstance = go.AddComponent<T>();
			}
			return mInstance;
		}
	}
}

public enum GPConnectionState {
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}

public class GooglePlayConnection : Singletone<GooglePlayConnection> {
	GPConnectionState mState = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState state {
		get { return instance.mState; }
	}

	public static bool CheckState() {
		return state == GPConnectionState.STATE_CONNECTED;
	}

	/// <summary>
	/// The state passes from connecting to connected, and player_connected is dispatched, all
	/// within this one call, so a caller never reads STATE_CONNECTING. On a device, the sign-in
	/// answers later, once the sign-in flow ends.
	/// </summary>
	public void connect() {
		mState = GPConnectionState.STATE_CONNECTING;
		Host.Show("Google Play sign-in");
		mState = GPConnectionState.STATE_CONNECTED;
		dispatch("player_connected");
	}
}

public class GPLeaderBoard {
	public List<int> scores = new List<int>();
}

public class GooglePlayManager : Singletone<GooglePlayManager> {
	Dictionary<string, GPLeaderBoard> leaderBoards = new Dictionary<string, GPLeaderBoard>();

	public void submitScore(string leaderBoardName, int score) {
		submitScoreById(leaderBoardName, score);
	}

	// Kept only while signed in.
	public void submitScoreById(string leaderBoardId, int score) {
		if (!GooglePlayConnection.CheckState()) {
			Host.Show("Score " + score + " refused: not signed in");
			return;
		}
		GetLeaderBoard(leaderBoardId).scores.Add(score);
		dispatch("score_request_received");
	}

	public GPLeaderBoard GetLeaderBoard(string leaderBoardId) {
		if (!leaderBoards.ContainsKey(leaderBoardId)) {
			leaderBoards[leaderBoardId] = new GPLeaderBoard();
		}
		return leaderBoards[leaderBoardId];
	}

	public void showLeaderBoard(string leaderBoardName) {
		Host.Show("Leaderboard " + leaderBoardName);
	}

	public void showLeaderBoardById(string leaderBoardId) {
		Host.Show("Leaderboard " + leaderBoardId);
	}

	public void showAchivmentsUI() {
		Host.Show("Achievements");
	}
}

public class AndroidInAppPurchaseManager : Singletone<AndroidInAppPurchaseManager> {
	public static event Action<string> ActionProductPurchased;

	List<string> paid = new List<string>();
	List<string> owned = new List<string>();

	public bool IsConnected { get; private set; }

	/// <summary>
	/// The key is ignored and the store counts as connected at once. Real Google Play billing
	/// connects to its service asynchronously.
	/// </summary>
	public void loadStore(string base64EncodedPublicKey) {
		IsConnected = true;
	}

	// The answer comes on a later frame; unpaid, nothing is bought.
	public void purchase(string SKU) {
		if (!IsConnected || !paid.Contains(SKU)) {
			Host.Show("Billing: " + SKU + " not paid");
			return;
		}
		owned.Add(SKU);
		Host.Post(() => {
			if (ActionProductPurchased != null) {
				ActionProductPurchased(SKU);
			}
		});
	}

	public bool IsProductPurchased(string SKU) {
		return owned.Contains(SKU);
	}

	// Only a test's own call pays.
	public void pay(string SKU) {
		paid.Add(SKU);
	}
}

public static class AndroidNative {
	public static void CreateGooglePlusButton(string url) {
		Host.Show("Google+ button created " + url);
	}

	public static void ShowGooglePlusButton() {
		Host.Show("Google+ button shown");
	}

	public static void HidGooglePlusButton() {
		Host.Show("Google+ button hidden");
	}

	public static void SaveEmailInParse(string packageName) {
		Host.Show("Email saved in Parse for " + packageName);
	}
}

public static class AndroidDialog {
	public static void Create(string title, string message, string yes, string no) {
		Host.Show("Dialog " + title + ": " + message + " [" + yes + "] [" + no + "]");
	}
}

public static class AndroidRateUsPopUp {
	public static void Create(string title, string message, string rate, string remind, string declined, string url) {
		Host.Show("Rate us popup " + title + ": " + message + " [" + rate + "] [" + remind + "] [" + declined + "] " + url);
	}
}

public static class AndroidNotificationManager {
	public static void ScheduleLocalNotification(string title, string message, int seconds) {
		Host.Show("Notification in " + seconds + " s " + title + ": " + message);
	}
}
