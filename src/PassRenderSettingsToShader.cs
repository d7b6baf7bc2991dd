/*
 * Copies the scene's fog color and fog start and end distances into global shader properties every
 * frame, in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PassRenderSettingsToShader : MonoBehaviour
{
	void Update()
	{
	    Shader.SetGlobalColor( "_FogCol", RenderSettings.fogColor );
        Shader.SetGlobalFloat( "_FogNear", RenderSettings.fogStartDistance );
        Shader.SetGlobalFloat( "_FogFar", RenderSettings.fogEndDistance );
	}
}
