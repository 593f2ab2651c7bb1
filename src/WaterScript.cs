/*
 * Moves the object around a loop of three named scene points, turning smoothly toward the current
 * target while stepping toward it; the pA/pB/pC flags pick the target and arrival near one point
 * advances a to b to c to a.
 */
using UnityEngine;

public class WaterScript : MonoBehaviour {
    public GameObject pointa;
    public GameObject pointb;
    public GameObject pointc;
	public bool pA = true;
    public bool pB = false;
	public bool pC = false;
	/// <summary>
	/// Speed is in world units per second because the step is scaled by Time.deltaTime, so 40 at a
	/// 0.02 s frame moves 0.8 units.
	/// </summary>
	public int speed = 40;

	// Use this for initialization
	void Start () {
		 
		// Start resets pA so the loop begins at point a whatever the Inspector set.
		pA = true;
		// Lookup by name replaces the Inspector values, so the scene must contain all three
		// objects.
		pointa = GameObject.Find ("flyingpoint1");
		pointb = GameObject.Find ("flyingpoint2");
		pointc = GameObject.Find ("flyingpoint3");
	}
	
	// Update is called once per frame
	void Update () {
		if (pA == true) 
		{


			Vector3 newDir = (pointa.transform.position - transform.position);
			Quaternion rotation = Quaternion.LookRotation(newDir, Vector3.up);
			// A factor of deltaTime*2 eases the heading by a fraction of the remaining angle each
			// frame instead of snapping.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2);
			// Move our position a step closer to the target.
			transform.position= Vector3.MoveTowards(transform.position, pointa.transform.position, Time.deltaTime*speed);

		} else if (pB == true) {
		
			Vector3 newDir = (pointb.transform.position - transform.position);
			Quaternion rotation = Quaternion.LookRotation(newDir, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2);
			// Move our position a step closer to the target.
			transform.position= Vector3.MoveTowards(transform.position, pointb.transform.position, Time.deltaTime*speed);

		} else if (pC == true) 
        {

			Vector3 newDir = (pointc.transform.position - transform.position);
			Quaternion rotation = Quaternion.LookRotation(newDir, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2);
			// Move our position a step closer to the target.
			transform.position= Vector3.MoveTowards(transform.position, pointc.transform.position, Time.deltaTime*speed);
		}

		// Arrival is a 6-unit square in x and z around the point, ignoring height; checks run
		// after movement and point c's is last, so it wins where squares overlap.
		if (this.transform.position.x <= pointa.transform.position.x + 3 && this.transform.position.x >= pointa.transform.position.x - 3)
        {
			if (this.transform.position.z <= pointa.transform.position.z + 3 && this.transform.position.z >= pointa.transform.position.z - 3) 
			{
				pB = true;
				pA = false;
				pC = false;
			}
		}

		if (this.transform.position.x <= pointb.transform.position.x + 3 && this.transform.position.x >= pointb.transform.position.x - 3) 
        {
			if (this.transform.position.z <= pointb.transform.position.z + 3 && this.transform.position.z >= pointb.transform.position.z - 3) 
			{
				pB = false;
				pA = false;
				pC = true;
			}
		}


		if (this.transform.position.x <= pointc.transform.position.x + 3 && this.transform.position.x >= pointc.transform.position.x - 3) 
        {
			if (this.transform.position.z <= pointc.transform.position.z + 3 && this.transform.position.z >= pointc.transform.position.z - 3) 
			{
				pB = false;
				pA = true;
				pC = false;
			}
		}
	}
}
