/*
 * Gathers condition components beneath this object, inactive ones included, and rebuilds that list
 * on every call for subclasses to evaluate.
 */
using System.Collections.Generic;

public abstract class MultiConditionBehaviour : ConditionBehaviour {
	protected List<ConditionBehaviour> GetManagedBehaviours() {
		ConditionBehaviour[] behaviours = GetComponentsInChildren<ConditionBehaviour>(true);
		List<ConditionBehaviour> managedBehaviours = new List<ConditionBehaviour>();
		
		for (int i = 0; i < behaviours.Length; i++) {
			if (IsManagedCondition(behaviours[i])) {
				managedBehaviours.Add(behaviours[i]);
			}
		}
		
		return managedBehaviours;
	}
	
	protected bool IsManagedCondition(ConditionBehaviour condition) {
		// Excludes the combiner itself, and keeps only conditions whose GetComponentInParents
		// lookup returns this combiner.
		return condition != this && condition.GetComponentInParents<MultiConditionBehaviour>() == this;
	}
}
