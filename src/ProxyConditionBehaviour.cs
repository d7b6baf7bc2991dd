/*
 * Reports another serialized condition's validity, including that condition's own inversion.
 */
using UnityEngine;

public class ProxyConditionBehaviour : ConditionBehaviour {
	[SerializeField]
	private ConditionBehaviour condition;
	
	protected override bool IsMet() {
		return condition.IsValid();
	}
}
