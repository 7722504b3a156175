// Native types of the OIS input library and of the module's own native classes that the module
// names: value types with no fields, sized where a value is passed, stored or allocated (32-bit
// layout). Enums take OIS's numbering.
using System.Runtime.InteropServices;

namespace OIS
{
    /// <summary>
    /// Size = 12 makes locals and sizeof of this empty struct take 12 bytes, so native code can
    /// write a whole value into one. The types here with no Size take the one byte of an empty
    /// struct and cannot hold native data in place.
    /// </summary>
    public struct Axis { }

    public struct ConditionalEffect { }

    public struct Effect
    {
        public enum EForce { UnknownForce, ConstantForce, RampForce, PeriodicForce, ConditionalForce, CustomForce }

        public enum EType { Unknown, Constant, Ramp, Square, Triangle, Sine, SawToothUp, SawToothDown, Friction, Damper, Inertia, Spring, Custom }
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct Envelope { }

    public struct Exception { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ForceEffect { }

    public struct ForceFeedback { }

    public struct InputManager
    {
        public enum AddOnFactories { }
    }

    /// <summary>
    /// The tests allocate 56 + 164 bytes for one and reach its state 56 bytes in, through
    /// JoyStickGetState.
    /// </summary>
    public struct JoyStick { }

    public struct JoyStickEvent { }

    public struct JoyStickListener { }

    public struct JoyStickState { }

    public struct KeyEvent { }

    public struct Keyboard
    {
        public enum Modifier { }

        public enum TextTranslationMode { Off, Unicode, Ascii }
    }

    public struct Mouse { }

    /// <summary>
    /// Each value is also a bit position in the button mask the tests give MouseStateButtonDown:
    /// MB_Left (0) and MB_Middle (2) make the mask 1 | 4 = 5.
    /// </summary>
    public enum MouseButtonID { MB_Left, MB_Right, MB_Middle }

    public enum ComponentType { }

    public struct MouseEvent { }

    public struct MouseState { }

    /// <summary>
    /// In the tests an object is 48 bytes, which the module reads with its vendor string at offset
    /// 4, its type at 32 and its creator pointer at 44.
    /// </summary>
    public struct Object { }

    public enum Type { OISUnknown, OISKeyboard, OISMouse, OISJoyStick, OISTablet }

    public struct Vector3 { }
}

namespace MOIS
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct KeyListener_Director { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct MouseListener_Director { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct JoyStickListener_Director { }
}

namespace b
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct LanguageSupport { }

    public struct Progress
    {
        public enum State { NotStarted, Started, Finished }
    }

    internal class ThisModule { }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct hw { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct az { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct ba { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bb { }

public struct _s__ThrowInfo { }

public struct _EXCEPTION_POINTERS { }
