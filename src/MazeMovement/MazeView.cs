using UnityEngine;

namespace MazeMovement
{
    /// <summary>
    /// The runner's view of the maze: its frame, taken from its transform, and the segment it is in.
    /// </summary>
    public class MazeView : PositionProvider
    {
        /// <summary>
        /// Set by the level to the segment that the runner is in; null outside the maze.
        /// </summary>
        public GameObject currentSegment;

        public override Position data
        {
            get { return new Position(transform.position, transform.forward, transform.right, new Vector3()); }
        }
    }
}
