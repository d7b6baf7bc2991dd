/*
 * Stores an ambient light color, opaque black by default, as an asset.
 */
using UnityEngine;
using System;

[Serializable]
public class RenderAttributes : ScriptableObject {
    [SerializeField]
    public Color ambientLight = new Color(0,0,0,1);
	
}
