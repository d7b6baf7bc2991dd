/*
 * Builds a tree of condition behaviours under an inactive root And group, then flips the met flags
 * of Fixed leaves to see whether the root's IsValid follows them. The tree holds an Or with one
 * met and one unmet leaf, an inverted empty Or, an empty And, and a proxy pointing at a leaf
 * outside the tree.
 */
using UnityEngine;
using Xunit;

public class ConditionTests : SceneTest
{
    /// <summary>
    /// A leaf whose result is just the met flag the test sets.
    /// </summary>
    private class Fixed : ConditionBehaviour
    {
        public bool met;

        protected override bool IsMet()
        {
            return met;
        }
    }

    /// <summary>
    /// A null parent leaves the new GameObject at the top level.
    /// </summary>
    private static T Node<T>(string name, GameObject parent) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent == null ? null : parent.transform;
        return go.AddComponent<T>();
    }

    [Fact]
    public void NestedGroupsDecideTheTree()
    {
        GameObject root = Inactive("root");
        AndConditionBehaviour and = root.AddComponent<AndConditionBehaviour>();
        OrConditionBehaviour or = Node<OrConditionBehaviour>("or", root);
        Node<Fixed>("no", or.gameObject);
        Fixed yes = Node<Fixed>("yes", or.gameObject);
        yes.met = true;
        // An Or group with no children, with its private invert field set through the host.
        Host.SetField(Node<OrConditionBehaviour>("none", root), "invert", true);
        Node<AndConditionBehaviour>("all", root);
        // target has no parent, so only the proxy's condition field links it to the tree.
        Fixed target = Node<Fixed>("target", null);
        target.met = true;
        Host.SetField(Node<ProxyConditionBehaviour>("proxy", root), "condition", target);
        root.SetActive(true);
        Assert.True(and.IsValid());
        target.met = false;
        Assert.False(and.IsValid());
        target.met = true;
        // With target restored but yes unmet, the Or has only unmet children, which fails the root
        // as well.
        yes.met = false;
        Assert.False(and.IsValid());
    }
}
