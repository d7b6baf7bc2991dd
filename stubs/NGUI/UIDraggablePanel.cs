// Stand-in for the NGUI widget library, which no registry serves: a scrolling panel, which scrolls by
// moving its transform.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    /// <summary>
    /// Puts the panel back at its start.
    /// </summary>
    public void HopefullyForceReposition()
    {
        transform.localPosition = new Vector3();
    }
}
