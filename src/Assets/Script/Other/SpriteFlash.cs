using UnityEngine;

public class SpriteFlash : MonoBehaviour {
    public float FlashTime;
    public GameObject obj;
    private float TotalTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        TotalTime += Time.deltaTime;
        if (obj == null)
            return;
        if (TotalTime>FlashTime)
        {
            obj.SetActive(!obj.activeSelf);
            TotalTime = 0.0f;
        }
	}
}
