/*
 * Checks level maths that needs no scene. River's colour encoding of an offset must round-trip,
 * and its direction must follow the tangent frame. DifficultyProfile must weigh by offset from a
 * target. The two navigation sorters must put the nearest first. Switchable must raise Changed
 * only when its value really changes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelMathTests
{
    [Fact]
    public void RiverConversionsUndoEachOtherAndDirectionFollowsTheTangentFrame()
    {
        Color color = River.OffsetVectorToColor(new Vector3(0.5f, 0, -0.25f), new Color(0, 0, 0.7f, 0.3f));
        // Decoding gives the offset back within AssertNear's tolerance, and the passed colour's
        // blue and alpha come through the encoding unchanged.
        RenderingTests.AssertNear(new Vector3(0.5f, 0, -0.25f), River.ColorToOffsetVector(color));
        Assert.Equal(0.7f, color.b);
        Assert.Equal(0.3f, color.a);

        // Normal up and tangent forward put the side on +X; tangent.w -1 flips it.
        Vector3 normal = new Vector3(0, 2, 0);
        // The normal's length of 2 and the tangent's length of 5 do not scale the result, and w
        // flips only the x component, the side.
        RenderingTests.AssertNear(new Vector3(1, 2, 3), River.OffsetToDirection(new Vector3(1, 2, 3), normal, new Vector4(0, 0, 5, 1)));
        RenderingTests.AssertNear(new Vector3(-1, 2, 3), River.OffsetToDirection(new Vector3(1, 2, 3), normal, new Vector4(0, 0, 5, -1)));
    }

    [Fact]
    public void DifficultyWeighsByTheOffsetFromTheTarget()
    {
        DifficultyProfile profile = new DifficultyProfile();
        // Using a fresh profile's defaults: a first argument one below the second gives 3, equal
        // gives 5, and two above gives 0.
        Assert.Equal(3, profile.GetWeight(3, 4));
        Assert.Equal(5, profile.GetWeight(4, 4));
        Assert.Equal(0, profile.GetWeight(6, 4));
    }

    [Fact]
    public void SortersOrderNearestFirst()
    {
        Vector3 player = new Vector3(1, 0, 1);
        List<NavigationMesh> meshes = new List<NavigationMesh>();
        List<NavigationPolygon> polygons = new List<NavigationPolygon>();
        foreach (Vector3 p in new[] { new Vector3(1, 0, 6), new Vector3(2, 0, 1), new Vector3(4, 0, 1) })
        {
            meshes.Add(new NavigationMesh { playerPosition = p });
            polygons.Add(new NavigationPolygon { playerPosition = p });
        }
        // Squared distances from (1, 0, 1) are 25, 1 and 9, so nearest first orders x as 2, 4, 1
        // for both sorters.
        meshes.Sort(new NavMeshSorter(player));
        polygons.Sort(new NavPolySorter(player));
        Assert.Equal(new[] { 2f, 4f, 1f }, meshes.ConvertAll(m => m.playerPosition.x));
        Assert.Equal(new[] { 2f, 4f, 1f }, polygons.ConvertAll(p => p.playerPosition.x));
    }

    [Fact]
    public void SwitchableRaisesChangedOnlyOnARealChange()
    {
        Switchable switchable = new Switchable(false);
        List<bool> changes = new List<bool>();
        switchable.Changed += changes.Add;
        switchable.Value = false;
        switchable.Value = true;
        switchable.Value = true;
        switchable.Value = false;
        // Writing false over false, and then true over true, raises nothing; only the two real
        // changes are reported, each with its new value.
        Assert.Equal(new[] { true, false }, changes);
    }
}
