/*
 * Moves this object up and down between its starting local y and DstY, flipping direction whenever
 * it passes the higher or lower of the two. Speed is applied per frame, not scaled by deltaTime.
 */
using UnityEngine;

public class SpriteMove : MonoBehaviour {
    private float SrcY;
    public float DstY;
    public float Speed;
    private bool IsUp = true;//刚开始向上运动
	// Use this for initialization
	void Start () {
	}
    void Awake()
    {
        SrcY = this.gameObject.transform.localPosition.y;
        // Starting above DstY means DstY is the lower bound, so the first move must be downward.
        // For example, SrcY 5 and DstY 2 start moving down.
        if (SrcY > DstY)
            IsUp = false;
    }
	// Update is called once per frame
	void Update () {
        if (IsUp)
        {
            transform.Translate(Vector3.up * Speed);
            if (this.gameObject.transform.localPosition.y > Mathf.Max(DstY, SrcY))
                IsUp = false;
        }
        else
        {
            transform.Translate(Vector3.down * Speed);
            if (this.gameObject.transform.localPosition.y < Mathf.Min(DstY, SrcY))
                IsUp = true;
        }
	}
}
