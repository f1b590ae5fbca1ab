using UnityEngine;
using CnControls;

public class PlayerControl : MonoBehaviour {
	// Set by HumanSprint: 2.0 while sprinting, 0.8 otherwise.
	public float walkSpeed;

	void Update () {
		transform.position += transform.forward * (CnInputManager.GetAxis("Vertical") * walkSpeed * Time.deltaTime);
	}
}
