// Stand-in for the Unity engine: a running coroutine; yielding one waits until it ends.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        private readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Step()
        {
            Coroutine waitingFor = routine.Current as Coroutine;
            if (done || (waitingFor != null && !waitingFor.done))
            {
                return;
            }
            // A coroutine stops with its object, as Unity's do.
            done = owner == null || !owner.gameObject.activeInHierarchy || !routine.MoveNext();
        }
    }
}
