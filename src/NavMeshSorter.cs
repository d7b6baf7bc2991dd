/*
 * Orders NavigationMesh objects by how far their playerPosition lies from a stored reference
 * point, so sorting with it puts the nearest first.
 */
using UnityEngine;
using System.Collections.Generic;

internal class NavMeshSorter : IComparer<NavigationMesh>
{
    private Vector3 position;

    public NavMeshSorter(Vector3 pos)
    {
        SetPosition(pos);
    }

    public void SetPosition(Vector3 pos)
    {
        position = pos;
    }

    public int Compare(NavigationMesh x, NavigationMesh y)
    {
        if (x != null && y != null)
        {
            // Squared distances rank the same as true distances without a square root; offsets of
            // 3 and 4 give 9 and 16.
            float sqrDistanceX = Vector3.SqrMagnitude(x.playerPosition - position);
            float sqrDistanceY = Vector3.SqrMagnitude(y.playerPosition - position);
            return sqrDistanceX.CompareTo(sqrDistanceY);
        }
        return 0;
    }
}
