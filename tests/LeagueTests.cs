using UnityEngine;
using Xunit;

public class LeagueTests : GameTest {

	[Fact]
	public void LeagueGoesFromTeamSelectionThroughMapAndCountryToTheMatch() {
		OpenMainMenu().PlayLeagueButtonClicked();
		Host.Frame();
		Named("TeamSelectMenu(Clone)").GetComponent<TeamSelectionMenuListener>().nextButtonClicked();
		Host.Frame();
		MapSelectionMenuListener map = Find<MapSelectionMenuListener>();
		map.oneButtonClicked();
		Host.Run(0.1f);
		Assert.Equal(0, LevelSelectionManager.instance.selectedMapNumber);
		CountrySelectionMenuListener countries = Find<CountrySelectionMenuListener>();
		Assert.Equal(2, countries.countryButtonsParent.transform.childCount);
		Assert.Equal("MEX", countries.countryButtonsParent.transform.GetChild(1).GetComponent<UIButton>().normalSprite);

		countries.backButtonClicked();
		Host.Frame();
		Find<MapSelectionMenuListener>().sixButtonClicked();
		Host.Run(0.1f);
		Assert.Equal(13, Find<CountrySelectionMenuListener>().countryButtonsParent.transform.childCount);
		Assert.NotNull(Named("ESP"));

		Click("ESP");
		Assert.Equal("ESP", ControllerScript.team2);
		Assert.Equal("ESP", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal("ESP", Named("Team2Name").GetComponent<UILabel>().text);
	}

	[Fact]
	public void MapBackReturnsToTheMainMenu() {
		OpenMainMenu();
		Open("Menus/MapSelectionMenu").GetComponent<MapSelectionMenuListener>().backButtonClicked();
		Host.Frame();
		Assert.Null(Find<MapSelectionMenuListener>());
		Assert.NotNull(Find<MainMenuListener>());
	}
}
