using UnityEngine;

public class MapSelectionMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void oneButtonClicked()
	{
		openTeamSelectionMenuForContinent(1);
	}

	public void twoButtonClicked()
	{
		openTeamSelectionMenuForContinent(2);
	}

	
	public void threeButtonClicked()
	{
		openTeamSelectionMenuForContinent(3);
		
	}

	public void fourButtonClicked()
	{
		openTeamSelectionMenuForContinent(4);
		
	}

	public void fiveButtonClicked()
	{
		openTeamSelectionMenuForContinent(5);
		
	}

	public void sixButtonClicked()
	{
		openTeamSelectionMenuForContinent(6);
		
	}

	public void backButtonClicked()
	{
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);
		
	}
	
	/// <summary>
	/// Each continent button stores its number (1 to 6) as the selected map before the country
	/// selection menu takes over.
	/// </summary>
	private void openTeamSelectionMenuForContinent(int continentNumber)
	{
		Instantiate(Resources.Load("Menus/CountrySelectionMenu"));
		LevelSelectionManager.instance.selectedMapNumber = continentNumber;
		// Destroying the whole root removes this menu, so only the newly loaded menu stays on
		// screen.
		Destroy(this.transform.root.gameObject);
	}




}
