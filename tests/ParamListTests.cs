/*
 * Exercises the parameter list, a sorted multi-key tree of string pairs. It covers inserting with
 * a begin or end hint, walking both ways, equal-range and lower-bound lookups, copying, clearing,
 * balance after many inserts and the exceptions thrown by misused iterators. Each pair holds two
 * native strings 28 bytes apart, key first. Keys sort as a byte-wise compare gives, so upper-case
 * keys come before lower-case ones. Equal keys inserted at the end keep their insertion order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public unsafe class ParamListTests
{
    /// <summary>
    /// The hint only says where to start. Walking afterwards shows each pair still lands in key
    /// order, whether it was given the begin or the end hint.
    /// </summary>
    static void Insert(std.ap* list, bool atBegin, string key, string value)
    {
        std.cj pair;
        Module1.amg((std.aa*)&pair);
        Module1.amg((std.aa*)((nint)(&pair) + 28));
        Module1.ToNativeString((std.aa*)&pair, key);
        Module1.ToNativeString((std.aa*)((nint)(&pair) + 28), value);
        std.aq.const_iterator where;
        if (atBegin) {
            Module1.ParamTreeBegin((std.aq*)list, &where);
        } else {
            Module1.ParamTreeEnd((std.aq*)list, &where);
        }
        std.aq.iterator inserted;
        Module1.ParamListInsert(list, &inserted, where, &pair);
        // The returned iterator must point at the new entry; this is checked before the local pair
        // is passed to yn.
        Assert.Equal(key, Module1.ToManagedString((std.aa*)Module1.ParamIteratorValue(&inserted)));
        Module1.yn(&pair);
    }

    /// <summary>
    /// Formats the pair under an iterator as key=value, reading the value string at offset 28.
    /// </summary>
    static string Entry(std.aq.iterator* it)
    {
        std.cj* pair = Module1.ParamIteratorValue(it);
        return Module1.ToManagedString((std.aa*)pair) + "=" + Module1.ToManagedString((std.aa*)((nint)pair + 28));
    }

    /// <summary>
    /// Backward puts the iterator at end and the stop mark at begin, and decrements before reading,
    /// since end holds no entry. Forward reads, then increments. Both stop when the iterator meets
    /// the mark, so each entry is read once.
    /// </summary>
    static List<string> Walk(std.ap* list, bool backward = false)
    {
        var entries = new List<string>();
        std.aq.iterator it, end;
        Module1.ParamTreeBegin((std.aq*)list, backward ? &end : &it);
        Module1.ParamTreeEnd((std.aq*)list, backward ? &it : &end);
        while (Module1.ParamConstIteratorNotEquals((std.aq.const_iterator*)&it, (std.aq.const_iterator*)&end)) {
            if (backward) {
                Module1.ParamIteratorDecrement(&it);
            }
            entries.Add(Entry(&it));
            if (!backward) {
                Module1.ParamIteratorIncrement(&it);
            }
        }
        return entries;
    }

    /// <summary>
    /// Builds a heap-held native string for the lookup calls. Its 28 bytes match one string slot of
    /// a pair.
    /// </summary>
    static std.aa* Key(string text)
    {
        var key = (std.aa*)System.Runtime.InteropServices.Marshal.AllocHGlobal(28);
        Module1.amg(key);
        Module1.ToNativeString(key, text);
        return key;
    }

    [Fact]
    public void ListKeepsPairsInKeyOrderAndCopiesAndClears()
    {
        std.ap list, copy;
        Module1.ParamListInit(&list);
        Insert(&list, false, "WINDOW", "42");
        Insert(&list, false, "w32_mouse", "DISCL_FOREGROUND");
        Insert(&list, false, "w32_mouse", "DISCL_NONEXCLUSIVE");
        // HWND is given the begin hint and still sorts first. WINDOW and the two w32_mouse entries
        // were added at the end.
        Insert(&list, true, "HWND", "7");

        var expected = new[] { "HWND=7", "WINDOW=42", "w32_mouse=DISCL_FOREGROUND", "w32_mouse=DISCL_NONEXCLUSIVE" };
        Assert.Equal(4u, Module1.ParamTreeSize((std.aq*)&list));
        Assert.Equal(expected, Walk(&list));
        Assert.Equal(expected.Reverse(), Walk(&list, true));

        // EqualRange fills two iterators 8 bytes apart: the first match and the position after the
        // last match. Stepping twice from DISCL_FOREGROUND reaches the second iterator, so the
        // range covers exactly the two w32_mouse entries.
        std.em range;
        Module1.ParamTreeEqualRange((std.aq*)&list, &range, Key("w32_mouse"));
        var second = (std.aq.iterator*)((nint)(&range) + 8);
        Assert.Equal("w32_mouse=DISCL_FOREGROUND", Entry((std.aq.iterator*)&range));
        Module1.ParamIteratorIncrement((std.aq.iterator*)&range);
        Assert.Equal("w32_mouse=DISCL_NONEXCLUSIVE", Entry((std.aq.iterator*)&range));
        Module1.ParamIteratorIncrement((std.aq.iterator*)&range);
        Assert.True(Module1.ParamConstIteratorEquals((std.aq.const_iterator*)&range, (std.aq.const_iterator*)second));

        std.aq.iterator lower;
        // The lower bound of an absent key is the first entry not less than it. MISSING falls
        // between HWND and WINDOW, so the result is WINDOW=42.
        Module1.ParamTreeLowerBound((std.aq*)&list, &lower, Key("MISSING"));
        Assert.Equal("WINDOW=42", Entry(&lower));

        Module1.ParamListCopy(&copy, &list);
        Assert.Equal(expected, Walk(&copy));

        // After clearing, the list is still usable: it reports empty and begin equals end, while
        // the copy keeps all four entries.
        Module1.ParamTreeClear((std.aq*)&list);
        std.aq.iterator begin, end;
        Module1.ParamTreeBegin((std.aq*)&list, &begin);
        Module1.ParamTreeEnd((std.aq*)&list, &end);
        Assert.True(Module1.ParamTreeEmpty((std.aq*)&list));
        Assert.True(Module1.ParamConstIteratorEquals((std.aq.const_iterator*)&begin, (std.aq.const_iterator*)&end));
        Assert.Equal(expected, Walk(&copy));

        Module1.ParamListDestroy(&list);
        Module1.ParamListDestroy(&copy);
    }

    /// <summary>
    /// Checks the red-black rules recursively and returns the black height. Nil nodes count 1; a
    /// color-0 node must have two color-1 children; both subtrees must give the same height. For
    /// example, a color-1 node with two nil children returns 1 + 1 = 2.
    /// </summary>
    static int BlackHeight(std.bk._Node* node)
    {
        if (*Module1.ParamNodeIsNil(node) != 0) {
            return 1;
        }
        if (*Module1.ParamNodeColor(node) == 0) {
            Assert.Equal(1, *Module1.ParamNodeColor(*Module1.ParamNodeLeft(node)));
            Assert.Equal(1, *Module1.ParamNodeColor(*Module1.ParamNodeRight(node)));
        }
        int left = BlackHeight(*Module1.ParamNodeLeft(node));
        Assert.Equal(left, BlackHeight(*Module1.ParamNodeRight(node)));
        return left + *Module1.ParamNodeColor(node);
    }

    [Fact]
    public void ManyShuffledInsertsStayBalancedAndSorted()
    {
        std.ap list;
        Module1.ParamListInit(&list);
        // The fixed seed gives the same shuffle, and so the same tree shape, on every run.
        var random = new System.Random(7);
        var keys = Enumerable.Range(0, 200).OrderBy(i => random.Next()).ToList();
        foreach (int key in keys) {
            // Zero-padded keys make string order match numeric order, such as k007 before k010.
            // Even keys use the begin hint and odd keys the end hint, so both insert paths see
            // out-of-order keys.
            Insert(&list, key % 2 == 0, $"k{key:000}", key.ToString());
        }

        Assert.Equal(Enumerable.Range(0, 200).Select(i => $"k{i:000}={i}"), Walk(&list));
        std.bk._Node* root = *Module1.ParamTreeRoot((std.aq*)&list);
        Assert.Equal(1, *Module1.ParamNodeColor(root));
        // A height of 2 here means one black level over nil, which holds at most three nodes, far
        // fewer than 200.
        Assert.True(BlackHeight(root) > 2);
        Module1.ParamListDestroy(&list);
    }

    [Fact]
    public void MisusedIteratorsAreReportedAsInvalidParameters()
    {
        // Decrementing begin of an empty list, stepping or reading end, and comparing iterators
        // from two different lists each throw ArgumentException.
        std.ap list, other;
        Module1.ParamListInit(&list);
        Module1.ParamListInit(&other);
        // The iterators live in stackalloc memory and are held by pointer, so the lambdas below
        // can use them without taking the address of a captured local.
        std.aq.iterator* begin = stackalloc std.aq.iterator[1], end = stackalloc std.aq.iterator[1], otherEnd = stackalloc std.aq.iterator[1];
        Module1.ParamTreeBegin((std.aq*)&list, begin);
        Assert.Throws<System.ArgumentException>(() => { Module1.ParamIteratorDecrement(begin); });

        Insert(&list, false, "WINDOW", "42");
        Module1.ParamTreeEnd((std.aq*)&list, end);
        Module1.ParamTreeEnd((std.aq*)&other, otherEnd);
        Assert.Throws<System.ArgumentException>(() => { Module1.ParamIteratorIncrement(end); });
        Assert.Throws<System.ArgumentException>(() => { Module1.ParamIteratorValue(end); });
        Assert.Throws<System.ArgumentException>(() => { Module1.ParamConstIteratorEquals((std.aq.const_iterator*)end, (std.aq.const_iterator*)otherEnd); });
        Module1.ParamListDestroy(&list);
        Module1.ParamListDestroy(&other);
    }
}
