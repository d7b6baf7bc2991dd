/*
 * Sets the scene fog density once at Start: 0.025 under the High quality preset and 0.05
 * otherwise.
 */
using UnityEngine;

public class FogSettings : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
		switch (Quality.setting){
		case Quality.Preset.High:
			RenderSettings.fogDensity = 0.025f;
			break;
		
		default:
			RenderSettings.fogDensity = 0.05f;
			break;
		}
	}
}
