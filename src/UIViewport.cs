/*
 * Every LateUpdate, fits this camera's viewport rect to the screen area between two transforms as
 * seen by the source camera, and scales its orthographic size by that rect's height.
 */
using UnityEngine;

/// <summary>
/// Attach to a camera and UIViewport will automatically adjust the camera to
/// encompass the specified transforms.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 min = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 max = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Normalised to 0..1: corners at (200,600) and (600,200) on an 800x800 screen give the
            // rect (0.25, 0.25, 0.5, 0.5), since bottomRight supplies the lower y.
            Rect rect = new Rect(
                min.x / Screen.width,
                max.y / Screen.height,
                (max.x - min.x) / Screen.width,
                (min.y - max.y) / Screen.height);

            float size = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
