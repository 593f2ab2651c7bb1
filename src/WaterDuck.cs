/*
 * Handles a bullet hit: crows drop under gravity, other objects stop their WaterScript movement,
 * then the death animation plays before gameover and removal.
 */
using UnityEngine;

public class WaterDuck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision) 
	{
		if (collision.collider.tag == "Bullet")
		{
			if (this.gameObject.tag == "Crow") 
			{
				this.GetComponent<Rigidbody>().useGravity = true;
				this.Invoke ("gethit", 0);
			}
			else 
			{
                this.GetComponent<WaterScript>().enabled = false;
                this.Invoke("gethit",0);
			}
		}
	}

	public void gethit()
	{
		this.GetComponent<Animation>().Play ("inAirDeath", PlayMode.StopAll);
		// Two seconds gives the death animation time to play before removal.
		this.Invoke ("death", 2);
	}

	public void death()
	{
		GameUI.instance.gameover ();
		Destroy (this.gameObject);
	}
}
