using System;
using UnityEngine;
using Xunit;

// The scripts share static state (the scene, events, shader globals), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and unloads it after.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Host.Clear();
    }

    public void Dispose()
    {
        Host.Clear();
    }

    /// <summary>
    /// An inactive object, so a test can set fields before its components wake, as a scene load does.
    /// </summary>
    protected static GameObject Inactive(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }
}
