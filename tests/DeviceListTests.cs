/*
 * Exercises the module's device list, a tree kept in OIS.Type order whose pairs hold a vendor
 * string: inserting entries, walking them in key order, finding a key's range and bounds, copying,
 * clearing, and converting device types. Insert builds each pair from temporaries and destroys
 * them after insertion. Both walkers read the type at offset 0 and the string at offset 4 of each
 * pair. Lists are made with DeviceListInit or DeviceListCopy and released with DeviceListDestroy.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class DeviceListTests
{
    static void Insert(std.ar* list, OIS.Type type, string vendor)
    {
        std.aa name;
        std.el value;
        std.ck pair;
        Module1.amg(&name);
        Module1.ToNativeString(&name, vendor);
        Module1.DeviceValueInit(&value, &type, &name);
        Module1.DevicePairFromValue(&pair, &value);
        std.at.const_iterator end;
        std.at.iterator inserted;
        // Inserting with end as the hint still places each pair in key order, after any existing
        // pairs of the same key, as the first test's expected order shows.
        Module1.DeviceTreeEnd((std.at*)list, &end);
        Module1.DeviceListInsert(list, &inserted, end, &pair);
        // The temporaries are destroyed here, so the list must hold its own copy of the name; the
        // later walks that still read each vendor confirm it.
        Module1.DevicePairDestroy(&pair);
        Module1.DeviceValueDestroy(&value);
        Module1.amh(&name);
    }

    static List<string> Walk(std.at.iterator* it, std.at.iterator* end)
    {
        var entries = new List<string>();
        for (; Module1.DeviceConstIteratorNotEquals((std.at.const_iterator*)it, (std.at.const_iterator*)end); Module1.DeviceIteratorIncrement(it)) {
            std.ck* pair = Module1.DeviceIteratorValue(it);
            entries.Add(Module1.ToManagedDeviceType((OIS.Type*)pair) + " " + Module1.ToManagedString((std.aa*)((nint)pair + 4)));
        }
        return entries;
    }

    static List<string> Walk(std.ar* list)
    {
        std.at.iterator begin, end;
        Module1.DeviceTreeBegin((std.at*)list, &begin);
        Module1.DeviceTreeEnd((std.at*)list, &end);
        return Walk(&begin, &end);
    }

    [Fact]
    public void ListGroupsDevicesByTypeAndCopies()
    {
        std.ar list, copy;
        Module1.DeviceListInit(&list);
        Insert(&list, OIS.Type.OISJoyStick, "Pad A");
        Insert(&list, OIS.Type.OISKeyboard, "Keys");
        Insert(&list, OIS.Type.OISJoyStick, "Pad B");
        Insert(&list, OIS.Type.OISMouse, "Mouse");

        OIS.Type joystick = OIS.Type.OISJoyStick;
        std.eo range;
        Module1.DeviceTreeEqualRange((std.at*)&list, &range, &joystick);
        Assert.Equal(new[] { "OISJoyStick Pad A", "OISJoyStick Pad B" }, Walk((std.at.iterator*)&range, (std.at.iterator*)((nint)(&range) + 8)));

        // The order follows the enum values, Keyboard (1), Mouse (2), JoyStick (3), with the two
        // joysticks in insertion order.
        var expected = new[] { "OISKeyboard Keys", "OISMouse Mouse", "OISJoyStick Pad A", "OISJoyStick Pad B" };
        Assert.Equal(expected, Walk(&list));
        Module1.DeviceListCopy(&copy, &list);
        Assert.Equal(expected, Walk(&copy));

        // Clearing the source leaves the copy whole, so DeviceListCopy copies the nodes rather
        // than sharing them.
        Module1.DeviceTreeClear((std.at*)&list);
        Assert.Empty(Walk(&list));
        Assert.Equal(expected, Walk(&copy));
        Module1.DeviceListDestroy(&list);
        Module1.DeviceListDestroy(&copy);
    }

    [Fact]
    public void BoundsPastTheLastKeyAndOnAnEmptyListAreEnd()
    {
        std.ar list;
        Module1.DeviceListInit(&list);
        OIS.Type joystick = OIS.Type.OISJoyStick;
        std.at.iterator begin, end, found;
        Module1.DeviceTreeBegin((std.at*)&list, &begin);
        Module1.DeviceTreeEnd((std.at*)&list, &end);
        Module1.DeviceTreeLowerBound((std.at*)&list, &found, &joystick);
        Assert.True(Module1.DeviceConstIteratorEquals((std.at.const_iterator*)&begin, (std.at.const_iterator*)&end));
        Assert.True(Module1.DeviceConstIteratorEquals((std.at.const_iterator*)&found, (std.at.const_iterator*)&end));

        Insert(&list, OIS.Type.OISKeyboard, "Keys");
        Insert(&list, OIS.Type.OISJoyStick, "Pad");
        // With keys 1 and 3 present, the upper bound of 3 lies past the last key and so equals
        // end.
        Module1.DeviceTreeUpperBound((std.at*)&list, &found, &joystick);
        Module1.DeviceTreeEnd((std.at*)&list, &end);
        Assert.True(Module1.DeviceConstIteratorEquals((std.at.const_iterator*)&found, (std.at.const_iterator*)&end));
        Module1.DeviceListDestroy(&list);
    }

    [Fact]
    public void DeviceTypesConvertBothWays()
    {
        foreach (MOIS.Type type in System.Enum.GetValues(typeof(MOIS.Type))) {
            OIS.Type native = Module1.ToNativeDeviceType(type);
            Assert.Equal(type.ToString(), native.ToString());
            Assert.Equal(type, Module1.ToManagedDeviceType(&native));
        }
    }
}
