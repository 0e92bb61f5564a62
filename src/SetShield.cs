using UnityEngine;

public class SetShield : MonoBehaviour {

	public string localOrVisiting; 

	// Use this for initialization
	void Start () {

		// The inspector string is a PlayerPrefs key; its value picks Textures/Shield_<name>.
		string teamName = PlayerPrefs.GetString (localOrVisiting);
		
		Sprite sprite = Resources.Load<Sprite> ("Textures/Shield_" + teamName);
		
		SpriteRenderer spriteRenderer = (SpriteRenderer)this.renderer;
		spriteRenderer.sprite = sprite;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
