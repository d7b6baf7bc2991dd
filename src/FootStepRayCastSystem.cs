using System.Collections.Generic;
using UnityEngine;

public class FootStepRayCastSystem : MonoBehaviour
{
    private HashSet<object> disableRequests = new HashSet<object>();

    /// <summary>
    /// Footsteps stay off while any requester holds a request.
    /// </summary>
    public void RequestDisable(object requester)
    {
        disableRequests.Add(requester);
        enabled = false;
    }

    public void ReleaseDisable(object requester)
    {
        disableRequests.Remove(requester);
        enabled = disableRequests.Count == 0;
    }
}
