/*
 * Sets the global shader float _FloorHeight to zero on each frame while RanOnce is false.
 */
using UnityEngine;
public class FloorHeightReset : MonoBehaviour
{
    private void Update()
    {
        if(!RanOnce)
        Shader.SetGlobalFloat("_FloorHeight", 0);
    }
    bool RanOnce = false;
}
