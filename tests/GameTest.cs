using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean scene, clean prefs and the game's statics at their starting
/// values, with the scenes and prefabs registered; no script may throw inside a frame.
/// </summary>
public abstract class GameTest : IDisposable {

	protected GameTest() {
		Host.Reset();
		Scenes.Register();
		ControllerScript.team1 = string.Empty;
		ControllerScript.team2 = string.Empty;
		ControllerScript.isTorunament = false;
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		GameModeManager.tournamentQuitAndResetStaticVariables();
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		AdConstants.adVersion = 0;
		GameConstants.isfirstTime = true;
		GameConstants.isHalfTimeAnimationRunning = false;
		StoreItemsManagerScript.perfectSnatchAvailableCount = 0;
		// The static events start empty, as at a new start of the game.
		foreach (Type type in new Type[] { typeof(GameBillingManager), typeof(IOS_StoreKitManagerScript), typeof(AlertDialogManager) }) {
			foreach (EventInfo e in type.GetEvents()) {
				type.GetField(e.Name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			}
		}
	}

	public void Dispose() {
		Assert.Empty(Host.errors);
	}

	protected static T Find<T>() where T : UnityEngine.Object {
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	protected static void Gone(UnityEngine.Object obj) {
		Assert.True(obj == null, obj + " is still there");
	}

	protected static GameObject Named(string name) {
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform))) {
			if (t.name == name) {
				return t.gameObject;
			}
		}
		return null;
	}

	protected static GameObject Open(string prefab) {
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab));
		Host.Frame();
		return go;
	}

	protected static void Click(string name) {
		Named(name).SendMessage("OnClick");
		Host.Frame();
	}

	protected static MainMenuListener OpenMainMenu() {
		Host.LoadLevel("MainMenuScene");
		Host.Run(0.1f);
		return Find<MainMenuListener>();
	}

	// Into the match scene from the main menu, as the game goes; each half lasts one real minute.
	protected static InGameState_Script StartMatch(string team1, string team2) {
		OpenMainMenu();
		ControllerScript.team1 = team1;
		ControllerScript.team2 = team2;
		ControllerScript.setGamePlayTimeFactor(1);
		ControllerScript.LoadGamePlayScene();
		Host.Run(0.1f);
		return Camera.main.GetComponent<InGameState_Script>();
	}
}
