using UnityEngine;

public class NavigationPolygon
{
    public Vector3 playerPosition;
}
