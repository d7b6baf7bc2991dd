using UnityEngine;

public static class Hierarchy
{
    /// <summary>
    /// The nearest T on the component's ancestors; the component's own object is not searched.
    /// </summary>
    public static T GetComponentInParents<T>(this Component component) where T : Component
    {
        for (Transform parent = component.transform.parent; parent != null; parent = parent.parent)
        {
            T found = parent.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
