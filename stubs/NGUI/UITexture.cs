// Stand-in for the NGUI widget library, which no registry serves: a widget that shows a texture.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
}
