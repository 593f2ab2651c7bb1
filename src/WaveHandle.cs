using UnityEngine;

public class WaveHandle : MonoBehaviour {
    public GameObject[] ducks;//鸭子数组
    int index;//索引
	// Use this for initialization
	void Start () {
        index = 0;
        int count = ducks.Length >= 6 ? 6 : ducks.Length;//如果鸭子总数大于6就只从前面取6个出来显示
        while (index < count)//最开始启用6个鸭子
        {
            ducks[index].SetActive(true);
            index++;
        }
	}
    /// <summary>
    /// 激活鸭子
    /// </summary>
    public void spawnduck()
    {
        // Calls after every duck is active do nothing. The index carries on from where Start
        // stopped.
        if (index < ducks.Length)
        {
            ducks[index].SetActive(true);
            index++;
        }
    }
}
