using UnityEngine;

/// <summary>
/// A step of the game's start: Initialize begins it, Finished tells when it is done.
/// </summary>
public abstract class Initializer : MonoBehaviour {

	public abstract bool Finished { get; }

	public abstract Coroutine Initialize();
}
