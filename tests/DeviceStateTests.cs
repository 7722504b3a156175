/*
 * Reads joystick, mouse, object and keyboard state through the module from hand-built memory, and
 * checks out-of-range reads. Alloc zeroes each block, and Vector and JoyStick build the containers
 * the module expects. BitAt and Read reach single buttons through the module's bit iterator, so
 * every button check passes through BoolIteratorInit, BoolIteratorAdvance and BoolIteratorDeref.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The device objects come from the input library, so each test lays one out in unmanaged memory
/// at the offsets the module reads; every reading goes through the module.
/// </summary>
public unsafe class DeviceStateTests
{
    static byte* Alloc(int size)
    {
        var memory = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) {
            memory[i] = 0;
        }
        return memory;
    }

    /// <summary>
    /// A vector whose first and last pointers (offsets 12 and 16) span count 16-byte elements,
    /// with its _Aux_cont at offset 0 pointing back at it.
    /// </summary>
    static byte* Vector(byte* vector, int count)
    {
        var aux = (byte**)Alloc(4);
        *aux = vector;
        *(byte***)vector = aux;
        *(byte**)(vector + 12) = Alloc(count * 16);
        *(byte**)(vector + 16) = *(byte**)(vector + 12) + count * 16;
        return vector;
    }

    /// <summary>
    /// A joystick whose state (offset 56) holds the button bit vector at 0, the axes at 36 and the
    /// Vector3s at 140.
    /// </summary>
    static OIS.JoyStick* JoyStick(int buttons, params int[] pressed)
    {
        byte* joystick = Alloc(56 + 164);
        byte* state = (byte*)Module1.JoyStickGetState((OIS.JoyStick*)joystick);
        Vector(state, 0);
        *(int*)(state + 8) = buttons;
        // The word vector sits 12 bytes into the state; the count written at offset 8 just above
        // is what BoolVectorSize later returns.
        byte* words = Vector(state + 12, 0);
        *(byte**)(words + 16) = *(byte**)(words + 12) = Alloc((buttons + 31) / 32 * 4);
        *(byte**)(words + 16) += (buttons + 31) / 32 * 4;
        // Each word holds 32 buttons, and (buttons + 31) / 32 rounds up: 40 buttons take 2 words,
        // and button 33 sets bit 1 of word 1.
        foreach (int button in pressed) {
            (*(uint**)(words + 12))[button / 32] |= 1u << button % 32;
        }
        return (OIS.JoyStick*)joystick;
    }

    static std.dx BitAt(OIS.JoyStick* joystick, int position)
    {
        var buttons = (std.aw*)Module1.JoyStickGetState(joystick);
        std.ed first;
        std.dx bit;
        Module1.WordVectorBegin((std.ee*)((nint)buttons + 12), &first);
        // WordVectorBegin's result keeps the first word's pointer at offset 4. The iterator starts
        // there at bit 0 and is then moved to the wanted position.
        Module1.BoolIteratorInit(&bit, *(uint**)((nint)(&first) + 4), (std._Container_base_aux*)buttons);
        Module1.BoolIteratorAdvance(&bit, position);
        return bit;
    }

    static bool Read(std.dx bit)
    {
        std.dw reference;
        return Module1.BitReferenceValue(Module1.BoolIteratorDeref(&bit, &reference));
    }

    [Fact]
    public void JoyStickMouseAndObjectsReadBack()
    {
        OIS.JoyStick* joystick = JoyStick(40, 0, 5, 33, 39);
        byte* state = (byte*)Module1.JoyStickGetState(joystick);
        Vector(state + 36, 3);
        // Axis elements are 16 bytes, so int index 9 is byte 36, which is offset 4 in element 2.
        // That is why AxisVectorAt(2) + 4 reads 7.
        int* axes = *(int**)(state + 36 + 12);
        axes[1] = 10;
        axes[5] = -5;
        axes[9] = 7;
        Vector(state + 140, 2);
        // Float indexes 5 to 7 are bytes 20, 24 and 28, which are offsets 4, 8 and 12 of the
        // 16-byte element 1 that Vector3VectorAt(1) returns.
        float* vectors = *(float**)(state + 140 + 12);
        vectors[5] = 1.5f;
        vectors[6] = 2.5f;
        vectors[7] = 3.5f;

        Assert.Equal(3u, Module1.AxisVectorSize((std.ax*)(state + 36)));
        Assert.Equal(7, *(int*)((nint)Module1.AxisVectorAt((std.ax*)(state + 36), 2) + 4));
        Assert.Equal(2u, Module1.Vector3VectorSize((std.ay*)(state + 140)));
        float* vector = (float*)Module1.Vector3VectorAt((std.ay*)(state + 140), 1);
        Assert.Equal(new[] { 1.5f, 2.5f, 3.5f }, new[] { vector[1], vector[2], vector[3] });

        Assert.Equal(40u, Module1.BoolVectorSize((std.aw*)state));
        std.dx bit = BitAt(joystick, 0);
        var forward = new List<int>();
        for (int i = 0; i < 40; i++) {
            if (Read(bit)) forward.Add(i);
            // Stopping at 39 keeps the iterator on the last bit, because the last test shows that
            // reading one past it throws.
            if (i < 39) Module1.BoolIteratorAdvance(&bit, 1);
        }
        Assert.Equal(new[] { 0, 5, 33, 39 }, forward);
        var backward = new List<int>();
        for (int i = 39; i >= 0; i--) {
            if (Read(bit)) backward.Add(i);
            if (i > 0) Module1.BoolIteratorAdvance(&bit, -1);
        }
        Assert.Equal(new[] { 39, 33, 5, 0 }, backward);

        byte* mouse = Alloc(48 + 60);
        OIS.MouseState* mouseState = Module1.MouseGetState((OIS.Mouse*)mouse);
        int* fields = (int*)mouseState;
        fields[0] = 800;
        fields[1] = 600;
        // Field 14 is the button mask: MB_Left is bit 0 and MB_Middle is bit 2, which gives 5.
        // Fields 3, 7 and 11 are set so the test can see the clear zero them while fields 0 and 1
        // survive.
        fields[3] = fields[7] = fields[11] = 9;
        fields[14] = 1 << (int)OIS.MouseButtonID.MB_Left | 1 << (int)OIS.MouseButtonID.MB_Middle;
        Assert.True(Module1.MouseStateButtonDown(mouseState, OIS.MouseButtonID.MB_Left));
        Assert.True(Module1.MouseStateButtonDown(mouseState, OIS.MouseButtonID.MB_Middle));
        Assert.False(Module1.MouseStateButtonDown(mouseState, OIS.MouseButtonID.MB_Right));
        Module1.MouseStateClear(mouseState);
        Assert.False(Module1.MouseStateButtonDown(mouseState, OIS.MouseButtonID.MB_Left));
        Assert.False(Module1.MouseStateButtonDown(mouseState, OIS.MouseButtonID.MB_Middle));
        Assert.Equal(new[] { 800, 600, 0, 0, 0 }, new[] { fields[0], fields[1], fields[3], fields[7], fields[11] });

        // 48 bytes cover the last field the module reads, the creator pointer at offset 44.
        byte* device = Alloc(48);
        Module1.amg((std.aa*)(device + 4));
        Module1.ToNativeString((std.aa*)(device + 4), "Pad Vendor");
        *(int*)(device + 32) = (int)OIS.Type.OISJoyStick;
        *(byte**)(device + 44) = mouse;
        Assert.Equal("Pad Vendor", Module1.ToManagedString(Module1.ObjectVendor((OIS.Object*)device)));
        Assert.Equal(OIS.Type.OISJoyStick, Module1.ObjectType((OIS.Object*)device));
        Assert.Equal((nint)mouse, (nint)Module1.ObjectCreator((OIS.Object*)device));

        byte* keyboard = Alloc(60);
        *(int*)(keyboard + 56) = (int)OIS.Keyboard.TextTranslationMode.Unicode;
        Assert.Equal(OIS.Keyboard.TextTranslationMode.Unicode, Module1.KeyboardTextTranslation((OIS.Keyboard*)keyboard));
    }

    [Fact]
    public void ReadsOutsideTheVectorsAreReportedAsInvalidParameters()
    {
        OIS.JoyStick* joystick = JoyStick(40);
        var axes = (std.ax*)((nint)Module1.JoyStickGetState(joystick) + 36);
        Vector((byte*)axes, 3);
        // Index 3 of a 3-element vector is one past the last element.
        Assert.Throws<System.ArgumentException>(() => { Module1.AxisVectorAt(axes, 3); });

        // A lambda cannot capture a local whose address is taken, so a stackalloc pointer lets the
        // lambda and the following lines share one iterator.
        std.dx* bit = stackalloc std.dx[1];
        *bit = BitAt(joystick, 38);
        // Bit 38 plus 3 is 41, past the 40 bits, and fails with an ArgumentException. Bit 38 plus
        // 2 reaches 40, the end position: moving there is allowed, but reading there is not.
        Assert.Throws<System.ArgumentException>(() => { Module1.BoolIteratorAdvance(bit, 3); });
        Module1.BoolIteratorAdvance(bit, 2);
        Assert.Throws<System.ArgumentException>(() => { Read(*bit); });
    }
}
