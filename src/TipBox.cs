using UnityEngine;

public class TipBox : MonoBehaviour {
	void OnEnable () 
	{
		// Hides the box five seconds after each enable.
		this.Invoke ("hide",5);
	}
	void hide()
	{
		this.gameObject.SetActive (false);
	}
}
