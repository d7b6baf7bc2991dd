using UnityEngine;

public class NavigationMesh
{
    public Vector3 playerPosition;
}
