/*
 * Moves the global fog distances closer by this camera's near clip plane while it renders, then
 * restores the values captured at start.
 */
using UnityEngine;

public class PerCameraFogSettings : MonoBehaviour
{
    private float defaultFogStart;
    private float defaultFogEnd;

    private Camera _cam;
    private Camera cam
    {
        get
        {
            if (_cam == null)
            {
                _cam = GetComponent<Camera>();
            }
            return _cam;
        }
    }

	void Start()
	{
	    defaultFogStart = RenderSettings.fogStartDistance;
        defaultFogEnd = RenderSettings.fogEndDistance;
	}
	
	void OnPreRender()
	{
        // For example, a fog start of 10 with a near plane of 0.3 becomes 9.7 for this camera
        // only.
        RenderSettings.fogStartDistance = defaultFogStart - cam.nearClipPlane;
        RenderSettings.fogEndDistance = defaultFogEnd - cam.nearClipPlane;
    }

    void OnPostRender()
    {
        // Restoring the values keeps other cameras rendering with the unshifted distances.
        RenderSettings.fogStartDistance = defaultFogStart;
        RenderSettings.fogEndDistance = defaultFogEnd;
    }
}
