using UnityEngine;

/// <summary>
/// Only carries nameTeam from the inspector; Start and Update do nothing.
/// </summary>
public class ShieldMenu : MonoBehaviour {

	public string nameTeam; 

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
