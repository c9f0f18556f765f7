using UnityEngine;

/// <summary>
/// Sets the width of this object's panel clip range from the UI camera's pixel size, scaled into
/// UIRoot units when needed.
/// </summary>
public class AdjustClipping : MonoBehaviour
{
	public UIRoot mRoot;
    public Camera uiCamera;
	UIPanel mPanel;
	Rect mRect;

	public Vector2 relativeSize = Vector2.one;

    void Awake()
    {
        mPanel = GetComponent<UIPanel>();
        mRect = new Rect(); 
    }

    // Set up initial uiCamera
    void Start()
    {
        if(uiCamera == null)
        {
        uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }
        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        // Clipping is computed once, after the camera and UIRoot have been looked up.
        SetClipping();
    }

	// Use to set clipping depending on uiCamera pixel size
	void SetClipping()
	{
        // Get size of camera render window and game view window
		mRect = uiCamera.pixelRect;
		float width = mRect.width; 
		float windowHeight = mRect.height; 

        // NGUI value, normally = 1f
		float pixelAdjustment = (mRoot != null) ? mRoot.pixelSizeAdjustment : 1f;
        if (pixelAdjustment != 1f && windowHeight > 1f)
        {
            // pixelAdjustment differs from 1 only when mRoot was found, and the height check
            // avoids dividing by zero. E.g. activeHeight 720 over a 1440 px window gives 0.5, so
            // 2560 px becomes 1280.
            float adjustment = mRoot.activeHeight / windowHeight;
            width *= adjustment;
            windowHeight *= adjustment;
        }
        
        // Set relative width
        Vector4 clipRange = mPanel.clipRange;
        // Only the clip width changes; the clip height is kept as it is.
        clipRange.z = relativeSize.x * width; 
        mPanel.clipRange = clipRange; 
	}
}
