// Stand-in for the Unity engine: an animation player; it plays no clips and keeps whether it plays.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Rewind()
        {
        }

        public void Sample()
        {
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
