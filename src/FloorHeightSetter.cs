/*
 * Each frame copies the y position of mazieview's data into the global shader float _FloorHeight.
 */
using UnityEngine;
public class FloorHeightSetter : MonoBehaviour
{
    public MazeMovement.MazeView mazieview;

    void Update()
    {
        Shader.SetGlobalFloat("_FloorHeight", mazieview.data.position.y);
    }
}
