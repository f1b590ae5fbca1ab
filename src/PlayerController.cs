/*
 * Each physics step, turns this object to match the camera's local yaw while keeping its own pitch
 * and roll.
 */
using UnityEngine;
using CnControls;

public class PlayerController : MonoBehaviour {
	
	public bool first;
	public GameObject Camera_;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
	
		gameObject.transform.localEulerAngles = new Vector3 (gameObject.transform.localEulerAngles.x,Camera_.transform.localEulerAngles.y,gameObject.transform.localEulerAngles.z);
	}

}
