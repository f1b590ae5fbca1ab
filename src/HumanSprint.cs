/*
 * Drives sprinting from the forward input axis: while _SprintFunction has enabled it and stamina
 * remains, pushing forward sets walk speed to 2.0 and drains 3 per frame; otherwise speed drops to
 * 0.8, and stamina refills 30 at a time two seconds apart.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using CnControls;

public class HumanSprint : MonoBehaviour {
	private float vertical;
	public Slider _HumanStamina;
	private bool _Enable;
	public PlayerControl _HumanCtrl;
	private bool Refil=true;

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {      
		
		vertical = CnInputManager.GetAxis("Vertical"); 
		if (vertical>0.25f) {
			Debug.Log ("sprintt b");
			if (_Enable && _HumanStamina.value>_HumanStamina.minValue) 
			  {  Debug.Log ("sprintt");
				 _HumanCtrl.walkSpeed=2.0f;
			     _HumanStamina.value=_HumanStamina.value-3;
			  }
		}
		if (!_Enable || _HumanStamina.value<=_HumanStamina.minValue)
		{
			_HumanCtrl.walkSpeed=0.8f;
		}

		// Refil blocks a new coroutine until the pending one finishes, so at most one refill waits
		// at a time.
		if (_HumanStamina.value<=_HumanStamina.maxValue && (_HumanStamina.value!=_HumanStamina.maxValue) && Refil )
		{
			StartCoroutine (CallAfterDelay(2f)); Refil=false;
		}
	}
	
	public void _SprintFunction(bool Val)
	{ _Enable=Val;  
		Debug.Log ("_Enable");
	}

	IEnumerator CallAfterDelay(float delay)
	{
		yield return new WaitForSeconds(delay); 
		_HumanStamina.value=_HumanStamina.value+30;
		Refil=true;	
	}
}
