/*
 * Drives the league flow by calling each menu's button handlers and stepping Host frames: team
 * selection, map, the country list, a country click that loads the match, both halves and the end
 * menu. A second test checks the map menu's back button.
 */
using UnityEngine;
using Xunit;

public class LeagueTests : GameTest {

	[Fact]
	public void LeagueGoesFromTeamSelectionThroughMapAndCountryToTheMatchAndItsEnd() {
		// Time factor 1 makes each half last one real minute, so each Run(61, 0.1f) below outlasts
		// a half.
		ControllerScript.setGamePlayTimeFactor(1);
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

		// Clicking a country makes it team2 and the opponent and loads Football_Match at once; the
		// team name label fills only after the next frame.
		Click("ESP");
		Assert.Equal("ESP", ControllerScript.team2);
		Assert.Equal("ESP", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal("ESP", Named("Team2Name").GetComponent<UILabel>().text);

		Host.Run(61, 0.1f);
		// The first half ends in a replay, which btnSkip cuts short before the half-time summary
		// continues into the second half.
		Click("btnSkip");
		Find<SummaryMenuManager>().continueButtonClicked();
		Host.Run(61, 0.1f);
		SummaryMenuManager summary = Find<SummaryMenuManager>();
		Host.Run(2.5f);
		Assert.Equal("SUMMARY", summary.title.text);
		summary.continueButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<MatchEndMenuManager>());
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
