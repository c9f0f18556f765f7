/*
 * While start is true, scrolls the material's main texture diagonally, with y moving at half the
 * rate of x.
 */
using UnityEngine;

public class BackgroundControl : MonoBehaviour
{
    public Material mat;
    
    public bool start = true;
    
    Vector2 offset = new Vector2(0, 0);
    float offset_x = 0;
    
    
    // Use this for initialization
    void Start ()
    {
        
    }

    // Update is called once per frame
    void Update ()
    {
        if (start)
        {
            offset.x = offset_x;
            offset.y = offset_x / 2;
            mat.mainTextureOffset = offset;
            // At 0.001 per second, x takes about 1000 seconds to pass 1 and wrap back to 0.
            offset_x += 0.001f * Time.deltaTime;
            if (offset_x > 1)
            {
                offset_x = 0;
            }
        }
    }
}
