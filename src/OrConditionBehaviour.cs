/*
 * Combines child conditions with logical OR: it returns true at the first valid one, and an empty
 * set is unmet.
 */
using System.Collections.Generic;

public class OrConditionBehaviour : MultiConditionBehaviour {
	protected override bool IsMet() {
		IList<ConditionBehaviour> behaviours = GetManagedBehaviours();
		
		for (int i = 0; i < behaviours.Count; i++) {
			if (behaviours[i].IsValid()) {
				return true;
			}
		}
		
		return false;
	}
}
