// The module's example: a caller that fills a parameter list from name=value arguments, looks up
// the values of one name, and hands one key event to its receiver through a key director.
using System;

internal static unsafe class Program
{
    /// <summary>
    /// Both callbacks print the address of the native event they were handed and return true.
    /// </summary>
    class PrintingReceiver : MOIS.IKeyListener_Receiver
    {
        public bool KeyPressed(MOIS.KeyEvent arg)
        {
            Console.WriteLine($"receiver: KeyPressed, native event at 0x{(long)arg.Native:x}");
            return true;
        }

        public bool KeyReleased(MOIS.KeyEvent arg)
        {
            Console.WriteLine($"receiver: KeyReleased, native event at 0x{(long)arg.Native:x}");
            return true;
        }
    }

    /// <summary>
    /// A param pair holds two native strings, the name at offset 0 and the value at offset 28, the
    /// same offsets yn destroys. The result reads "name = value".
    /// </summary>
    static string Entry(std.cj* pair)
    {
        return Module1.ToManagedString((std.aa*)pair) + " = " + Module1.ToManagedString((std.aa*)((nint)pair + 28));
    }

    static int Main(string[] args)
    {
        // IndexOf('=') <= 0 rejects both a missing '=' (-1) and an empty name (0), so "=5" fails
        // here as well as "abc".
        if (args.Length == 0 || Array.Exists(args, arg => arg.IndexOf('=') <= 0))
        {
            Console.Error.WriteLine("usage: InputModule.Example name=value [name=value ...]");
            Console.Error.WriteLine("  e.g. InputModule.Example WINDOW=42 w32_mouse=DISCL_FOREGROUND w32_mouse=DISCL_NONEXCLUSIVE");
            return 1;
        }

        std.ap list;
        std.cj pair;
        std.aq.const_iterator end;
        std.aq.iterator it, last;
        Module1.ParamListInit(&list);
        foreach (string arg in args)
        {
            // Only the first '=' splits, so "a=b=c" gives the name "a" and the value "b=c".
            int split = arg.IndexOf('=');
            // The one pair is reused: both strings are constructed fresh on each pass, filled,
            // inserted by copy, then destroyed by yn.
            Module1.amg((std.aa*)&pair);
            Module1.amg((std.aa*)((nint)(&pair) + 28));
            Module1.ToNativeString((std.aa*)&pair, arg.Substring(0, split));
            Module1.ToNativeString((std.aa*)((nint)(&pair) + 28), arg.Substring(split + 1));
            // The list's end is passed as the insertion hint.
            Module1.ParamListInsert(&list, &it, *Module1.ParamTreeEnd((std.aq*)&list, &end), &pair);
            Module1.yn(&pair);
        }

        Console.WriteLine($"parameters ({Module1.ParamTreeSize((std.aq*)&list)}):");
        // last is taken once before the loop. The walk runs from begin to end, so entries print in
        // key order, not argument order.
        Module1.ParamTreeEnd((std.aq*)&list, &last);
        for (Module1.ParamTreeBegin((std.aq*)&list, &it); Module1.ParamConstIteratorNotEquals((std.aq.const_iterator*)&it, (std.aq.const_iterator*)&last); Module1.ParamIteratorIncrement(&it)) {
            Console.WriteLine("  " + Entry(Module1.ParamIteratorValue(&it)));
        }

        // This is the last argument's name, which the usage check guaranteed is non-empty.
        string name = args[args.Length - 1].Substring(0, args[args.Length - 1].IndexOf('='));
        std.aa key;
        std.em range;
        Module1.amg(&key);
        Module1.ToNativeString(&key, name);
        // range holds two iterators, the lower bound at offset 0 and the upper bound at offset 8.
        // The loop walks the equal keys between them.
        Module1.ParamTreeEqualRange((std.aq*)&list, &range, &key);
        Console.WriteLine($"values for {name}:");
        for (var found = (std.aq.iterator*)&range; Module1.ParamConstIteratorNotEquals((std.aq.const_iterator*)found, (std.aq.const_iterator*)((nint)(&range) + 8)); Module1.ParamIteratorIncrement(found)) {
            Console.WriteLine("  " + Module1.ToManagedString((std.aa*)((nint)Module1.ParamIteratorValue(found) + 28)));
        }
        Module1.amh(&key);
        Module1.ParamListDestroy(&list);

        // The director is the native listener the input library calls: the receiver's handle at
        // offset 4, the pressed and released flags at 8 and 9.
        byte* director = stackalloc byte[12];
        // The event buffer's address is printed so it can be compared with the one the receiver
        // prints.
        byte* nativeEvent = stackalloc byte[16];
        Module1.KeyReceiverRootInit((ba*)(director + 4), new PrintingReceiver());
        // Only the pressed flag is set, since only a press is sent.
        director[8] = 1;
        Console.WriteLine($"sending a key press, native event at 0x{(long)nativeEvent:x}");
        bool handled = Module1.KeyDirectorKeyPressed((MOIS.KeyListener_Director*)director, (OIS.KeyEvent*)nativeEvent);
        Console.WriteLine($"director returned {handled}");
        // The root is released only after the director call has returned.
        Module1.KeyReceiverRootFree((ba*)(director + 4));
        return 0;
    }
}
