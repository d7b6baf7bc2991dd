/*
 * Draws the MazeView's current segment as a text label near the bottom left of the screen, sized
 * to the screen resolution.
 */
using MazeMovement;
using UnityEngine;

public class RunnerDebugGUI : MonoBehaviour
{
    private MazeView view;

    private void Start()
    {
        view = GetComponent<MazeView>();
    }

    private void OnGUI()
    {
        // Font size follows screen height, for example 20 at 1000 pixels high.
        GUI.skin.label.fontSize = Screen.height / 50;
        // The area starts one thirtieth of the width in and about 87 percent of the way down.
        GUILayout.BeginArea(new Rect(Screen.width / 30, Screen.height / 1.15f, Screen.width, Screen.height));

        if (view.currentSegment != null)
        {
            GUILayout.Label(view.currentSegment.ToString());
        }

        GUILayout.EndArea();
    }
}
