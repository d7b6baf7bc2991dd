// Stand-in for the NGUI widget library, which no registry serves: a label; it keeps its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}
