/*
 * Each LateUpdate resets this object's world rotation to -90 degrees about x, whatever its
 * parent's rotation.
 */
using UnityEngine;

public class Sombra_Script : MonoBehaviour {

	public Vector3 prueba;

	// Use this for initialization
	void Start () {
		
	}
	
	void LateUpdate () {
		transform.rotation=Quaternion.Euler(-90f,0f,0f);
	}

}
