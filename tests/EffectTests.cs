/*
 * Builds effect lists by hand and checks lookup by force, in-order walking, copying and clearing,
 * plus the envelope copy and is-used checks. Fill writes nodes straight into the list's tree, so
 * it must also set the root, leftmost, rightmost and count itself. Walk reads each node's pair
 * back as force and type names through const iterators. The copy is taken before the source is
 * cleared, and walking it afterwards shows it keeps its entries once the source is emptied.
 */
using System.Collections.Generic;
using Xunit;
using Force = OIS.Effect.EForce;
using Kind = OIS.Effect.EType;

public unsafe class EffectTests
{
    /// <summary>
    /// Lays out the effect list as the input library fills it: pairs sorted by force, each node
    /// the right child of the one before.
    /// </summary>
    static void Fill(std.cy* list, params (Force force, Kind type)[] pairs)
    {
        // The head node pointer is read at offset 24 of the tree, and the element count is written
        // at offset 28.
        var tree = (std.f*)list;
        // parent starts at head, which makes the first node written the root.
        std.dd._Node* head = *(std.dd._Node**)((nint)tree + 24), parent = head;
        foreach (var pair in pairs)
        {
            // Each node takes 24 bytes. Both child links start at head, so every missing child
            // points to the head node.
            var node = (std.dd._Node*)System.Runtime.InteropServices.Marshal.AllocHGlobal(24);
            *Module1.EffectNodeLeft(node) = head;
            *Module1.EffectNodeRight(node) = head;
            *Module1.EffectNodeParent(node) = parent;
            *Module1.EffectNodeColor(node) = 1;
            *Module1.EffectNodeIsNil(node) = 0;
            // Copied to locals because EffectValueInit takes pointers, and the foreach tuple's
            // fields can't be addressed.
            Force force = pair.force;
            Kind type = pair.type;
            Module1.EffectValueInit(Module1.EffectNodeValue(node), &force, &type);
            *(parent == head ? Module1.EffectTreeRoot(tree) : Module1.EffectNodeRight(parent)) = node;
            // With three pairs, the first node is the root, the second its right child and the
            // third the second's right child. That third node becomes rightmost.
            parent = node;
        }
        *Module1.EffectTreeLeftmost(tree) = *Module1.EffectTreeRoot(tree);
        *Module1.EffectTreeRightmost(tree) = parent;
        *(int*)((nint)tree + 28) = pairs.Length;
    }

    /// <summary>
    /// Walks from it up to, but not including, end, formatting each pair as force name then type
    /// name. The type is read 4 bytes past the force.
    /// </summary>
    static List<string> Walk(std.f.const_iterator* it, std.f.const_iterator* end)
    {
        var entries = new List<string>();
        for (; Module1.EffectConstIteratorNotEquals(it, end); Module1.EffectConstIteratorIncrement(it)) {
            std.db* pair = Module1.EffectConstIteratorValue(it);
            entries.Add(Module1.ToManagedForce((Force*)pair) + " " + Module1.ToManagedEffectType((Kind*)((nint)pair + 4)));
        }
        return entries;
    }

    static List<string> Walk(std.cy* list)
    {
        std.f.const_iterator begin, end;
        Module1.EffectTreeBegin((std.f*)list, &begin);
        Module1.EffectTreeEnd((std.f*)list, &end);
        return Walk(&begin, &end);
    }

    [Fact]
    public void SupportedEffectsAreFoundByForceAndCopied()
    {
        std.cy list, copy;
        Module1.EffectListInit(&list);
        // Fill links nodes in the order given and does no comparing, so the pairs are passed in
        // the order the walk is expected to return them.
        Fill(&list, (Force.ConstantForce, Kind.Constant), (Force.PeriodicForce, Kind.Sine), (Force.PeriodicForce, Kind.Square), (Force.ConditionalForce, Kind.Spring));

        Force periodic = Force.PeriodicForce;
        std.df range;
        // EqualRange writes two iterators 8 bytes apart: the first match and the position after
        // the last match. The two PeriodicForce entries sit next to each other, so the range
        // yields Sine then Square.
        Module1.EffectTreeEqualRange((std.f*)&list, &range, &periodic);
        Assert.Equal(new[] { "PeriodicForce Sine", "PeriodicForce Square" }, Walk((std.f.const_iterator*)&range, (std.f.const_iterator*)((nint)(&range) + 8)));

        var expected = new[] { "ConstantForce Constant", "PeriodicForce Sine", "PeriodicForce Square", "ConditionalForce Spring" };
        Assert.Equal(expected, Walk(&list));
        // The copy is made before clearing, so the walk of copy below shows it does not depend on
        // list's nodes.
        Module1.EffectListCopy(&copy, &list);
        Module1.EffectTreeClear((std.f*)&list);
        Assert.Equal(expected, Walk(&copy));
        Assert.Equal(4u, Module1.EffectTreeSize((std.f*)&copy));
        Module1.EffectListDestroy(&list);
        Module1.EffectListDestroy(&copy);
    }

    [Fact]
    public void EnvelopeCopiesItsFourFieldsAndIsUsedWhenAnyIsSet()
    {
        // The envelope is read as six ushorts. The copy leaves the first two untouched and takes
        // the last four, so a target of 9,9,0,0,0,0 becomes 9,9,3,4,5,6.
        ushort* source = stackalloc ushort[6] { 1, 2, 3, 4, 5, 6 };
        ushort* target = stackalloc ushort[6] { 9, 9, 0, 0, 0, 0 };
        Module1.EnvelopeCopy((OIS.Envelope*)target, (OIS.Envelope*)source);
        Assert.Equal(new ushort[] { 9, 9, 3, 4, 5, 6 }, new[] { target[0], target[1], target[2], target[3], target[4], target[5] });

        ushort* envelope = stackalloc ushort[6];
        Assert.False(Module1.EnvelopeIsUsed((OIS.Envelope*)envelope));
        // Setting only the last field is enough for the envelope to count as used.
        envelope[5] = 5;
        Assert.True(Module1.EnvelopeIsUsed((OIS.Envelope*)envelope));
    }
}
