// Stand-in for the Unity engine: a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                bool wasRunning = isRunning;
                _enabled = value;
                if (wasRunning != isRunning)
                {
                    Call(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }
}
