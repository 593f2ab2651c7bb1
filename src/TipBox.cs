using UnityEngine;

public class TipBox : MonoBehaviour {
	void OnEnable () 
	{
		// Hides the box five seconds after the latest enable.
		this.CancelInvoke ("hide");
		this.Invoke ("hide",5);
	}
	void hide()
	{
		this.gameObject.SetActive (false);
	}
}
