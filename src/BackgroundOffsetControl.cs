/*
 * Scrolls the UITexture's material offset diagonally at 0.05 units per second on both axes.
 */
using UnityEngine;

public class BackgroundOffsetControl : MonoBehaviour
{

    UITexture texture;
    
    
    Vector2 offset = new Vector2(0, 0);
    float offset_x = 0;
    float offset_y = 0;
    
    /// <summary>
    /// Nothing shown here sets this to false, so the scroll runs every frame.
    /// </summary>
    bool active = true;
    
    // Use this for initialization
    void Start ()
    {
        texture = gameObject.GetComponent<UITexture>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (active)
        {
            offset_x += 0.05f * Time.deltaTime;
            offset_y += 0.05f * Time.deltaTime;
            offset.x = offset_x;
            offset.y = offset_y;
            texture.material.mainTextureOffset = offset;
        }
    }
}
