// Stand-in for the Google Analytics plugin: prints the screen names it is given and keeps them in
// Host.shown.
using UnityEngine;

public class GoogleAnalytics {
	static GoogleAnalytics mInstance;

	public static GoogleAnalytics instance {
		get { return mInstance ?? (mInstance = new GoogleAnalytics()); }
	}

	public void LogScreen(string title) {
		Host.Show("Analytics " + title);
	}
}
