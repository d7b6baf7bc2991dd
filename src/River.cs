/*
 * Packs flow offsets into a color's red and green channels, mapping -1..1 to 0..1, and turns
 * offsets into directions in a vertex's normal and tangent frame.
 */
using UnityEngine;

public class River : MonoBehaviour
{
	public static Vector3 ColorToOffsetVector(Color c)
	{
		// Example: r 0.5 and g 1 decode to the offset (0, 0, 1).
		return new Vector3 (c.r*2-1, 0, c.g*2-1);
	}
	
	public static Color OffsetVectorToColor(Vector3 offset, Color baseColor)
	{
		baseColor.r = (offset.x + 1)/2;
		baseColor.g = (offset.z + 1)/2;
		return baseColor;
	}
	
	public static Vector3 OffsetToDirection(Vector3 offset, Vector3 normal, Vector4 tangent)
	{
		normal = Vector3.Normalize(normal);
		Vector3 forward = Vector3.Normalize(tangent);
		// The tangent's w sign flips the side axis so mirrored geometry gets the correct
		// handedness.
		Vector3 tangentDirection = Vector3.Cross(normal, forward).normalized*tangent.w;
		
		return offset.x*tangentDirection + offset.y*normal + offset.z*forward;
	}
}
