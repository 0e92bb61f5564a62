using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	
	Transform target;

	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	public bool shouldTrack = false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// This runs in LateUpdate, so the ball has already moved this frame before the camera follows
	/// it.
	/// </summary>
	void LateUpdate () {

		// The ball shadow is looked up every frame. If no object has this tag, reading transform
		// on the null result throws.
		target = GameObject.FindGameObjectWithTag("Shadow_Ball").transform;

		float wantedRotationAngle = target.eulerAngles.y;
		// With height 5 and the ball at y 0.5, the wanted height is 5.5. Each frame closes
		// heightDamping times deltaTime of the gap, for example 2 x 0.02 = 4%.
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3( transform.position.x, currentHeight ,  transform.position.z);
		
		// Always look at the target
		transform.LookAt (target, Vector3.up);
	}
}
