using UnityEngine;

public class MapSelectionMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void oneButtonClicked()
	{
		openTeamSelectionMenuForContinent(0);
	}

	public void twoButtonClicked()
	{
		openTeamSelectionMenuForContinent(1);
	}

	
	public void threeButtonClicked()
	{
		openTeamSelectionMenuForContinent(2);
		
	}

	public void fourButtonClicked()
	{
		openTeamSelectionMenuForContinent(3);
		
	}

	public void fiveButtonClicked()
	{
		openTeamSelectionMenuForContinent(4);
		
	}

	public void sixButtonClicked()
	{
		openTeamSelectionMenuForContinent(5);
		
	}

	public void backButtonClicked()
	{
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);
		
	}
	
	/// <summary>
	/// Each continent button stores its continent index (0 to 5) as the selected map before the country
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
