/*
 * Spins the object about its own z axis and orbits it about rotateCenter, both scaled by frame
 * time. Start negates the spin when isClockwise is false, and with isReturn the orbit reverses
 * every returnTimer seconds.
 */
using UnityEngine;

/// <summary>
/// 周围星星旋转脚本
/// </summary>
public class StarRotate : MonoBehaviour
{
    [Header("转速")]
    public float rotateSpeed;
    [Header("旋转中心")]
    public Transform rotateCenter;
    [Header("公转速度")]
    public float revolutionSpeed;
    [Header("是否反转")]
    public bool isReturn;
    private float curTimer;

    [Header("是否顺时针")]
    public bool isClockwise = true;
    [Header("反转循环时间")]
    public float returnTimer = 5;
    void Start ()
    {
        if (!isClockwise)
        {
            rotateSpeed = -rotateSpeed;
        }
    }
	
	void Update () {
        this.transform.Rotate(Vector3.forward,rotateSpeed*Time.deltaTime);
        this.transform.RotateAround(rotateCenter.position,Vector3.forward,revolutionSpeed*Time.deltaTime);
	    if (isReturn)
	    {
	        if (curTimer >= returnTimer)
	        {
	            // Subtracting rather than zeroing carries leftover time into the next period.
	            curTimer -= returnTimer;
	            revolutionSpeed = -revolutionSpeed;
	        }
	        curTimer += Time.deltaTime;
	    }
	}

    
}
