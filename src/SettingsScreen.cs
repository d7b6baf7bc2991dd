using UnityEngine;

/// <summary>
/// A screen of the settings menu: Initialize runs once when it wakes, Activate each time it is shown.
/// </summary>
public class SettingsScreen : MonoBehaviour {

	void Awake() {
		Initialize();
	}

	void OnEnable() {
		Activate();
	}

	public virtual void Initialize() {
	}

	public virtual void Activate() {
	}
}
