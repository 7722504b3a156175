// The managed side of the module: the events handed to receivers and the receiver interfaces
// that a caller implements. Each event wraps the native event pointer it was made from.
namespace MOIS
{
    /// <summary>
    /// The names match OIS.Type member for member and in the same order, and
    /// DeviceTypesConvertBothWays requires each converted value to keep its name.
    /// </summary>
    public enum Type { OISUnknown, OISKeyboard, OISMouse, OISJoyStick, OISTablet }

    public enum MouseButtonID { MB_Left, MB_Right, MB_Middle }

    public class Effect
    {
        public enum EForce { UnknownForce, ConstantForce, RampForce, PeriodicForce, ConditionalForce, CustomForce }

        public enum EType { Unknown, Constant, Ramp, Square, Triangle, Sine, SawToothUp, SawToothDown, Friction, Damper, Inertia, Spring, Custom }
    }

    /// <summary>
    /// The wrapper keeps the pointer, not a copy of the event, so Native is only meaningful while
    /// the native event behind it exists. The private constructor leaves the explicit cast as the
    /// only way to make one, and each cast makes a new object.
    /// </summary>
    public unsafe class KeyEvent
    {
        internal readonly OIS.KeyEvent* Native;

        private KeyEvent(OIS.KeyEvent* native) { Native = native; }

        public static explicit operator KeyEvent(OIS.KeyEvent* native) { return new KeyEvent(native); }
    }

    public unsafe class MouseEvent
    {
        internal readonly OIS.MouseEvent* Native;

        private MouseEvent(OIS.MouseEvent* native) { Native = native; }

        public static explicit operator MouseEvent(OIS.MouseEvent* native) { return new MouseEvent(native); }
    }

    public unsafe class JoyStickEvent
    {
        internal readonly OIS.JoyStickEvent* Native;

        private JoyStickEvent(OIS.JoyStickEvent* native) { Native = native; }

        public static explicit operator JoyStickEvent(OIS.JoyStickEvent* native) { return new JoyStickEvent(native); }
    }

    /// <summary>
    /// Each method receives a wrapper made around a native event. The mouse and joystick methods
    /// also pass the button, axis or element index as a separate argument.
    /// </summary>
    public interface IKeyListener_Receiver
    {
        bool KeyPressed(KeyEvent arg);
        bool KeyReleased(KeyEvent arg);
    }

    public interface IMouseListener_Receiver
    {
        bool MouseMoved(MouseEvent arg);
        bool MousePressed(MouseEvent arg, MouseButtonID id);
        bool MouseReleased(MouseEvent arg, MouseButtonID id);
    }

    public interface IJoyStickListener_Receiver
    {
        bool ButtonPressed(JoyStickEvent arg, int button);
        bool ButtonReleased(JoyStickEvent arg, int button);
        bool AxisMoved(JoyStickEvent arg, int axis);
        bool SliderMoved(JoyStickEvent arg, int index);
        bool PovMoved(JoyStickEvent arg, int index);
        bool Vector3Moved(JoyStickEvent arg, int index);
    }
}
