using UnityEngine;

/// <summary>
/// Holds a clipart reference; Start and Update do nothing.
/// </summary>
public class LoadingMenuManager : MonoBehaviour {
	public GameObject clipart;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
