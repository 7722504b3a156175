/*
 * Drives the key, mouse and joystick director entry points against a recording receiver and checks
 * which calls reach it and what each entry returns. Each director is a stackalloc'd block with its
 * receiver root at offset 4 and per-event flag bytes from offset 8. When a call's flag is set, the
 * call goes to the receiver and the receiver's false comes back. When the flag is clear, the
 * director returns true and the receiver sees nothing. The second test checks that a freed root
 * makes a flagged call throw, and that the three default joystick handlers return true.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class DirectorTests
{
    /// <summary>
    /// Records every listener call it gets, as a name plus its button, axis or index. Each handler
    /// returns false, so a forwarded call can be told apart from a call the director answered
    /// itself.
    /// </summary>
    class Receiver : MOIS.IKeyListener_Receiver, MOIS.IMouseListener_Receiver, MOIS.IJoyStickListener_Receiver
    {
        public readonly List<string> Calls = new List<string>();
        public readonly List<System.IntPtr> Events = new List<System.IntPtr>();

        /// <summary>
        /// Calls and Events grow together. Entry i of each belongs to the same call, so Events[0]
        /// is the native pointer of the first recorded call.
        /// </summary>
        bool Seen(string call, void* native)
        {
            Calls.Add(call);
            Events.Add((System.IntPtr)native);
            return false;
        }

        public bool KeyPressed(MOIS.KeyEvent arg) => Seen("KeyPressed", arg.Native);
        public bool KeyReleased(MOIS.KeyEvent arg) => Seen("KeyReleased", arg.Native);
        public bool MouseMoved(MOIS.MouseEvent arg) => Seen("MouseMoved", arg.Native);
        /// <summary>
        /// The button id is appended by its enum name, so the middle button is recorded as
        /// "MousePressed MB_Middle".
        /// </summary>
        public bool MousePressed(MOIS.MouseEvent arg, MOIS.MouseButtonID id) => Seen("MousePressed " + id, arg.Native);
        public bool MouseReleased(MOIS.MouseEvent arg, MOIS.MouseButtonID id) => Seen("MouseReleased " + id, arg.Native);
        public bool ButtonPressed(MOIS.JoyStickEvent arg, int button) => Seen("ButtonPressed " + button, arg.Native);
        public bool ButtonReleased(MOIS.JoyStickEvent arg, int button) => Seen("ButtonReleased " + button, arg.Native);
        public bool AxisMoved(MOIS.JoyStickEvent arg, int axis) => Seen("AxisMoved " + axis, arg.Native);
        public bool SliderMoved(MOIS.JoyStickEvent arg, int index) => Seen("SliderMoved " + index, arg.Native);
        public bool PovMoved(MOIS.JoyStickEvent arg, int index) => Seen("PovMoved " + index, arg.Native);
        public bool Vector3Moved(MOIS.JoyStickEvent arg, int index) => Seen("Vector3Moved " + index, arg.Native);
    }

    [Fact]
    public void DirectorsHandFlaggedEventsToTheirReceiver()
    {
        var receiver = new Receiver();
        // One 16-byte block is passed as the event to every director call below. Only its address
        // is recorded and compared, never its contents.
        byte* native = stackalloc byte[16];

        // Key director block: the receiver root at offset 4 and the KeyPressed flag at offset 8.
        byte* key = stackalloc byte[12];
        Module1.KeyReceiverRootInit((ba*)(key + 4), receiver);
        key[8] = 1;
        Assert.False(Module1.KeyDirectorKeyPressed((MOIS.KeyListener_Director*)key, (OIS.KeyEvent*)native));
        // KeyReleased's flag is never set, so the director answers true itself and the receiver
        // records only the pressed call.
        Assert.True(Module1.KeyDirectorKeyReleased((MOIS.KeyListener_Director*)key, (OIS.KeyEvent*)native));
        Assert.Equal(new[] { "KeyPressed" }, receiver.Calls);
        Assert.Equal((System.IntPtr)native, receiver.Events[0]);
        Module1.KeyReceiverRootFree((ba*)(key + 4));

        byte* mouse = stackalloc byte[12];
        Module1.MouseReceiverRootInit((bb*)(mouse + 4), receiver);
        // Setting offset 9 forwards only MousePressed. MouseMoved and MouseReleased are answered
        // with true by the director.
        mouse[9] = 1;
        Assert.True(Module1.MouseDirectorMouseMoved((MOIS.MouseListener_Director*)mouse, (OIS.MouseEvent*)native));
        Assert.False(Module1.MouseDirectorMousePressed((MOIS.MouseListener_Director*)mouse, (OIS.MouseEvent*)native, OIS.MouseButtonID.MB_Middle));
        Assert.True(Module1.MouseDirectorMouseReleased((MOIS.MouseListener_Director*)mouse, (OIS.MouseEvent*)native, OIS.MouseButtonID.MB_Middle));
        // Index 1, because Calls still holds the KeyPressed entry from the key block.
        Assert.Equal("MousePressed MB_Middle", receiver.Calls[1]);
        Module1.MouseReceiverRootFree((bb*)(mouse + 4));

        // Joystick block: root at 4 and six flag bytes at offsets 8 through 13, so it needs 16
        // bytes.
        byte* joystick = stackalloc byte[16];
        Module1.JoyStickReceiverRootInit((az*)(joystick + 4), receiver);
        var director = (MOIS.JoyStickListener_Director*)joystick;
        var arg = (OIS.JoyStickEvent*)native;
        // Flags 8 to 13 map in order to the six joystick events. Each pass sets one flag, fires
        // all six calls with the event's position as the argument, then clears the flag so later
        // passes see it unset. For example, flag 10 forwards only AxisMoved with axis 2, giving
        // the call "AxisMoved 2" and false at index 2 of results.
        for (int flag = 8; flag < 14; flag++)
        {
            receiver.Calls.Clear();
            joystick[flag] = 1;
            var results = new[] {
                Module1.JoyStickDirectorButtonPressed(director, arg, 0), Module1.JoyStickDirectorButtonReleased(director, arg, 1),
                Module1.JoyStickDirectorAxisMoved(director, arg, 2), Module1.JoyStickDirectorSliderMoved(director, arg, 3),
                Module1.JoyStickDirectorPovMoved(director, arg, 4), Module1.JoyStickDirectorVector3Moved(director, arg, 5) };
            joystick[flag] = 0;
            var names = new[] { "ButtonPressed", "ButtonReleased", "AxisMoved", "SliderMoved", "PovMoved", "Vector3Moved" };
            Assert.Equal(new[] { names[flag - 8] + " " + (flag - 8) }, receiver.Calls);
            // IndexOf finds the first false, so this also checks that each call before it returned
            // true.
            Assert.Equal(flag - 8, System.Array.IndexOf(results, false));
        }
        Module1.JoyStickReceiverRootFree((az*)(joystick + 4));
    }

    [Fact]
    public void FreedRootsThrowAndDefaultHandlersReturnTrue()
    {
        byte* key = stackalloc byte[12];
        Module1.KeyReceiverRootInit((ba*)(key + 4), new Receiver());
        Module1.KeyReceiverRootFree((ba*)(key + 4));
        Assert.Equal(0, *(int*)(key + 4));
        key[8] = 1;
        // With the root zeroed, a flagged call has no receiver to reach and throws
        // InvalidOperationException instead of returning a result.
        Assert.Throws<System.InvalidOperationException>(() => { Module1.KeyDirectorKeyPressed((MOIS.KeyListener_Director*)key, null); });

        // The defaults return true even with null director and event, so they can be called
        // without either.
        Assert.True(Module1.DefaultSliderMoved(null, null, 0));
        Assert.True(Module1.DefaultPovMoved(null, null, 0));
        Assert.True(Module1.DefaultVector3Moved(null, null, 0));
    }
}
