using System;
using UnityEngine;

/// <summary>
/// Shares the game's message through Twitter's web intent, which needs no sign-in.
/// </summary>
public class TwitterSharing : MonoBehaviour {

	public void ShareStatus() {
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(ControllerScript.getSocialSharingMessage()));
	}
}
