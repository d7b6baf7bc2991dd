/*
 * Scrolls the main texture of this object's material every frame, adding smoothed frame time
 * multiplied by the X and Y speeds to a running offset.
 */
using UnityEngine;

public class ScrollTexture : MonoBehaviour {
	public float scrollSpeedX;
	public float scrollSpeedY;

	float startOffsetX;
	float startOffsetY;
	float offsetX;
	float offsetY;

	void Update () {
		offsetX += Time.smoothDeltaTime * scrollSpeedX;
		offsetY += Time.smoothDeltaTime * scrollSpeedY;

		renderer.material.SetTextureOffset ("_MainTex", new Vector2(startOffsetX+offsetX,startOffsetY+offsetY));		
	}

}
