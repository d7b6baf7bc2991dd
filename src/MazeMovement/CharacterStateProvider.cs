using System;
using UnityEngine;

namespace MazeMovement
{
    public class CharacterStateProvider : MonoBehaviour
    {
        public event Action<CharacterState> onStateChanged;

        private CharacterState _state;

        /// <summary>
        /// Set by the runner's movement; listeners hear of each real change.
        /// </summary>
        public CharacterState state
        {
            get { return _state; }
            set
            {
                bool changed = _state != value;
                _state = value;
                if (changed && onStateChanged != null)
                {
                    onStateChanged(value);
                }
            }
        }
    }
}
