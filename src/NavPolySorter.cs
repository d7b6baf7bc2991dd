/*
 * Ranks NavigationPolygon objects by the squared distance from their playerPosition to a reference
 * point, nearest first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

internal class NavPolySorter : IComparer<NavigationPolygon>
{
    private Vector3 position;

    public NavPolySorter(Vector3 pos)
    {
        SetPosition(pos);
    }

    /// <summary>
    /// Changing the reference point lets one sorter instance be reused between sorts.
    /// </summary>
    public void SetPosition(Vector3 pos)
    {
        position = pos;
    }

    public int Compare(NavigationPolygon x, NavigationPolygon y)
    {
        if (x != null && y != null)
        {
            float sqrDistanceX = Vector3.SqrMagnitude(x.playerPosition - position);
            float sqrDistanceY = Vector3.SqrMagnitude(y.playerPosition - position);
            return sqrDistanceX.CompareTo(sqrDistanceY);
        }
        // If either polygon is null, the pair compares as equal instead of throwing.
        return 0;
    }
}
