using UnityEngine;

public class Test : MonoBehaviour {
    public Transform target;//目标物体
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        Vector3 dir = target.position - this.transform.position;//差值向量。
        Quaternion lookDir = Quaternion.LookRotation(dir, Vector3.forward);//通过向量，返回一个四元组
        // After ten seconds, Time.time * 0.1 reaches 1 and the rotation snaps straight onto the
        // target.
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, lookDir, Time.time * 0.1f);//这个是为了从当前方向动态转到目标
    }
}
