/*
 * Base condition component: subclasses supply IsMet, and the serialized invert flag optionally
 * negates that result.
 */
using UnityEngine;

public abstract class ConditionBehaviour : MonoBehaviour {
	[SerializeField]
	private bool invert;
	
	public bool IsValid() {
		bool met = IsMet();
		
		return invert ? !met : met;
	}

	protected abstract bool IsMet();
}
