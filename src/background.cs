/*
 * Scrolls the mesh material's texture offset on both axes each frame, by speed times frame time.
 * An axis that passes its max jumps back to its min, so with the defaults each axis cycles between
 * 1 and just past 2.
 */
using UnityEngine;

public class background : MonoBehaviour
{
    private MeshRenderer MeshR;

    public float HorSpeed = 1;
    public float VerSpeed = 1;

    public float HorMin = 1;
    public float HorMax = 2;

    public float VerMin = 1;
    public float VerMax = 2;

    private void Awake()
    {
        MeshR = GetComponent<MeshRenderer>();
    }
    void LateUpdate()
    {
        Vector2 offset = new Vector2(MeshR.material.mainTextureOffset.x > HorMax ? HorMin : MeshR.material.mainTextureOffset.x + Time.deltaTime * HorSpeed,
                                     MeshR.material.mainTextureOffset.y > VerMax ? VerMin : MeshR.material.mainTextureOffset.y + Time.deltaTime * VerSpeed);
        MeshR.material.mainTextureOffset = offset;
    }

  
    
}
