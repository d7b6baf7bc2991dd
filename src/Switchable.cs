/*
 * Wraps a bool and raises Changed only when a set alters the value. It converts implicitly to bool
 * or to lowercase "true"/"false" text.
 */
using System;

public class Switchable {
	private bool active;
	
	public Switchable(bool active) {
		this.active = active;
	}
	
	public static implicit operator bool(Switchable a) {
		return a.Value;
	}
	
	public static implicit operator string(Switchable a) {
		return a.Value.ToString().ToLower();
	}

	public event Action<bool> Changed;
	
	public bool Value {
		get { return active; }
		set {
			bool notify = active != value;
			active = value;
			if (notify && Changed != null) {
				Changed(active);
			}
		}
	}
}
