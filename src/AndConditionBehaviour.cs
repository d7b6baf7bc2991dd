/*
 * Combines child conditions with logical AND: it stops at the first invalid one, and an empty set
 * counts as met.
 */
using System.Collections.Generic;

public class AndConditionBehaviour : MultiConditionBehaviour {
	protected override bool IsMet() {
		IList<ConditionBehaviour> behaviours = GetManagedBehaviours();
		
		for (int i = 0; i < behaviours.Count; i++) {
			if (!behaviours[i].IsValid()) {
				return false;
			}
		}
		
		return true;
	}
}
