using UnityEngine;

/// <summary>
/// The ball, as far as the HUD and the touch buttons use it.
/// </summary>
public class Sphere : MonoBehaviour {

	// The player holding the ball, if any.
	public GameObject owner;

	public bool pressiPhonePassButton = false;
	public bool pressiPhoneShootButton = false;
	public bool pressiPhoneShootButtonEnded = false;
}
