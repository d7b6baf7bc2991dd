// Stand-in for the NGUI widget library, which no registry serves: a button.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public void RequestDisable(object requester)
    {
        enabled = false;
    }
}
