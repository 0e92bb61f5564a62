/*
 * Checks in-app purchases: AndroidInAppPurchaseManager.instance.pay marks a product as paid, and a
 * purchase is granted only for paid products, when the shop dialog confirms or a restore runs.
 * Grants are read back through StoreItemsManagerScript and the ad flags, and the shop dialogs must
 * pause the match and resume it once the purchase goes through.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest {

	[Fact]
	public void ShopDialogPausesAndGrantsOnlyWhatIsPaid() {
		StartMatch("BRA", "ESP");
		HudButtonListener hud = Find<HudButtonListener>();
		// The golden shoe button opens the shop dialog while the shoe is not owned; the dialog
		// pauses time only after somewhere between 0.5 s and 0.7 s.
		hud.goldenShoeButtonPressed();
		Host.Frame();
		GameObject dialog = Named("GoldenShoeDialog(Clone)");
		ShopDialogListener shop = Find<ShopDialogListener>();
		Host.Run(0.5f);
		Assert.Equal(1, Time.timeScale);
		Host.Run(0.2f);
		Assert.Equal(0, Time.timeScale);

		// Confirming without payment logs not paid, grants nothing and leaves the dialog open.
		shop.confirmPurchaseButtonClicked();
		Host.Run(0.1f);
		Assert.False(StoreItemsManagerScript.isGoldenShoeUnlocked());
		Assert.Contains("Billing: " + GameConstants.INAPPKEY_GOLDEN_SHOES + " not paid", Host.shown);
		Assert.True(dialog != null);

		// After pay, confirming grants the shoe; two frames pass before the grant, the dialog's
		// removal and the restored time scale are checked.
		AndroidInAppPurchaseManager.instance.pay(GameConstants.INAPPKEY_GOLDEN_SHOES);
		shop.confirmPurchaseButtonClicked();
		Host.Frame();
		Host.Frame();
		Assert.True(StoreItemsManagerScript.isGoldenShoeUnlocked());
		Gone(dialog);
		Assert.Equal(1, Time.timeScale);

		// Once bought, the golden shoe toggles and sprints at will.
		hud.goldenShoeButtonPressed();
		Assert.True(ControllerScript.playerGoldenShoeEnabled);
		Assert.Equal("goldenShoePressed", hud.goldenShoeButton.spriteName);
		// While the shoe is on, the sprint button takes the golden sprite, and sprint holds only
		// from press to release.
		Assert.Equal("goldenButton", hud.sprintButton.spriteName);
		hud.sprintButtonPressed();
		Assert.True(ControllerScript.sprintEnabled);
		hud.sprintButtonReleased();
		Assert.False(ControllerScript.sprintEnabled);
		hud.goldenShoeButtonPressed();
		Assert.False(ControllerScript.playerGoldenShoeEnabled);
		Assert.Equal("goldenShoeNormal", hud.goldenShoeButton.spriteName);
	}

	[Fact]
	public void UnlockAllGrantsEveryItemAndUnlimitedSnatches() {
		StartMatch("BRA", "ESP");
		Open("SubMenus/UnlockAllItmesDialog");
		// Unlock all grants snatch, shoe and ad removal and closes its dialog; with snatch owned,
		// the snatch button forces a snatch instead of opening the snatch shop dialog.
		AndroidInAppPurchaseManager.instance.pay(GameConstants.INAPPKEY_UNLOCK_ALL);
		Find<ShopDialogListener>().confirmPurchaseButtonClicked();
		Host.Frame();
		Host.Frame();
		Assert.True(StoreItemsManagerScript.isPerfectSnatchUnlocked());
		Assert.True(StoreItemsManagerScript.isGoldenShoeUnlocked());
		Assert.False(StoreItemsManagerScript.shouldDisplayAds());
		Assert.Null(Find<ShopDialogListener>());

		HudButtonListener hud = Find<HudButtonListener>();
		hud.snatchButtonClicked();
		Host.Frame();
		Assert.True(ControllerScript.playerForceSnatchEnabled);
		Assert.Null(Named("PerfectSnatchDialog(Clone)"));
	}

	[Fact]
	public void AndroidRestoreGrantsWhatTheBillingServiceSaysIsOwned() {
		OpenMainMenu().SettingsButtonClicked();
		Host.Frame();
		// A restore with nothing owned grants nothing.
		Click("RestorePurchases");
		Assert.False(StoreItemsManagerScript.isPerfectSnatchUnlocked());

		// Bought on an earlier install: owned, but not granted here.
		AndroidInAppPurchaseManager.instance.pay(GameConstants.INAPPKEY_PERFECT_SNATCH);
		// Purchase after pay leaves the item locked through a frame; only the restore grants it,
		// and only that item.
		GameBillingManager.purchase(GameConstants.INAPPKEY_PERFECT_SNATCH);
		Host.Frame();
		Assert.False(StoreItemsManagerScript.isPerfectSnatchUnlocked());
		Click("RestorePurchases");
		Assert.True(StoreItemsManagerScript.isPerfectSnatchUnlocked());
		Assert.False(StoreItemsManagerScript.isGoldenShoeUnlocked());
	}

	[Fact]
	public void IosRestoreGrantsWhatTheRestoreEventNames() {
		// RestoreSuccessfull carries a comma-separated product list and grants each listed item
		// while a RestorePurchaseManager exists.
		GameObject storeKit = new GameObject("StoreKit");
		storeKit.AddComponent<IOS_StoreKitManagerScript>();
		RestorePurchaseManager restore = Scenes.Child<RestorePurchaseManager>(null, "RestoreButton");
		restore.RestorePurchaseButtonClicked();
		Host.Frame();
		Assert.False(StoreItemsManagerScript.isGoldenShoeUnlocked());

		storeKit.SendMessage("RestoreSuccessfull", GameConstants.INAPPKEY_GOLDEN_SHOES + "," + GameConstants.INAPPKEY_REMOVEADS);
		Assert.True(StoreItemsManagerScript.isGoldenShoeUnlocked());
		Assert.False(StoreItemsManagerScript.shouldDisplayAds());
		Assert.False(StoreItemsManagerScript.isPerfectSnatchUnlocked());

		// Once the restore manager is destroyed, the same message grants nothing.
		Object.Destroy(restore.gameObject);
		Host.Frame();
		storeKit.SendMessage("RestoreSuccessfull", GameConstants.INAPPKEY_UNLOCK_ALL);
		Assert.False(StoreItemsManagerScript.isPerfectSnatchUnlocked());
	}

	[Fact]
	public void AdsOffIsOneStoredKey() {
		// The ad flag is shared: turning ads off through StoreItemsManagerScript is seen by
		// AdConstants and GameConstants, and after ADS_KEY is deleted, disabling through either
		// class is seen by the others.
		Assert.True(AdConstants.shoudDisplayAds());
		StoreItemsManagerScript.turnOffAds();
		Assert.False(AdConstants.shoudDisplayAds());
		Assert.False(GameConstants.shoudDisplayAds());
		PlayerPrefs.DeleteKey("ADS_KEY");
		GameConstants.disableAds();
		Assert.False(StoreItemsManagerScript.shouldDisplayAds());
		PlayerPrefs.DeleteKey("ADS_KEY");
		AdConstants.disableAds();
		Assert.False(GameConstants.shoudDisplayAds());
	}
}
