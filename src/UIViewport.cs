using UnityEngine;

/// <summary>
/// Simple script that will keep the camera's viewport in line with the specified transforms.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

    // Cached camera reference
    private Camera mCam;

    // Use this for initialization
    void Start ()
    {
        mCam = camera;

		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
    }

    void LateUpdate ()
    {
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen fractions; y comes from bottom-right since screen y grows upward. E.g. tl
			// (100,500), br (300,200) on 800x600 gives (0.125, 0.333, 0.25, 0.5).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			// fullSize is the orthographic size at full height, scaled by the height fraction.
			float size = fullSize * rect.height;

			// Assign only on change so the camera isn't written every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
    }
}
