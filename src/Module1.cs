internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the process, so native
    /// code holding a pointer to it keeps seeing the current value. Uninitialized is a once-only
    /// latch: DomainUnload flips it from 0 to 1 with Interlocked.Exchange, so its teardown body
    /// runs at most once even if the event fires again. ResetUninitialized puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int Uninitialized;
    /// <summary>
    /// Progress of vtable setup, set back to NotStarted by ResetInitializedVtables; nothing else
    /// here reads it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static b.Progress.State InitializedVtables;
    /// <summary>
    /// Cleared by ResetIsDefaultDomain; no other member here sets or reads it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool IsDefaultDomain;
    /// <summary>
    /// Progress of native-side initialization; ResetInitializedNative returns it to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static b.Progress.State InitializedNative;
    /// <summary>
    /// DomainUnload only tears anything down while this is nonzero, so a domain that never finished
    /// initializing skips the unload callbacks. ResetInitialized clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int Initialized;
    /// <summary>
    /// Progress of per-process initialization; ResetInitializedPerProcess returns it to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static b.Progress.State InitializedPerProcess;
    /// <summary>
    /// Progress of per-appdomain initialization; ResetInitializedPerAppDomain returns it to
    /// NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static b.Progress.State InitializedPerAppDomain;
    /// <summary>
    /// Capacity, in entries, of the per-appdomain exit list; _initatexit_app_domain sets it to 32
    /// when it allocates the 128-byte block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Encoded pointer to the start of the per-appdomain exit list, produced by _encode_pointer in
    /// _initatexit_app_domain; it must be decoded before use.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* __onexitbegin_app_domain;
    /// <summary>
    /// End of the used part of the exit list; it starts equal to __onexitbegin_app_domain, which
    /// means the list is empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value for the lock object, or null when no lock exists. GetLockHandle rebuilds
    /// a GCHandle from it, and SetLockObject and InitializeLock null it before handing a new object
    /// to alk.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* LockHandle;
    /// <summary>
    /// Reference count for the lock: InitializeLock sets it to 0 when it creates the lock and then
    /// adds one. DecrementLockCount and UninitializeLock subtract one and call alm when it reaches
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int LockCount;
    /// <summary>
    /// The attribute pair used on every extern declaration below: MethodImplOptions.Unmanaged marks
    /// the body as native code, and SuppressUnmanagedCodeSecurity skips the code-access security
    /// stack walk on each call. Only the signatures are visible here, so pointer arguments must
    /// match the native layouts that the helpers further down read by fixed byte offsets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void aly(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void alz(std.exception* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.exception* ama(std.exception* p0, std.exception* p1);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void delete(void* p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.aa* amb(std.aa* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amc(OIS.Effect* p0, short p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe short amd(OIS.Effect* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.ForceEffect* ame(OIS.Effect* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.Effect* amf(OIS.Effect* p0, OIS.Effect.EForce p1, OIS.Effect.EType p2);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* @new(uint p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void _invalid_parameter_noinfo();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.aa* amg(std.aa* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.exception* ama(std.exception* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.exception* ama(std.exception* p0, sbyte** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static int __CxxQueryExceptionSize();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int __CxxDetectRethrow(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.aa* amg(std.aa* p0, std.aa* p1);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void amh(std.aa* p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial sbyte* ami(std.aa* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void amj();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.Exception* amk();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void aml(OIS.Exception* p0, OIS.Exception* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amm(OIS.ForceFeedback* p0, OIS.Effect.EForce p1, OIS.Effect.EType p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.cy* amn(OIS.ForceFeedback* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amo(OIS.InputManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.InputManager* amp(std.ap* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.InputManager* amp(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amq(OIS.InputManager* p0, OIS.InputManager.AddOnFactories p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amr(OIS.InputManager* p0, OIS.Object* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe OIS.Object* ams(OIS.InputManager* p0, OIS.Type p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, std.aa* p3);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.aa* amg(std.aa* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.ar* amt(OIS.InputManager* p0, std.ar* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int amu(OIS.InputManager* p0, OIS.Type p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.aa* amv(OIS.InputManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static uint amw();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.aa* amx(OIS.InputManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int amy(OIS.JoyStick* p0, OIS.ComponentType p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void amz(OIS.JoyStick* p0, float p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe float ana(OIS.JoyStick* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public extern static unsafe bool anb(OIS.Keyboard* p0, OIS.Keyboard.Modifier p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.aa* amb(std.aa* p0, std.aa* p1);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe partial bool anc(std.aa* p0, std.aa* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe std.go* ane(std.go* p0, std.go* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe void* _getFiberPtrId();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void _amsg_exit(int p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void __security_init_cookie();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void Sleep(uint p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void anf(string p0, System.Exception p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void anf(string p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void ang();

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void anh(System.Exception p0, System.Exception p1);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void ani(System.EventHandler p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void _cexit();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
    public extern static void terminate();

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial std.locale.facet* ank(std.locale.facet* p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void anl(int p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void anm(int p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void abort();

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _encode_pointer(void* p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _decode_pointer(void* p0);

    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _encoded_null();

    /// <summary>
    /// Converts a managed string to the native string at ostr. The string is marshalled to a
    /// temporary ANSI buffer in unmanaged memory and passed to amb, then freed, so amb must copy
    /// the characters rather than keep the pointer.
    /// </summary>
    internal static unsafe void ToNativeString(std.aa* ostr, string mstr)
    {
        // A null input is refused with NullReferenceException before any unmanaged memory is
        // allocated, so nothing has to be freed on that path.
        if (mstr == null) {
            throw new System.NullReferenceException("A null string cannot be converted to an Ogre string.");
        }
        // StringToHGlobalAnsi allocates a zero-terminated buffer in the system ANSI code page;
        // characters outside that code page do not survive the round trip.
        var ansiString = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(mstr);
        amb(ostr, (sbyte*)ansiString.ToPointer());
        // The buffer is released right after amb returns; if amb throws, this line is skipped and
        // the buffer stays allocated.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(ansiString);
    }

    /// <summary>
    /// Copy-assigns one envelope onto another and returns the destination. The base part goes
    /// through ForceEffectCopy first, then the four 16-bit fields at byte offsets 4, 6, 8 and 10
    /// are copied one by one. EnvelopeIsUsed reads the same four fields.
    /// </summary>
    internal static unsafe OIS.Envelope* EnvelopeCopy(OIS.Envelope* t, OIS.Envelope* x)
    {
        // ForceEffectCopy only returns t, so the base part writes nothing and any bytes before
        // offset 4 keep the destination's value.
        ForceEffectCopy((OIS.ForceEffect*)t, (OIS.ForceEffect*)x);
        *(ushort*)((nint)t + 4) = *(ushort*)((nint)x + 4);
        *(ushort*)((nint)t + 6) = *(ushort*)((nint)x + 6);
        *(ushort*)((nint)t + 8) = *(ushort*)((nint)x + 8);
        *(ushort*)((nint)t + 10) = *(ushort*)((nint)x + 10);
        // The destination is returned, so calls can be chained as with an assignment operator.
        OIS.Envelope* result = t;
        return result;
    }

    /// <summary>
    /// Base-class copy that copies no fields; it only hands back the destination pointer for
    /// EnvelopeCopy and similar callers.
    /// </summary>
    internal static unsafe OIS.ForceEffect* ForceEffectCopy(OIS.ForceEffect* t, OIS.ForceEffect* x)
    {
        OIS.ForceEffect* result = t;
        return result;
    }

    /// <summary>
    /// Destruction of a conditional effect runs only the base destructor: the pointer is cast to
    /// OIS.ForceEffect* and passed to sz.
    /// </summary>
    internal static unsafe void ConditionalEffectDestroy(OIS.ConditionalEffect* t)
    {
        sz((OIS.ForceEffect*)t);
    }

    /// <summary>
    /// True when any of the four 16-bit envelope fields at offsets 4, 6, 8 and 10 is nonzero. They
    /// are OR-ed together so one comparison covers all four; for example values 0, 0, 250, 0 give
    /// 250, which is not zero, so the result is true, and four zeros give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EnvelopeIsUsed(OIS.Envelope* t)
    {
        return (*(ushort*)((nint)t + 4) | *(ushort*)((nint)t + 6) | *(ushort*)((nint)t + 8) | *(ushort*)((nint)t + 10)) != 0;
    }

    /// <summary>
    /// Same as ConditionalEffectDestroy: the envelope has no destruction of its own beyond the base
    /// part handed to sz.
    /// </summary>
    internal static unsafe void EnvelopeDestroy(OIS.Envelope* t)
    {
        sz((OIS.ForceEffect*)t);
    }

    /// <summary>
    /// Copy-assigns one parameter list onto another through ty, using the tree view std.aq that the
    /// Param helpers below work on, and returns the destination.
    /// </summary>
    internal static unsafe std.ap* ParamListCopy(std.ap* t, std.ap* x)
    {
        ty((std.aq*)t, (std.aq*)x);
        std.ap* result = t;
        return result;
    }

    /// <summary>
    /// Destroys a parameter list and, when bit 0 of x is set, also frees its memory with delete.
    /// Passing 1 destroys and frees, passing 0 only destroys, for example for an object that lives
    /// inside another block. The pointer is returned either way, but after a free it must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* ParamListDeletingDestroy(std.ap* t, uint x)
    {
        // The contents are torn down before the memory is released, because ParamListDestroy still
        // reads the list through t.
        ParamListDestroy(t);
        if ((x & 1u) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// Hands the list, viewed as a std.aq tree, to tx for destruction.
    /// </summary>
    internal static unsafe void ParamListDestroy(std.ap* t)
    {
        tx((std.aq*)t);
    }

    /// <summary>
    /// Copy-assigns a device list through uo on the std.at tree view that the Device helpers use,
    /// and returns the destination.
    /// </summary>
    internal static unsafe std.ar* DeviceListCopy(std.ar* t, std.ar* x)
    {
        uo((std.at*)t, (std.at*)x);
        std.ar* result = t;
        return result;
    }

    /// <summary>
    /// Same pattern as ParamListDeletingDestroy: always destroy, free only when bit 0 of x is set,
    /// and return the pointer either way.
    /// </summary>
    internal static unsafe void* DeviceListDeletingDestroy(std.ar* t, uint x)
    {
        DeviceListDestroy(t);
        if ((x & 1u) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// Hands the list, viewed as a std.at tree, to un for destruction.
    /// </summary>
    internal static unsafe void DeviceListDestroy(std.ar* t)
    {
        un((std.at*)t);
    }

    /// <summary>
    /// The bool vector stores its element count as a 32-bit value at offset 8, so the size is a
    /// direct read with no pointer arithmetic. The bit-iterator range checks read the same offset
    /// (through acr) as the bit count.
    /// </summary>
    internal static unsafe uint BoolVectorSize(std.aw* t)
    {
        uint result;
        result = (uint)(*(int*)((nint)t + 8));
        return result;
    }

    /// <summary>
    /// The axis vector keeps its first and one-past-last element pointers at offsets 12 and 16.
    /// Their byte difference divided by 16 (shift by 4) is the element count. For example first
    /// 0x2000 and last 0x2030 differ by 48 bytes, which gives 3 axes.
    /// </summary>
    internal static unsafe uint AxisVectorSize(std.ax* t)
    {
        uint result;
        result = (uint)((*(int*)((nint)t + 16) - *(int*)((nint)t + 12)) >> 4);
        return result;
    }

    /// <summary>
    /// Same computation as AxisVectorSize: 16-byte elements between the pointers at offsets 12 and
    /// 16.
    /// </summary>
    internal static unsafe uint Vector3VectorSize(std.ay* t)
    {
        uint result;
        result = (uint)((*(int*)((nint)t + 16) - *(int*)((nint)t + 12)) >> 4);
        return result;
    }

    /// <summary>
    /// A begin iterator points at the leftmost node, which the head node holds in its left link.
    /// Every tree here keeps its head node pointer at offset 24.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamTreeBegin(std.aq* t, std.aq.iterator* x)
    {
        ParamIteratorInit(x, *ParamTreeLeftmost(t), t);
        std.aq.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of ParamTreeBegin; it points at the same leftmost node.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamTreeBegin(std.aq* t, std.aq.const_iterator* x)
    {
        ParamConstIteratorInit(x, *ParamTreeLeftmost(t), t);
        std.aq.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// The end position is the head node itself, stored at offset 24. Because the head is never a
    /// real element, Deref refuses it and Inc reports it as invalid.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamTreeEnd(std.aq* t, std.aq.iterator* x)
    {
        ParamIteratorInit(x, *(std.bk._Node**)((nint)t + 24), t);
        std.aq.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of ParamTreeEnd; it also points at the head node.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamTreeEnd(std.aq* t, std.aq.const_iterator* x)
    {
        ParamConstIteratorInit(x, *(std.bk._Node**)((nint)t + 24), t);
        std.aq.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// The element count lives at offset 28. ParamTreeInit and ParamTreeClear set it to zero, and
    /// ParamTreeCopy overwrites it.
    /// </summary>
    internal static unsafe uint ParamTreeSize(std.aq* t)
    {
        uint result;
        result = (uint)(*(int*)((nint)t + 28));
        return result;
    }

    /// <summary>
    /// True only when the stored count at offset 28 is zero. The head's links are not checked.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParamTreeEmpty(std.aq* t)
    {
        return ParamTreeSize(t) == 0;
    }

    /// <summary>
    /// Empties the tree. All real nodes are freed from the root down, then the head is restored to
    /// its empty state: root, leftmost and rightmost all point back to the head and the count is
    /// zero.
    /// </summary>
    internal static unsafe void ParamTreeClear(std.aq* t)
    {
        // The root must be read before it is overwritten below; after the reset *ParamTreeRoot(t)
        // is the head, and the nodes could no longer be reached.
        ParamTreeErase(t, *ParamTreeRoot(t));
        *ParamTreeRoot(t) = *(std.bk._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
        *ParamTreeLeftmost(t) = *(std.bk._Node**)((nint)t + 24);
        *ParamTreeRightmost(t) = *(std.bk._Node**)((nint)t + 24);
    }

    /// <summary>
    /// Default-constructs a mutable iterator by reusing the const version; the two share one
    /// layout, so the cast is only a reinterpretation.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamIteratorInit(std.aq.iterator* t)
    {
        ParamConstIteratorInit((std.aq.const_iterator*)t);
        return t;
    }

    /// <summary>
    /// Advances a mutable iterator to the next node in key order by reusing the const increment.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamIteratorIncrement(std.aq.iterator* t)
    {
        ParamConstIteratorIncrement((std.aq.const_iterator*)t);
        std.aq.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Moves a mutable iterator to the previous node by reusing the const decrement.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamIteratorDecrement(std.aq.iterator* t)
    {
        ParamConstIteratorDecrement((std.aq.const_iterator*)t);
        std.aq.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Builds an unattached iterator: the container word at offset 0 is cleared by the base
    /// initializer, and the node pointer at offset 4 is set to zero. Until it is re-initialized
    /// with a tree, IteratorHasContainer is false and any move or compare goes to
    /// _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamConstIteratorInit(std.aq.const_iterator* t)
    {
        ParamIteratorBaseInit((std.bd*)t);
        *(int*)((nint)t + 4) = 0;
        return t;
    }

    /// <summary>
    /// Wrapper that runs ParamConstIteratorInc and returns the same iterator.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamConstIteratorIncrement(std.aq.const_iterator* t)
    {
        ParamConstIteratorInc(t);
        std.aq.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Wrapper that runs ParamConstIteratorDec and returns the same iterator.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamConstIteratorDecrement(std.aq.const_iterator* t)
    {
        ParamConstIteratorDec(t);
        std.aq.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Two iterators are equal when their node pointers at offset 4 match. Before comparing, both
    /// must be attached and to the same container.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParamConstIteratorEquals(std.aq.const_iterator* t, std.aq.const_iterator* _Right)
    {
        // Comparing a detached iterator, or iterators taken from different trees, is reported
        // through _invalid_parameter_noinfo.
        if (!IteratorHasContainer((std._Iterator_base_aux*)t) || !IteratorSameContainer((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        // Only the node addresses are compared; two end iterators of the same tree are equal
        // because both hold the head node.
        return *(int*)((nint)t + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Device-tree counterpart of ParamTreeBegin: the head's left link gives the leftmost node.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceTreeBegin(std.at* t, std.at.iterator* x)
    {
        DeviceIteratorInit(x, *DeviceTreeLeftmost(t), t);
        std.at.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of DeviceTreeBegin.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceTreeBegin(std.at* t, std.at.const_iterator* x)
    {
        DeviceConstIteratorInit(x, *DeviceTreeLeftmost(t), t);
        std.at.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Device-tree end: the head node stored at offset 24.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceTreeEnd(std.at* t, std.at.iterator* x)
    {
        DeviceIteratorInit(x, *(std.bl._Node**)((nint)t + 24), t);
        std.at.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of DeviceTreeEnd.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceTreeEnd(std.at* t, std.at.const_iterator* x)
    {
        DeviceConstIteratorInit(x, *(std.bl._Node**)((nint)t + 24), t);
        std.at.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Element count of the device tree, stored at offset 28 as in the other trees.
    /// </summary>
    internal static unsafe uint DeviceTreeSize(std.at* t)
    {
        uint result;
        result = (uint)(*(int*)((nint)t + 28));
        return result;
    }

    /// <summary>
    /// True when the device tree's stored count is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DeviceTreeEmpty(std.at* t)
    {
        return DeviceTreeSize(t) == 0;
    }

    /// <summary>
    /// Empties the device tree in the same order as ParamTreeClear: the nodes are erased first,
    /// then the head links and the count are reset.
    /// </summary>
    internal static unsafe void DeviceTreeClear(std.at* t)
    {
        DeviceTreeErase(t, *DeviceTreeRoot(t));
        *DeviceTreeRoot(t) = *(std.bl._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
        *DeviceTreeLeftmost(t) = *(std.bl._Node**)((nint)t + 24);
        *DeviceTreeRightmost(t) = *(std.bl._Node**)((nint)t + 24);
    }

    /// <summary>
    /// Default-constructs a mutable device iterator through the const initializer.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceIteratorInit(std.at.iterator* t)
    {
        DeviceConstIteratorInit((std.at.const_iterator*)t);
        return t;
    }

    /// <summary>
    /// Moves a mutable device iterator to the next node.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceIteratorIncrement(std.at.iterator* t)
    {
        DeviceConstIteratorIncrement((std.at.const_iterator*)t);
        std.at.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Moves a mutable device iterator to the previous node.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceIteratorDecrement(std.at.iterator* t)
    {
        DeviceConstIteratorDecrement((std.at.const_iterator*)t);
        std.at.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Builds a detached device iterator with a zero container word and a zero node pointer.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceConstIteratorInit(std.at.const_iterator* t)
    {
        DeviceIteratorBaseInit((std.bf*)t);
        *(int*)((nint)t + 4) = 0;
        return t;
    }

    /// <summary>
    /// Wrapper that runs DeviceConstIteratorInc and returns the iterator.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceConstIteratorIncrement(std.at.const_iterator* t)
    {
        DeviceConstIteratorInc(t);
        std.at.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Wrapper that runs DeviceConstIteratorDec and returns the iterator.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceConstIteratorDecrement(std.at.const_iterator* t)
    {
        DeviceConstIteratorDec(t);
        std.at.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Device-tree equality under the same rules as ParamConstIteratorEquals: both attached, same
    /// container, equal node pointers.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DeviceConstIteratorEquals(std.at.const_iterator* t, std.at.const_iterator* _Right)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)t) || !IteratorSameContainer((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((nint)t + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Pins a managed joystick receiver in place for native code: a normal GCHandle keeps the
    /// object alive, and the handle's value is stored in the first 32-bit word of x.
    /// JoyStickReceiverRootTarget turns that word back into the object, and
    /// JoyStickReceiverRootFree must run exactly once to release it.
    /// </summary>
    internal static unsafe az* JoyStickReceiverRootInit(az* x, MOIS.IJoyStickListener_Receiver t)
    {
        // A normal (not pinned) handle is enough because native code never touches the object's
        // memory; it only passes the handle value back.
        var gch = System.Runtime.InteropServices.GCHandle.Alloc(t);
        var gcp = (System.IntPtr)gch;
        *(int*)x = gcp.ToInt32();
        return x;
    }

    /// <summary>
    /// Releases the handle stored by JoyStickReceiverRootInit and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void JoyStickReceiverRootFree(az* t)
    {
        // The 32-bit slot is widened back to an IntPtr and cast to GCHandle; this works only on a
        // value that Init produced and that has not already been freed.
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        // After Free the target can be collected. The slot is zeroed next, so a stale value is not
        // mistaken for a live handle.
        hnd.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Key-listener counterpart of JoyStickReceiverRootInit: one GCHandle per receiver, kept in the
    /// first word of x.
    /// </summary>
    internal static unsafe ba* KeyReceiverRootInit(ba* x, MOIS.IKeyListener_Receiver t)
    {
        var gch = System.Runtime.InteropServices.GCHandle.Alloc(t);
        var gcp = (System.IntPtr)gch;
        *(int*)x = gcp.ToInt32();
        return x;
    }

    /// <summary>
    /// Frees the key receiver handle and clears its slot; it pairs one-to-one with
    /// KeyReceiverRootInit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void KeyReceiverRootFree(ba* t)
    {
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        hnd.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Mouse-listener counterpart of JoyStickReceiverRootInit.
    /// </summary>
    internal static unsafe bb* MouseReceiverRootInit(bb* x, MOIS.IMouseListener_Receiver t)
    {
        var gch = System.Runtime.InteropServices.GCHandle.Alloc(t);
        var gcp = (System.IntPtr)gch;
        *(int*)x = gcp.ToInt32();
        return x;
    }

    /// <summary>
    /// Frees the mouse receiver handle and clears its slot; it pairs one-to-one with
    /// MouseReceiverRootInit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void MouseReceiverRootFree(bb* t)
    {
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        hnd.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// First link of a destruction chain that peels the parameter tree's base layers: traits, then
    /// value, then node, then pointer, each cast to the next base type. The last link hands the
    /// pointer to wl.
    /// </summary>
    internal static unsafe void ParamTraitsDestroy(std.bc* t)
    {
        ParamTreeValDestroy((std.bg*)t);
    }

    /// <summary>
    /// Base initializer for parameter iterators; it ends in IteratorBaseAuxInit, which zeroes the
    /// container word.
    /// </summary>
    internal static unsafe std.bd* ParamIteratorBaseInit(std.bd* t)
    {
        ParamIteratorBaseAuxInit((std.bh*)t);
        return t;
    }

    /// <summary>
    /// Device-tree version of the destruction chain; it ends in xk through DeviceTreePtrDestroy.
    /// </summary>
    internal static unsafe void DeviceTraitsDestroy(std.be* t)
    {
        DeviceTreeValDestroy((std.bi*)t);
    }

    /// <summary>
    /// Base initializer for device iterators; it zeroes the container word the same way.
    /// </summary>
    internal static unsafe std.bf* DeviceIteratorBaseInit(std.bf* t)
    {
        DeviceIteratorBaseAuxInit((std.bj*)t);
        return t;
    }

    /// <summary>
    /// Value layer of the parameter destruction chain; it passes on to the node layer.
    /// </summary>
    internal static unsafe void ParamTreeValDestroy(std.bg* t)
    {
        ParamTreeNodDestroy((std.bk*)t);
    }

    /// <summary>
    /// Shared iterator base setup: the container word at offset 0 is set to zero.
    /// </summary>
    internal static unsafe std.bh* ParamIteratorBaseAuxInit(std.bh* t)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Value layer of the device destruction chain.
    /// </summary>
    internal static unsafe void DeviceTreeValDestroy(std.bi* t)
    {
        DeviceTreeNodDestroy((std.bl*)t);
    }

    /// <summary>
    /// Device iterator base setup; like the parameter version, it zeroes the container word.
    /// </summary>
    internal static unsafe std.bj* DeviceIteratorBaseAuxInit(std.bj* t)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Node layer of the parameter destruction chain.
    /// </summary>
    internal static unsafe void ParamTreeNodDestroy(std.bk* t)
    {
        ParamTreePtrDestroy((std.bm*)t);
    }

    /// <summary>
    /// Node layer of the device destruction chain.
    /// </summary>
    internal static unsafe void DeviceTreeNodDestroy(std.bl* t)
    {
        DeviceTreePtrDestroy((std.bn*)t);
    }

    /// <summary>
    /// Last link of the parameter chain: the tree, viewed as std.bv, goes to wl.
    /// </summary>
    internal static unsafe void ParamTreePtrDestroy(std.bm* t)
    {
        wl((std.bv*)t);
    }

    /// <summary>
    /// Last link of the device chain: the tree, viewed as std.cf, goes to xk.
    /// </summary>
    internal static unsafe void DeviceTreePtrDestroy(std.bn* t)
    {
        xk((std.cf*)t);
    }

    /// <summary>
    /// Parameter nodes hold left, parent and right links at offsets 0, 4 and 8 and the stored value
    /// from offset 12. The colour byte sits at 68 and the nil flag at 69, so the value part takes
    /// 56 bytes (12 to 67).
    /// </summary>
    internal static unsafe sbyte* ParamNodeColor(std.bk._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 68);
        return result;
    }

    /// <summary>
    /// The nil flag at offset 69 is nonzero only on the head sentinel. Every traversal loop below
    /// stops on it instead of on a null pointer.
    /// </summary>
    internal static unsafe sbyte* ParamNodeIsNil(std.bk._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 69);
        return result;
    }

    /// <summary>
    /// The left link is the first field, so the node address itself is the address of the link.
    /// </summary>
    internal static unsafe std.bk._Node** ParamNodeLeft(std.bk._Node* _Pnode)
    {
        std.bk._Node** result = (std.bk._Node**)_Pnode;
        return result;
    }

    /// <summary>
    /// The parent link sits at offset 4. On the head node this slot holds the root, which
    /// ParamTreeRoot relies on.
    /// </summary>
    internal static unsafe std.bk._Node** ParamNodeParent(std.bk._Node* _Pnode)
    {
        std.bk._Node** result = (std.bk._Node**)((nint)_Pnode + 4);
        return result;
    }

    /// <summary>
    /// The right link sits at offset 8. On the head node this slot holds the rightmost (largest)
    /// node.
    /// </summary>
    internal static unsafe std.bk._Node** ParamNodeRight(std.bk._Node* _Pnode)
    {
        std.bk._Node** result = (std.bk._Node**)((nint)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Makes this tree a copy of _Right's structure. wb receives the source root and this tree's
    /// head node, and its result becomes the new root. The count is then copied, and leftmost and
    /// rightmost are recomputed from the new root, because the head's links are not set by wb's
    /// result alone.
    /// </summary>
    internal static unsafe void ParamTreeCopy(std.aq* t, std.aq* _Right)
    {
        *ParamTreeRoot(t) = wb(t, *ParamTreeRoot(_Right), *(std.bk._Node**)((nint)t + 24));
        *(int*)((nint)t + 28) = (int)ParamTreeSize(_Right);

        // A non-nil root means the copy has nodes, so the extremes come from walking down-left and
        // down-right. For an empty source, all three head links fall back to the head itself,
        // which is the empty-tree invariant set by ParamTreeInit.
        if (*ParamNodeIsNil(*ParamTreeRoot(t)) == 0)
        {
            *ParamTreeLeftmost(t) = ParamTreeMin(*ParamTreeRoot(t));
            *ParamTreeRightmost(t) = ParamTreeMax(*ParamTreeRoot(t));
        }
        else
        {
            *ParamTreeLeftmost(t) = *(std.bk._Node**)((nint)t + 24);
            *ParamTreeRightmost(t) = *(std.bk._Node**)((nint)t + 24);
        }
    }

    /// <summary>
    /// Frees a whole subtree without a stack of its own: each loop iteration erases the right
    /// subtree by recursion, then continues with the left child. Recursion depth therefore follows
    /// right links only. A node is destroyed and deallocated only after its left child has been
    /// read.
    /// </summary>
    internal static unsafe void ParamTreeErase(std.aq* t, std.bk._Node* _Rootnode)
    {
        // The loop variable _Node walks down the left spine; _Rootnode is moved to the next node
        // at the end of each pass, so it always names the node being freed. The loop stops when it
        // reaches the nil head, which every leaf link points to.
        for (std.bk._Node* _Node = _Rootnode; *ParamNodeIsNil(_Node) == 0; _Rootnode = _Node)
        {
            // The right subtree goes first, through a recursive call, while _Rootnode is still
            // valid.
            ParamTreeErase(t, *ParamNodeRight(_Node));
            // The left child is saved before the node is freed; reading it afterwards would touch
            // released memory.
            _Node = *ParamNodeLeft(_Node);
            // The stored value is destroyed first (for parameter nodes this ends in yn), and only
            // then is the node memory returned.
            ParamNodeDestroy((std.bw*)((nint)t + 12), _Rootnode);

            // A count of 1 is passed, but ParamNodeDeallocate ignores it and deletes the single
            // node.
            ParamNodeDeallocate((std.bw*)((nint)t + 12), _Rootnode, 1);
        }
    }

    /// <summary>
    /// Returns the address of the slot holding the smallest node: the head's left link.
    /// </summary>
    internal static unsafe std.bk._Node** ParamTreeLeftmost(std.aq* t)
    {
        std.bk._Node** result = ParamNodeLeft(*(std.bk._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Left rotation around _Wherenode: its right child _Node moves up into its place, _Node's left
    /// subtree becomes _Wherenode's right subtree, and _Wherenode becomes _Node's left child.
    /// In-order sequence is kept. For example, parent P with right child N, where N has left child
    /// L, ends as N with left child P, and P gets right child L.
    /// </summary>
    internal static unsafe void ParamTreeRotateLeft(std.aq* t, std.bk._Node* _Wherenode)
    {
        // The child moving up is captured first, because the next line overwrites the link it came
        // from.
        std.bk._Node* _Node = *ParamNodeRight(_Wherenode);
        *ParamNodeRight(_Wherenode) = *ParamNodeLeft(_Node);

        // The moved subtree gets its parent link updated only when it is a real node; the nil
        // head's parent link holds the root and must not be overwritten here.
        if (*ParamNodeIsNil(*ParamNodeLeft(_Node)) == 0) {
            *ParamNodeParent(*ParamNodeLeft(_Node)) = _Wherenode;
        }
        *ParamNodeParent(_Node) = *ParamNodeParent(_Wherenode);

        // The slot that pointed at _Wherenode is redirected to _Node: the head's root slot when
        // _Wherenode was the root, otherwise the matching left or right link of its old parent.
        if (_Wherenode == *ParamTreeRoot(t)) {
            *ParamTreeRoot(t) = _Node;
        } else if (_Wherenode == *ParamNodeLeft(*ParamNodeParent(_Wherenode))) {
            *ParamNodeLeft(*ParamNodeParent(_Wherenode)) = _Node;
        } else {
            *ParamNodeRight(*ParamNodeParent(_Wherenode)) = _Node;
        }
        *ParamNodeLeft(_Node) = _Wherenode;
        *ParamNodeParent(_Wherenode) = _Node;
    }

    /// <summary>
    /// Walks right links until the next one is nil; the result is the largest node of the subtree.
    /// It must be given a real node, because the head's right link is not nil on a non-empty tree.
    /// </summary>
    internal static unsafe std.bk._Node* ParamTreeMax(std.bk._Node* _Pnode)
    {
        // Each step reads the right link and tests that target's nil flag, so the loop stops on
        // the last real node rather than on the sentinel.
        while (*ParamNodeIsNil(*ParamNodeRight(_Pnode)) == 0) {
            _Pnode = *ParamNodeRight(_Pnode);
        }
        std.bk._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Mirror of ParamTreeMax: it follows left links to the smallest node of the subtree.
    /// </summary>
    internal static unsafe std.bk._Node* ParamTreeMin(std.bk._Node* _Pnode)
    {
        while (*ParamNodeIsNil(*ParamNodeLeft(_Pnode)) == 0) {
            _Pnode = *ParamNodeLeft(_Pnode);
        }
        std.bk._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Returns the address of the head's right link, the slot holding the largest node.
    /// </summary>
    internal static unsafe std.bk._Node** ParamTreeRightmost(std.aq* t)
    {
        std.bk._Node** result = ParamNodeRight(*(std.bk._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Returns the address of the head's parent link, which holds the root. An empty tree stores
    /// the head itself there.
    /// </summary>
    internal static unsafe std.bk._Node** ParamTreeRoot(std.aq* t)
    {
        std.bk._Node** result = ParamNodeParent(*(std.bk._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Mirror of ParamTreeRotateLeft: the left child moves up, its right subtree moves across to
    /// _Wherenode's left, and _Wherenode becomes its right child.
    /// </summary>
    internal static unsafe void ParamTreeRotateRight(std.aq* t, std.bk._Node* _Wherenode)
    {
        std.bk._Node* _Node = *ParamNodeLeft(_Wherenode);
        *ParamNodeLeft(_Wherenode) = *ParamNodeRight(_Node);

        if (*ParamNodeIsNil(*ParamNodeRight(_Node)) == 0) {
            *ParamNodeParent(*ParamNodeRight(_Node)) = _Wherenode;
        }
        *ParamNodeParent(_Node) = *ParamNodeParent(_Wherenode);

        if (_Wherenode == *ParamTreeRoot(t)) {
            *ParamTreeRoot(t) = _Node;
        } else if (_Wherenode == *ParamNodeRight(*ParamNodeParent(_Wherenode))) {
            *ParamNodeRight(*ParamNodeParent(_Wherenode)) = _Node;
        } else {
            *ParamNodeLeft(*ParamNodeParent(_Wherenode)) = _Node;
        }
        *ParamNodeRight(_Node) = _Wherenode;
        *ParamNodeParent(_Wherenode) = _Node;
    }

    /// <summary>
    /// Allocator construction holds no state, so it only returns t.
    /// </summary>
    internal static unsafe std.bo* ParamAllocatorCreate(std.bo* t)
    {
        return t;
    }

    /// <summary>
    /// Frees one node with delete; the count argument is not used, so it must not be relied on to
    /// free arrays.
    /// </summary>
    internal static unsafe void ParamNodeDeallocate(std.bw* t, std.bk._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroys the value held in a node without freeing the node's memory; the allocator argument
    /// t is not used.
    /// </summary>
    internal static unsafe void ParamNodeDestroy(std.bw* t, std.bk._Node* _Ptr)
    {
        ParamNodeDestroyValue(_Ptr);
    }

    /// <summary>
    /// Builds a mutable iterator on node _Pnode of tree _Plist through the const initializer.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamIteratorInit(std.aq.iterator* t, std.bk._Node* _Pnode, std.aq* _Plist)
    {
        ParamConstIteratorInit((std.aq.const_iterator*)t, _Pnode, _Plist);
        return t;
    }

    /// <summary>
    /// Attaches an iterator to a tree: the base is cleared, the node pointer goes at offset 4, and
    /// the iterator adopts the container. The container must not be null.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamConstIteratorInit(std.aq.const_iterator* t, std.bk._Node* _Pnode, std.aq* _Plist)
    {
        // The base initializer runs first so that the container word is zero before the null check
        // below.
        ParamIteratorBaseInit((std.bd*)t);
        *(std.bk._Node**)((nint)t + 4) = _Pnode;

        // A null tree pointer is reported through _invalid_parameter_noinfo, because the iterator
        // could never be checked against its container afterwards.
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        // IteratorAdopt copies the container's first word into the iterator's offset 0. Equality
        // checks later compare exactly this word to decide whether two iterators belong to the
        // same tree.
        IteratorAdopt((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Plist);
        return t;
    }

    /// <summary>
    /// Negation of ParamConstIteratorEquals, with the same attachment checks.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParamConstIteratorNotEquals(std.aq.const_iterator* t, std.aq.const_iterator* _Right)
    {
        return !ParamConstIteratorEquals(t, _Right);
    }

    /// <summary>
    /// Moves the iterator to the in-order predecessor. From end (the head) it goes to the rightmost
    /// node. With a left subtree it goes to that subtree's maximum; otherwise it climbs until it
    /// comes up from a right child. For example, with root 5, its left child 3 and 3's right child
    /// 4: from 5 it goes to 4, and from 4 it goes to 3.
    /// </summary>
    internal static unsafe void ParamConstIteratorDec(std.aq.const_iterator* t)
    {
        // The node pointer is edited in place through this local pointer into the iterator.
        std.bk._Node** current = (std.bk._Node**)((nint)t + 4);

        // A detached iterator is reported, because without a container the walk has no defined
        // end.
        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        // The current node is the head, so decrementing end lands on the largest element, which
        // the head's right link holds.
        if (*ParamNodeIsNil(*current) != 0)
        {
            *current = *ParamNodeRight(*current);

            // If the head's right link is itself nil the tree is empty, and there is no element
            // before end.
            if (*ParamNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            }
        } else if (*ParamNodeIsNil(*ParamNodeLeft(*current)) == 0) {
            *current = ParamTreeMax(*ParamNodeLeft(*current));
        } else {
            // Holds the parent reached in the climb; it is read again after the loop.
            std.bk._Node* _Pnode;
            while (true)
            {
                // Climbing one level: the parent of the current node.
                _Pnode = *ParamNodeParent(*current);

                // Climbing stops at the head or as soon as the current node is not its parent's
                // left child. At that point the parent is the predecessor.
                if (*ParamNodeIsNil(_Pnode) != 0 || *current != *ParamNodeLeft(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }

            // The current node can only be nil here if the iterator started off the tree;
            // otherwise the parent found by the climb becomes the new position.
            if (*ParamNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            } else {
                *current = _Pnode;
            }
        }
    }

    /// <summary>
    /// Moves the iterator to the in-order successor. With a right subtree it goes to that subtree's
    /// minimum; otherwise it climbs while it is a right child. From the largest node the climb ends
    /// at the head, so the iterator becomes end. With keys 3, 4 and 5 laid out as in
    /// ParamConstIteratorDec, 3 goes to 4 and 4 goes to 5.
    /// </summary>
    internal static unsafe void ParamConstIteratorInc(std.aq.const_iterator* t)
    {
        // The node pointer slot at offset 4 is updated in place.
        std.bk._Node** current = (std.bk._Node**)((nint)t + 4);

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        // The head marks end, and nothing follows it.
        if (*ParamNodeIsNil(*current) != 0)
        {
            // Incrementing end is reported; the position is left unchanged.
            _invalid_parameter_noinfo();

        } else if (*ParamNodeIsNil(*ParamNodeRight(*current)) == 0) {
            *current = ParamTreeMin(*ParamNodeRight(*current));
        } else {
            // Parent from the climb; after the loop it becomes the new position.
            std.bk._Node* _Pnode;
            while (true)
            {
                // Climbing one level.
                _Pnode = *ParamNodeParent(*current);

                // The climb stops at the head or when the current node is a left child. Stopping
                // at the head is what makes the step past the last element yield end.
                if (*ParamNodeIsNil(_Pnode) != 0 || *current != *ParamNodeRight(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }
            *current = _Pnode;
        }
    }

    /// <summary>
    /// Returns the raw node pointer stored at offset 4 of the iterator, with no container check;
    /// the head node comes back unchanged for end.
    /// </summary>
    internal static unsafe std.bk._Node* ParamConstIteratorNode(std.aq.const_iterator* t)
    {
        std.bk._Node* result = *(std.bk._Node**)((nint)t + 4);
        return result;
    }

    /// <summary>
    /// Device nodes use the same links at 0, 4 and 8 and a value from offset 12, with the colour at
    /// 44 and the nil flag at 45, so the value part takes 32 bytes.
    /// </summary>
    internal static unsafe sbyte* DeviceNodeColor(std.bl._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 44);
        return result;
    }

    /// <summary>
    /// Nil flag for device nodes; it is set only on the head.
    /// </summary>
    internal static unsafe sbyte* DeviceNodeIsNil(std.bl._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 45);
        return result;
    }

    internal static unsafe std.bl._Node** DeviceNodeLeft(std.bl._Node* _Pnode)
    {
        std.bl._Node** result = (std.bl._Node**)_Pnode;
        return result;
    }

    internal static unsafe std.bl._Node** DeviceNodeParent(std.bl._Node* _Pnode)
    {
        std.bl._Node** result = (std.bl._Node**)((nint)_Pnode + 4);
        return result;
    }

    internal static unsafe std.bl._Node** DeviceNodeRight(std.bl._Node* _Pnode)
    {
        std.bl._Node** result = (std.bl._Node**)((nint)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Device-tree copy with the same steps as ParamTreeCopy: xa gets the source root and this
    /// tree's head, then the count and extremes are rebuilt.
    /// </summary>
    internal static unsafe void DeviceTreeCopy(std.at* t, std.at* _Right)
    {
        *DeviceTreeRoot(t) = xa(t, *DeviceTreeRoot(_Right), *(std.bl._Node**)((nint)t + 24));
        *(int*)((nint)t + 28) = (int)DeviceTreeSize(_Right);

        // When the copy is non-empty the extremes come from Min and Max; when it is empty all head
        // links point to the head.
        if (*DeviceNodeIsNil(*DeviceTreeRoot(t)) == 0)
        {
            *DeviceTreeLeftmost(t) = DeviceTreeMin(*DeviceTreeRoot(t));
            *DeviceTreeRightmost(t) = DeviceTreeMax(*DeviceTreeRoot(t));
        }
        else
        {
            *DeviceTreeLeftmost(t) = *(std.bl._Node**)((nint)t + 24);
            *DeviceTreeRightmost(t) = *(std.bl._Node**)((nint)t + 24);
        }
    }

    /// <summary>
    /// Device-tree erase with the same shape as ParamTreeErase: recurse on the right, loop on the
    /// left, and read the left link before freeing.
    /// </summary>
    internal static unsafe void DeviceTreeErase(std.at* t, std.bl._Node* _Rootnode)
    {
        for (std.bl._Node* _Node = _Rootnode; *DeviceNodeIsNil(_Node) == 0; _Rootnode = _Node)
        {
            DeviceTreeErase(t, *DeviceNodeRight(_Node));
            _Node = *DeviceNodeLeft(_Node);
            DeviceNodeDestroy((std.cg*)((nint)t + 12), _Rootnode);

            DeviceNodeDeallocate((std.cg*)((nint)t + 12), _Rootnode, 1);
        }
    }

    internal static unsafe std.bl._Node** DeviceTreeLeftmost(std.at* t)
    {
        std.bl._Node** result = DeviceNodeLeft(*(std.bl._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Device-tree left rotation; the steps match ParamTreeRotateLeft, with the device link
    /// accessors.
    /// </summary>
    internal static unsafe void DeviceTreeRotateLeft(std.at* t, std.bl._Node* _Wherenode)
    {
        std.bl._Node* _Node = *DeviceNodeRight(_Wherenode);
        *DeviceNodeRight(_Wherenode) = *DeviceNodeLeft(_Node);
        if (*DeviceNodeIsNil(*DeviceNodeLeft(_Node)) == 0) {
            *DeviceNodeParent(*DeviceNodeLeft(_Node)) = _Wherenode;
        }
        *DeviceNodeParent(_Node) = *DeviceNodeParent(_Wherenode);
        if (_Wherenode == *DeviceTreeRoot(t)) {
            *DeviceTreeRoot(t) = _Node;
        } else if (_Wherenode == *DeviceNodeLeft(*DeviceNodeParent(_Wherenode))) {
            *DeviceNodeLeft(*DeviceNodeParent(_Wherenode)) = _Node;
        } else {
            *DeviceNodeRight(*DeviceNodeParent(_Wherenode)) = _Node;
        }
        *DeviceNodeLeft(_Node) = _Wherenode;
        *DeviceNodeParent(_Wherenode) = _Node;
    }

    internal static unsafe std.bl._Node* DeviceTreeMax(std.bl._Node* _Pnode)
    {
        while (*DeviceNodeIsNil(*DeviceNodeRight(_Pnode)) == 0) {
            _Pnode = *DeviceNodeRight(_Pnode);
        }
        std.bl._Node* result = _Pnode;
        return result;
    }

    internal static unsafe std.bl._Node* DeviceTreeMin(std.bl._Node* _Pnode)
    {
        while (*DeviceNodeIsNil(*DeviceNodeLeft(_Pnode)) == 0) {
            _Pnode = *DeviceNodeLeft(_Pnode);
        }
        std.bl._Node* result = _Pnode;
        return result;
    }

    internal static unsafe std.bl._Node** DeviceTreeRightmost(std.at* t)
    {
        std.bl._Node** result = DeviceNodeRight(*(std.bl._Node**)((nint)t + 24));
        return result;
    }

    internal static unsafe std.bl._Node** DeviceTreeRoot(std.at* t)
    {
        std.bl._Node** result = DeviceNodeParent(*(std.bl._Node**)((nint)t + 24));
        return result;
    }

    internal static unsafe void DeviceTreeRotateRight(std.at* t, std.bl._Node* _Wherenode)
    {
        std.bl._Node* _Node = *DeviceNodeLeft(_Wherenode);
        *DeviceNodeLeft(_Wherenode) = *DeviceNodeRight(_Node);
        if (*DeviceNodeIsNil(*DeviceNodeRight(_Node)) == 0) {
            *DeviceNodeParent(*DeviceNodeRight(_Node)) = _Wherenode;
        }
        *DeviceNodeParent(_Node) = *DeviceNodeParent(_Wherenode);
        if (_Wherenode == *DeviceTreeRoot(t)) {
            *DeviceTreeRoot(t) = _Node;
        } else if (_Wherenode == *DeviceNodeRight(*DeviceNodeParent(_Wherenode))) {
            *DeviceNodeRight(*DeviceNodeParent(_Wherenode)) = _Node;
        } else {
            *DeviceNodeLeft(*DeviceNodeParent(_Wherenode)) = _Node;
        }
        *DeviceNodeRight(_Node) = _Wherenode;
        *DeviceNodeParent(_Wherenode) = _Node;
    }

    /// <summary>
    /// Stateless allocator construction; it returns t.
    /// </summary>
    internal static unsafe std.bx* DeviceAllocatorCreate(std.bx* t)
    {
        return t;
    }

    /// <summary>
    /// Frees one device node; the count is ignored.
    /// </summary>
    internal static unsafe void DeviceNodeDeallocate(std.cg* t, std.bl._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void DeviceNodeDestroy(std.cg* t, std.bl._Node* _Ptr)
    {
        DeviceNodeDestroyValue(_Ptr);
    }

    internal static unsafe std.at.iterator* DeviceIteratorInit(std.at.iterator* t, std.bl._Node* _Pnode, std.at* _Plist)
    {
        DeviceConstIteratorInit((std.at.const_iterator*)t, _Pnode, _Plist);
        return t;
    }

    /// <summary>
    /// Attaches a device iterator to a tree; the order and the null check match
    /// ParamConstIteratorInit.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceConstIteratorInit(std.at.const_iterator* t, std.bl._Node* _Pnode, std.at* _Plist)
    {
        DeviceIteratorBaseInit((std.bf*)t);
        *(std.bl._Node**)((nint)t + 4) = _Pnode;

        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Plist);
        return t;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DeviceConstIteratorNotEquals(std.at.const_iterator* t, std.at.const_iterator* _Right)
    {
        return !DeviceConstIteratorEquals(t, _Right);
    }

    /// <summary>
    /// Device-tree predecessor step; every branch matches ParamConstIteratorDec, including going
    /// from end to the rightmost node.
    /// </summary>
    internal static unsafe void DeviceConstIteratorDec(std.at.const_iterator* t)
    {
        std.bl._Node** current = (std.bl._Node**)((nint)t + 4);

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*DeviceNodeIsNil(*current) != 0)
        {
            *current = *DeviceNodeRight(*current);

            if (*DeviceNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            }
        } else if (*DeviceNodeIsNil(*DeviceNodeLeft(*current)) == 0) {
            *current = DeviceTreeMax(*DeviceNodeLeft(*current));
        } else {
            std.bl._Node* _Pnode;
            while (true)
            {
                _Pnode = *DeviceNodeParent(*current);

                if (*DeviceNodeIsNil(_Pnode) != 0 || *current != *DeviceNodeLeft(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }

            if (*DeviceNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            } else {
                *current = _Pnode;
            }
        }
    }

    /// <summary>
    /// Device-tree successor step; every branch matches ParamConstIteratorInc, with the last
    /// element advancing to end.
    /// </summary>
    internal static unsafe void DeviceConstIteratorInc(std.at.const_iterator* t)
    {
        std.bl._Node** current = (std.bl._Node**)((nint)t + 4);

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*DeviceNodeIsNil(*current) != 0)
        {
            _invalid_parameter_noinfo();

        } else if (*DeviceNodeIsNil(*DeviceNodeRight(*current)) == 0) {
            *current = DeviceTreeMin(*DeviceNodeRight(*current));
        } else {
            std.bl._Node* _Pnode;
            while (true)
            {
                _Pnode = *DeviceNodeParent(*current);

                if (*DeviceNodeIsNil(_Pnode) != 0 || *current != *DeviceNodeRight(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }
            *current = _Pnode;
        }
    }

    internal static unsafe std.bl._Node* DeviceConstIteratorNode(std.at.const_iterator* t)
    {
        std.bl._Node* result = *(std.bl._Node**)((nint)t + 4);
        return result;
    }

    /// <summary>
    /// Sets up an empty parameter tree. The head node comes from xz and is flagged nil. Root,
    /// leftmost and rightmost all point back to it, and the count is zero. Every other Param helper
    /// assumes this shape for an empty tree, for example ParamTreeCopy's empty branch and
    /// ParamTreeClear.
    /// </summary>
    internal static unsafe void ParamTreeInit(std.aq* t)
    {
        *(std.bk._Node**)((nint)t + 24) = xz(t);
        *ParamNodeIsNil(*(std.bk._Node**)((nint)t + 24)) = 1;
        *ParamTreeRoot(t) = *(std.bk._Node**)((nint)t + 24);
        *ParamTreeLeftmost(t) = *(std.bk._Node**)((nint)t + 24);
        *ParamTreeRightmost(t) = *(std.bk._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
    }

    /// <summary>
    /// Copy-construction of a stateless allocator; it returns t without reading x.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.bo* ParamAllocatorCreate(std.bo* t, std.bo* x)
    {
        return t;
    }

    /// <summary>
    /// Destroys the node pointer held at _Ptr; pointer destruction has no work to do, so this ends
    /// in an empty method.
    /// </summary>
    internal static unsafe void ParamNodePtrDestroy(std.ch* t, std.bk._Node** _Ptr)
    {
        ParamNodePtrDestroyValue(_Ptr);
    }

    /// <summary>
    /// Device counterpart of ParamTreeInit; the head comes from yc.
    /// </summary>
    internal static unsafe void DeviceTreeInit(std.at* t)
    {
        *(std.bl._Node**)((nint)t + 24) = yc(t);
        *DeviceNodeIsNil(*(std.bl._Node**)((nint)t + 24)) = 1;
        *DeviceTreeRoot(t) = *(std.bl._Node**)((nint)t + 24);
        *DeviceTreeLeftmost(t) = *(std.bl._Node**)((nint)t + 24);
        *DeviceTreeRightmost(t) = *(std.bl._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.bx* DeviceAllocatorCreate(std.bx* t, std.bx* x)
    {
        return t;
    }

    /// <summary>
    /// Destroys a stored device node pointer; the work ends in an empty method.
    /// </summary>
    internal static unsafe void DeviceNodePtrDestroy(std.ci* t, std.bl._Node** _Ptr)
    {
        DeviceNodePtrDestroyValue(_Ptr);
    }

    /// <summary>
    /// The stored key/value pair starts at offset 12, right after the three links; ParamPairKey
    /// treats its first part as the key.
    /// </summary>
    internal static unsafe std.cj* ParamNodeValue(std.bk._Node* _Pnode)
    {
        std.cj* result = (std.cj*)((nint)_Pnode + 12);
        return result;
    }

    /// <summary>
    /// Device nodes also store their pair at offset 12. Its first 32-bit word is the device type
    /// key, and offset 4 inside the pair holds a string (see DevicePairCopy).
    /// </summary>
    internal static unsafe std.ck* DeviceNodeValue(std.bl._Node* _Pnode)
    {
        std.ck* result = (std.ck*)((nint)_Pnode + 12);
        return result;
    }

    /// <summary>
    /// Node memory comes from zb with the requested count and a zero second argument; the allocator
    /// t is not used.
    /// </summary>
    internal static unsafe std.bk._Node* ParamNodeAllocate(std.bw* t, uint _Count)
    {
        std.bk._Node* result = zb(_Count, 0);
        return result;
    }

    /// <summary>
    /// Constructs a node pointer at _Ptr from *_Val through placement construction.
    /// </summary>
    internal static unsafe void ParamNodePtrConstruct(std.ch* t, std.bk._Node** _Ptr, std.bk._Node** _Val)
    {
        ParamNodePtrConstructValue(_Ptr, _Val);
    }

    /// <summary>
    /// Device node allocation through ze; the allocator t is not used.
    /// </summary>
    internal static unsafe std.bl._Node* DeviceNodeAllocate(std.cg* t, uint _Count)
    {
        std.bl._Node* result = ze(_Count, 0);
        return result;
    }

    /// <summary>
    /// Placement-constructs a device node pointer at _Ptr.
    /// </summary>
    internal static unsafe void DeviceNodePtrConstruct(std.ci* t, std.bl._Node** _Ptr, std.bl._Node** _Val)
    {
        DeviceNodePtrConstructValue(_Ptr, _Val);
    }

    /// <summary>
    /// Copy-constructs a device pair: the 32-bit type key is copied directly, and the string at
    /// offset 4 is copy-constructed through amg, so each pair owns its own string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.ck* DevicePairCopy(std.ck* t, std.ck* x)
    {
        *(int*)t = *(int*)x;
        // The string sits 4 bytes in, right after the key.
        amg((std.aa*)((nint)t + 4), (std.aa*)((nint)x + 4));
        return t;
    }

    /// <summary>
    /// Only the string half of a device pair needs destruction; the integer key has none.
    /// </summary>
    internal static unsafe void DevicePairDestroy(std.ck* t)
    {
        // amh receives the string at offset 4.
        amh((std.aa*)((nint)t + 4));
    }

    /// <summary>
    /// Passes 0 as the flag, so ParamNodeScalarDelete runs the finalizer without freeing; the node
    /// memory is released separately by ParamNodeDeallocate.
    /// </summary>
    internal static unsafe void ParamNodeDestroyValue(std.bk._Node* _Ptr)
    {
        // Flag 0 means finalize only and leave the memory in place.
        ParamNodeScalarDelete(_Ptr, 0);
    }

    /// <summary>
    /// Device version of ParamNodeDestroyValue: finalize the pair without freeing the node.
    /// </summary>
    internal static unsafe void DeviceNodeDestroyValue(std.bl._Node* _Ptr)
    {
        DeviceNodeScalarDelete(_Ptr, 0);
    }

    /// <summary>
    /// A node pointer has no destructor, so there is nothing to do.
    /// </summary>
    internal static unsafe void ParamNodePtrDestroyValue(std.bk._Node** _Ptr)
    {

    }

    internal static unsafe void DeviceNodePtrDestroyValue(std.bl._Node** _Ptr)
    {

    }

    /// <summary>
    /// Rebinding an allocator to node-pointer type holds no state; t is returned.
    /// </summary>
    internal static unsafe std.ch* ParamNodePtrAllocatorCreate(std.ch* t, std.bo* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless rebinding for device node pointers.
    /// </summary>
    internal static unsafe std.ci* DeviceNodePtrAllocatorCreate(std.ci* t, std.bx* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless rebinding to the parameter node allocator.
    /// </summary>
    internal static unsafe std.bw* ParamNodeAllocatorCreate(std.bw* t, std.bo* x)
    {

        return t;
    }

    internal static unsafe void ParamNodePtrConstructValue(std.bk._Node** _Ptr, std.bk._Node** _Val)
    {
        // This overload allocates nothing; it hands back _Where.
        std.bk._Node** _Newvect = (std.bk._Node**)@new(4u, _Ptr);

        // The null check guards against a null _Ptr coming back from the placement form.
        if (_Newvect != null)
        {
            *(int*)_Newvect = *(int*)_Val;
        }
    }

    /// <summary>
    /// Stateless rebinding to the device node allocator.
    /// </summary>
    internal static unsafe std.cg* DeviceNodeAllocatorCreate(std.cg* t, std.bx* x)
    {

        return t;
    }

    /// <summary>
    /// Device version of ParamNodePtrConstructValue: placement at _Ptr and a 32-bit copy of the
    /// pointer.
    /// </summary>
    internal static unsafe void DeviceNodePtrConstructValue(std.bl._Node** _Ptr, std.bl._Node** _Val)
    {
        std.bl._Node** _Newvect = (std.bl._Node**)@new(4u, _Ptr);

        if (_Newvect != null)
        {
            *(int*)_Newvect = *(int*)_Val;
        }
    }

    /// <summary>
    /// Rebinding the parameter allocator to the auxiliary container type carries no state.
    /// </summary>
    internal static unsafe std.cl* AuxAllocatorFromParam(std.cl* t, std.bo* x)
    {

        return t;
    }

    /// <summary>
    /// Rebinding the device allocator to the auxiliary container type carries no state.
    /// </summary>
    internal static unsafe std.cl* AuxAllocatorFromDevice(std.cl* t, std.bx* x)
    {

        return t;
    }

    /// <summary>
    /// Finalizes a parameter node and frees it only when bit 0 of x is set; the address is returned
    /// either way. ParamNodeDestroyValue passes 0.
    /// </summary>
    internal static unsafe void* ParamNodeScalarDelete(std.bk._Node* t, uint x)
    {
        // The finalizer must run before any delete, because it reads the pair stored inside the
        // node.
        ParamNodeFinalize(t);

        // Only the low bit is tested; a flag of 1 or 3 both free.
        if ((x & 1) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// Device version of ParamNodeScalarDelete.
    /// </summary>
    internal static unsafe void* DeviceNodeScalarDelete(std.bl._Node* t, uint x)
    {
        DeviceNodeFinalize(t);

        if ((x & 1) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// The pair at offset 12 is handed to yn for destruction.
    /// </summary>
    internal static unsafe void ParamNodeFinalize(std.bk._Node* t)
    {
        yn((std.cj*)((nint)t + 12));
    }

    /// <summary>
    /// The device pair at offset 12 is destroyed through DevicePairDestroy, which releases its
    /// string.
    /// </summary>
    internal static unsafe void DeviceNodeFinalize(std.bl._Node* t)
    {
        DevicePairDestroy((std.ck*)((nint)t + 12));
    }

    /// <summary>
    /// Records the owning container pointer in the first word of the auxiliary object;
    /// AuxContContainer reads it back.
    /// </summary>
    internal static unsafe std._Aux_cont* AuxContInit(std._Aux_cont* t, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)t = _Pcont;
        return t;
    }

    /// <summary>
    /// Allocates auxiliary container objects through zn with the count and a zero second argument.
    /// </summary>
    internal static unsafe std._Aux_cont* AuxContAllocate(std.cl* t, uint _Count)
    {
        std._Aux_cont* result = zn(_Count, 0);
        return result;
    }

    internal static unsafe std._Container_base_aux* ContainerBaseAuxInit(std._Container_base_aux* t)
    {

        return t;
    }

    internal static unsafe void delete(void* t, void* x)
    {

    }

    /// <summary>
    /// Placement form of new: it allocates nothing and returns _Where, so the caller builds the
    /// object in memory it already has.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {

        // The size argument is ignored.
        void* _Ptr = _Where;
        return _Ptr;
    }

    /// <summary>
    /// Copies the first 32-bit word of the container into the iterator's first word.
    /// IteratorSameContainer and IteratorHasContainer then test that word.
    /// </summary>
    internal static unsafe void IteratorAdopt(std._Iterator_base_aux* t, std._Container_base_aux* _Pcont)
    {
        *(int*)t = *(int*)_Pcont;
    }

    /// <summary>
    /// Frees an auxiliary container object; the count is not used.
    /// </summary>
    internal static unsafe void AuxContDeallocate(std.cl* t, std._Aux_cont* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    internal static unsafe void ContainerBaseAuxDestroy(std._Container_base_aux* t)
    {

    }

    /// <summary>
    /// Marks an iterator as detached by zeroing its container word, so IteratorHasContainer returns
    /// false until IteratorAdopt runs.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* IteratorBaseAuxInit(std._Iterator_base_aux* t)
    {
        *(int*)t = 0;
        return t;
    }

    /// <summary>
    /// Two iterators belong to the same container when their adopted container words are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorSameContainer(std._Iterator_base_aux* t, std._Iterator_base_aux* _Other)
    {
        return *(int*)t == *(int*)_Other;
    }

    /// <summary>
    /// An iterator is attached when its container word is nonzero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorHasContainer(std._Iterator_base_aux* t)
    {
        return *(int*)t != 0;
    }

    /// <summary>
    /// Swaps two bytes in place.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        // Skipped when both pointers are the same address; the result would be the same, and the
        // temporary copy is avoided.
        if (_Left != _Right)
        {
            sbyte _Val = *_Left;
            *_Left = *_Right;
            *_Right = _Val;
        }
    }

    /// <summary>
    /// The message string of a logic error sits at offset 12, and ami returns its character
    /// pointer.
    /// </summary>
    internal static unsafe sbyte* LogicErrorWhat(std.logic_error* t)
    {
        sbyte* result = ami((std.aa*)((nint)t + 12));
        return result;
    }

    /// <summary>
    /// Default handler for slider events; it ignores its arguments and returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DefaultSliderMoved(OIS.JoyStickListener* t, OIS.JoyStickEvent* __unnamed000, int index)
    {

        bool result = true;
        return result;
    }

    /// <summary>
    /// Default handler for point-of-view events; it always returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DefaultPovMoved(OIS.JoyStickListener* t, OIS.JoyStickEvent* arg, int index)
    {

        bool result = true;
        return result;
    }

    /// <summary>
    /// Default handler for 3-D vector events; it always returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DefaultVector3Moved(OIS.JoyStickListener* t, OIS.JoyStickEvent* arg, int index)
    {

        bool result = true;
        return result;
    }

    /// <summary>
    /// Copy-assigns an effect list through aaq on the std.f tree view and returns the destination.
    /// </summary>
    internal static unsafe std.cy* EffectListCopy(std.cy* t, std.cy* x)
    {
        aaq((std.f*)t, (std.f*)x);
        std.cy* result = t;
        return result;
    }

    /// <summary>
    /// Destroys an effect list and frees it when bit 0 of x is set, the same contract as the other
    /// DeletingDestroy helpers.
    /// </summary>
    internal static unsafe void* EffectListDeletingDestroy(std.cy* t, uint x)
    {
        EffectListDestroy(t);
        if ((x & 1) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// Effect-tree begin: the leftmost node, read from the head's left link.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectTreeBegin(std.f* t, std.f.const_iterator* x)
    {
        EffectConstIteratorInit(x, *EffectTreeLeftmost(t), t);
        std.f.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Effect-tree end: the head node at offset 24.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectTreeEnd(std.f* t, std.f.const_iterator* x)
    {
        EffectConstIteratorInit(x, *(std.dd._Node**)((nint)t + 24), t);
        std.f.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Effect-tree count at offset 28.
    /// </summary>
    internal static unsafe uint EffectTreeSize(std.f* t)
    {
        uint result;
        result = (uint)(*(int*)((nint)t + 28));
        return result;
    }

    /// <summary>
    /// True when the effect tree's stored count is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EffectTreeEmpty(std.f* t)
    {
        return EffectTreeSize(t) == 0;
    }

    /// <summary>
    /// Wraps the node found by EffectTreeLowerBoundNode in a mutable iterator; a missing key gives
    /// end.
    /// </summary>
    internal static unsafe std.f.iterator* EffectTreeLowerBound(std.f* t, std.f.iterator* x, OIS.Effect.EForce* _Keyval)
    {
        EffectIteratorInit(x, EffectTreeLowerBoundNode(t, _Keyval), t);
        std.f.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of EffectTreeLowerBound.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectTreeLowerBound(std.f* t, std.f.const_iterator* x, OIS.Effect.EForce* _Keyval)
    {
        EffectConstIteratorInit(x, EffectTreeLowerBoundNode(t, _Keyval), t);
        std.f.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Wraps the first node whose key is greater than the given one; end when none is.
    /// </summary>
    internal static unsafe std.f.iterator* EffectTreeUpperBound(std.f* t, std.f.iterator* x, OIS.Effect.EForce* _Keyval)
    {
        EffectIteratorInit(x, EffectTreeUpperBoundNode(t, _Keyval), t);
        std.f.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const form of EffectTreeUpperBound.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectTreeUpperBound(std.f* t, std.f.const_iterator* x, OIS.Effect.EForce* _Keyval)
    {
        EffectConstIteratorInit(x, EffectTreeUpperBoundNode(t, _Keyval), t);
        std.f.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Default-constructs a mutable effect iterator.
    /// </summary>
    internal static unsafe std.f.iterator* EffectIteratorInit(std.f.iterator* t)
    {
        EffectConstIteratorInit((std.f.const_iterator*)t);
        return t;
    }

    /// <summary>
    /// Dereferences a mutable effect iterator with the same checks as the const form.
    /// </summary>
    internal static unsafe std.db* EffectIteratorValue(std.f.iterator* t)
    {
        std.db* result = EffectIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Advances a mutable effect iterator.
    /// </summary>
    internal static unsafe std.f.iterator* EffectIteratorIncrement(std.f.iterator* t)
    {
        EffectConstIteratorIncrement((std.f.const_iterator*)t);
        std.f.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Steps a mutable effect iterator back.
    /// </summary>
    internal static unsafe std.f.iterator* EffectIteratorDecrement(std.f.iterator* t)
    {
        EffectConstIteratorDecrement((std.f.const_iterator*)t);
        std.f.iterator* result = t;
        return result;
    }

    /// <summary>
    /// Detached effect iterator with a zero container and a zero node.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectConstIteratorInit(std.f.const_iterator* t)
    {
        EffectIteratorBaseInit((std.dv*)t);
        *(int*)((nint)t + 4) = 0;
        return t;
    }

    /// <summary>
    /// Returns the pair under a const effect iterator after the attachment and end checks.
    /// </summary>
    internal static unsafe std.db* EffectConstIteratorValue(std.f.const_iterator* t)
    {
        std.db* result = EffectConstIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Wrapper that runs EffectConstIteratorDec and returns the iterator.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectConstIteratorDecrement(std.f.const_iterator* t)
    {
        EffectConstIteratorDec(t);
        std.f.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Builds an effect pair from two 32-bit values: the force kind at offset 0 and the effect type
    /// at offset 4.
    /// </summary>
    internal static unsafe std.dc* EffectPairInit(std.dc* t, OIS.Effect.EForce* _Val1, OIS.Effect.EType* _Val2)
    {
        *(int*)t = *(int*)_Val1;
        *(int*)((nint)t + 4) = *(int*)_Val2;
        return t;
    }

    /// <summary>
    /// The key of an effect node is the first field of the pair stored at offset 12.
    /// </summary>
    internal static unsafe OIS.Effect.EForce* EffectNodeKey(std.dd._Node* _Pnode)
    {
        OIS.Effect.EForce* result = EffectPairKey(EffectNodeValue(_Pnode));
        return result;
    }

    /// <summary>
    /// Fills the range x through abz for the given force key and returns x.
    /// </summary>
    internal static unsafe std.de* EffectTreeEqualRange(std.f* t, std.de* x, OIS.Effect.EForce* _Keyval)
    {
        abz(t, x, _Keyval);
        std.de* result = x;
        return result;
    }

    /// <summary>
    /// Const form of EffectTreeEqualRange; it fills its result through the same abz.
    /// </summary>
    internal static unsafe std.df* EffectTreeEqualRange(std.f* t, std.df* x, OIS.Effect.EForce* _Keyval)
    {
        abz(t, x, _Keyval);
        std.df* result = x;
        return result;
    }

    /// <summary>
    /// Effect-tree copy with the same steps as ParamTreeCopy: the root comes from abl, then the
    /// count and the extremes are set.
    /// </summary>
    internal static unsafe void EffectTreeCopy(std.f* t, std.f* _Right)
    {
        *EffectTreeRoot(t) = abl(t, *EffectTreeRoot(_Right), *(std.dd._Node**)((nint)t + 24));
        *(int*)((nint)t + 28) = (int)EffectTreeSize(_Right);

        // Extremes come from Min and Max when the copy has nodes; otherwise all head links point
        // to the head.
        if (*EffectNodeIsNil(*EffectTreeRoot(t)) == 0)
        {
            *EffectTreeLeftmost(t) = EffectTreeMin(*EffectTreeRoot(t));
            *EffectTreeRightmost(t) = EffectTreeMax(*EffectTreeRoot(t));
        }
        else
        {
            *EffectTreeLeftmost(t) = *(std.dd._Node**)((nint)t + 24);
            *EffectTreeRightmost(t) = *(std.dd._Node**)((nint)t + 24);
        }
    }

    /// <summary>
    /// Finds the first node whose key is not less than _Keyval. Going left on each node that
    /// qualifies keeps the best candidate so far. For example, with keys 1, 3 and 5 and a search
    /// for 4: 1 and 3 are too small and send the search right, 5 is recorded, and 5 is returned.
    /// </summary>
    internal static unsafe std.dd._Node* EffectTreeLowerBoundNode(std.f* t, OIS.Effect.EForce* _Keyval)
    {
        // The search starts at the root, which is read from the head's parent link.
        std.dd._Node* _Pnode = *EffectTreeRoot(t);
        // If no key qualifies, the result stays the head, which callers treat as end.
        std.dd._Node* _Result = *(std.dd._Node**)((nint)t + 24);

        // Every leaf link points to the nil head, so this loop ends at the bottom of the tree.
        while (*EffectNodeIsNil(_Pnode) == 0)
        {
            // A node key smaller than the search key cannot be the answer, so the search continues
            // in the larger keys.
            if (EffectKeyLess((std.g*)((nint)t + 8), EffectNodeKey(_Pnode), _Keyval)) {
                _Pnode = *EffectNodeRight(_Pnode);
            } else {
                // This node qualifies; a smaller one that also qualifies can only be to the left.
                _Result = _Pnode;
                _Pnode = *EffectNodeLeft(_Pnode);
            }
        }

        std.dd._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// Finds the first node whose key is strictly greater than _Keyval. With keys 1, 3 and 5 and a
    /// search for 3, the 3 does not qualify and 5 is returned; a search for 5 returns the head
    /// (end).
    /// </summary>
    internal static unsafe std.dd._Node* EffectTreeUpperBoundNode(std.f* t, OIS.Effect.EForce* _Keyval)
    {
        std.dd._Node* _Pnode = *EffectTreeRoot(t);
        std.dd._Node* _Result = *(std.dd._Node**)((nint)t + 24);

        while (*EffectNodeIsNil(_Pnode) == 0)
        {
            // The arguments are the reverse of the lower-bound test: a node qualifies when the
            // search key is less than its key.
            if (EffectKeyLess((std.g*)((nint)t + 8), _Keyval, EffectNodeKey(_Pnode))) {
                _Result = _Pnode;
                _Pnode = *EffectNodeLeft(_Pnode);
            } else {
                _Pnode = *EffectNodeRight(_Pnode);
            }
        }

        std.dd._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// The key is the first field of the pair, so the pair address is reused as the key address.
    /// </summary>
    internal static unsafe OIS.Effect.EForce* EffectPairKey(std.db* _Val)
    {
        OIS.Effect.EForce* result = (OIS.Effect.EForce*)_Val;
        return result;
    }

    /// <summary>
    /// Orders force keys by their 32-bit integer value; the comparator object t holds no state and
    /// is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EffectKeyLess(std.g* t, OIS.Effect.EForce* _Left, OIS.Effect.EForce* _Right)
    {
        // The enum values are compared as signed integers.
        return *(int*)_Left < *(int*)_Right;
    }

    /// <summary>
    /// A mutable dereference that delegates to the const version with all its checks.
    /// </summary>
    internal static unsafe std.db* EffectIteratorDeref(std.f.iterator* t)
    {
        std.db* result = EffectConstIteratorDeref((std.f.const_iterator*)t);
        return result;
    }

    /// <summary>
    /// Returns the pair stored in the current node. A detached iterator and the end position are
    /// both reported. The end test compares the node pointer with the word at offset 24 of what acr
    /// returns for the iterator, the offset where the trees keep their head.
    /// </summary>
    internal static unsafe std.db* EffectConstIteratorDeref(std.f.const_iterator* t)
    {

        // Dereferencing a detached iterator is reported.
        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        // Dereferencing end is reported, because the head node holds no pair.
        if (*(int*)((nint)t + 4) == *(int*)((nint)acr((std._Iterator_base_aux*)t) + 24))
        {
            _invalid_parameter_noinfo();
        }

        // The pair sits at offset 12 of the node.
        std.db* result = EffectNodeValue(*(std.dd._Node**)((nint)t + 4));
        return result;
    }

    /// <summary>
    /// Effect-tree predecessor step; every branch matches ParamConstIteratorDec, including from end
    /// to the largest key.
    /// </summary>
    internal static unsafe void EffectConstIteratorDec(std.f.const_iterator* t)
    {
        std.dd._Node** current = (std.dd._Node**)((nint)t + 4);

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*EffectNodeIsNil(*current) != 0)
        {
            *current = *EffectNodeRight(*current);

            if (*EffectNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            }
        } else if (*EffectNodeIsNil(*EffectNodeLeft(*current)) == 0) {
            *current = EffectTreeMax(*EffectNodeLeft(*current));
        } else {
            std.dd._Node* _Pnode;
            while (true)
            {
                _Pnode = *EffectNodeParent(*current);

                if (*EffectNodeIsNil(_Pnode) != 0 || *current != *EffectNodeLeft(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }

            if (*EffectNodeIsNil(*current) != 0) {
                _invalid_parameter_noinfo();
            } else {
                *current = _Pnode;
            }
        }
    }

    /// <summary>
    /// Builds an effect pair value from a force kind and an effect type, each written as one 32-bit
    /// word.
    /// </summary>
    internal static unsafe std.db* EffectValueInit(std.db* t, OIS.Effect.EForce* _Val1, OIS.Effect.EType* _Val2)
    {
        *(int*)t = *(int*)_Val1;
        *(int*)((nint)t + 4) = *(int*)_Val2;
        return t;
    }

    /// <summary>
    /// Pair address for an effect node: offset 12, after the three links.
    /// </summary>
    internal static unsafe std.db* EffectNodeValue(std.dd._Node* _Pnode)
    {
        std.db* result = (std.db*)((nint)_Pnode + 12);
        return result;
    }

    /// <summary>
    /// The maximum element count is taken from the allocator at offset 20.
    /// </summary>
    internal static unsafe uint EffectTreeMaxSize(std.f* t)
    {
        uint result;

        result = EffectAllocatorMaxSize((std.dh*)((nint)t + 20));
        return result;
    }

    /// <summary>
    /// Returns a fixed maximum count. _Diff is a positive constant, so the first branch always wins
    /// and the fallback value 1 is never used.
    /// </summary>
    internal static unsafe uint EffectAllocatorMaxSize(std.dh* t)
    {

        // A fixed upper bound on the element count for this allocator.
        const uint _Diff = 536870911u;
        uint _Ax;

        // This test is always true for the constant above.
        if (0u < _Diff) {
            _Ax = _Diff;
        } else {
            _Ax = 1u;
        }
        uint result = _Ax;
        return result;
    }

    /// <summary>
    /// Reinterprets the native force value as the managed enum. It relies on both enums sharing the
    /// same numbering, because no mapping table is used.
    /// </summary>
    internal static unsafe MOIS.Effect.EForce ToManagedForce(OIS.Effect.EForce* value)
    {
        MOIS.Effect.EForce result = (MOIS.Effect.EForce)(*(int*)value);
        return result;
    }

    /// <summary>
    /// Reinterprets a native effect type as the managed enum by value.
    /// </summary>
    internal static unsafe MOIS.Effect.EType ToManagedEffectType(OIS.Effect.EType* value)
    {
        MOIS.Effect.EType result = (MOIS.Effect.EType)(*(int*)value);
        return result;
    }

    /// <summary>
    /// Casts the managed effect type to the native enum by value.
    /// </summary>
    internal static OIS.Effect.EType ToNativeEffectType(MOIS.Effect.EType value)
    {
        OIS.Effect.EType result = (OIS.Effect.EType)value;
        return result;
    }

    /// <summary>
    /// Casts the managed force kind to the native enum by value.
    /// </summary>
    internal static OIS.Effect.EForce ToNativeForce(MOIS.Effect.EForce value)
    {
        OIS.Effect.EForce result = (OIS.Effect.EForce)value;
        return result;
    }

    /// <summary>
    /// Copies a pair of two 32-bit words into an effect value; both halves are plain integers, so
    /// no construction is needed.
    /// </summary>
    internal static unsafe std.db* EffectValueFromPair(std.db* t, std.dc* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        return t;
    }

    /// <summary>
    /// Iterator category query: it returns the tag object it was given and does not inspect the
    /// iterator.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* EffectIteratorCategory(std.bidirectional_iterator_tag* t, std.f.iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Const iterator category query; it also returns t unchanged.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* EffectConstIteratorCategory(std.bidirectional_iterator_tag* t, std.f.const_iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Reads back the container pointer stored by AuxContInit.
    /// </summary>
    internal static unsafe std._Container_base_aux* AuxContContainer(std._Aux_cont* t)
    {
        std._Container_base_aux* result = *(std._Container_base_aux**)t;
        return result;
    }

    /// <summary>
    /// Destroys an effect list by handing its tree view to aes.
    /// </summary>
    internal static unsafe void EffectListDestroy(std.cy* t)
    {
        aes((std.f*)t);
    }

    /// <summary>
    /// Stateless allocator rebinding for auxiliary objects.
    /// </summary>
    internal static unsafe std.cl* AuxAllocatorFromEffect(std.cl* t, std.dh* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless allocator rebinding to effect nodes.
    /// </summary>
    internal static unsafe std.dq* EffectNodeAllocatorCreate(std.dq* t, std.dh* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless allocator rebinding to effect node pointers.
    /// </summary>
    internal static unsafe std.dr* EffectNodePtrAllocatorCreate(std.dr* t, std.dh* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless effect allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.dh* EffectAllocatorCreate(std.dh* t, std.dh* x)
    {

        return t;
    }

    /// <summary>
    /// Effect node memory comes from adg with the count and a zero second argument.
    /// </summary>
    internal static unsafe std.dd._Node* EffectNodeAllocate(std.dq* t, uint _Count)
    {
        std.dd._Node* result = adg(_Count, 0);
        return result;
    }

    /// <summary>
    /// Placement-constructs an effect node pointer at _Ptr and copies the 32-bit value from _Val.
    /// </summary>
    internal static unsafe void EffectNodePtrConstructValue(std.dd._Node** _Ptr, std.dd._Node** _Val)
    {
        std.dd._Node** _Newvect = (std.dd._Node**)@new(4u, _Ptr);

        if (_Newvect != null)
        {
            *(int*)_Newvect = *(int*)_Val;
        }
    }

    /// <summary>
    /// Forwards effect node pointer construction to EffectNodePtrConstructValue.
    /// </summary>
    internal static unsafe void EffectNodePtrConstruct(std.dr* t, std.dd._Node** _Ptr, std.dd._Node** _Val)
    {
        EffectNodePtrConstructValue(_Ptr, _Val);
    }

    /// <summary>
    /// Empty effect tree: the head comes from aca and is flagged nil, root and both extremes point
    /// to it, and the count is zero.
    /// </summary>
    internal static unsafe void EffectTreeInit(std.f* t)
    {
        *(std.dd._Node**)((nint)t + 24) = aca(t);
        *EffectNodeIsNil(*(std.dd._Node**)((nint)t + 24)) = 1;
        *EffectTreeRoot(t) = *(std.dd._Node**)((nint)t + 24);
        *EffectTreeLeftmost(t) = *(std.dd._Node**)((nint)t + 24);
        *EffectTreeRightmost(t) = *(std.dd._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
    }

    /// <summary>
    /// Default effect allocator construction; it holds no state.
    /// </summary>
    internal static unsafe std.dh* EffectAllocatorCreate(std.dh* t)
    {

        return t;
    }

    /// <summary>
    /// End of the effect destruction chain: the tree, viewed as std.dp, goes to adm.
    /// </summary>
    internal static unsafe void EffectTreePtrDestroy(std.dg* t)
    {
        adm((std.dp*)t);
    }

    /// <summary>
    /// Node layer of the effect destruction chain.
    /// </summary>
    internal static unsafe void EffectTreeNodDestroy(std.dd* t)
    {
        EffectTreePtrDestroy((std.dg*)t);
    }

    /// <summary>
    /// Value layer of the effect destruction chain.
    /// </summary>
    internal static unsafe void EffectTreeValDestroy(std.ds* t)
    {
        EffectTreeNodDestroy((std.dd*)t);
    }

    /// <summary>
    /// Entry of the effect destruction chain, which peels the traits, value, node and pointer
    /// layers in that order.
    /// </summary>
    internal static unsafe void EffectTraitsDestroy(std.dt* t)
    {
        EffectTreeValDestroy((std.ds*)t);
    }

    /// <summary>
    /// Effect-tree erase with the same recurse-right, loop-left order as ParamTreeErase.
    /// </summary>
    internal static unsafe void EffectTreeErase(std.f* t, std.dd._Node* _Rootnode)
    {
        for (std.dd._Node* _Node = _Rootnode; *EffectNodeIsNil(_Node) == 0; _Rootnode = _Node)
        {
            EffectTreeErase(t, *EffectNodeRight(_Node));
            _Node = *EffectNodeLeft(_Node);
            EffectNodeDestroy((std.dq*)((nint)t + 12), _Rootnode);

            EffectNodeDeallocate((std.dq*)((nint)t + 12), _Rootnode, 1);
        }
    }

    /// <summary>
    /// Empties the effect tree: nodes first, then the head links and the count.
    /// </summary>
    internal static unsafe void EffectTreeClear(std.f* t)
    {
        EffectTreeErase(t, *EffectTreeRoot(t));
        *EffectTreeRoot(t) = *(std.dd._Node**)((nint)t + 24);
        *(int*)((nint)t + 28) = 0;
        *EffectTreeLeftmost(t) = *(std.dd._Node**)((nint)t + 24);
        *EffectTreeRightmost(t) = *(std.dd._Node**)((nint)t + 24);
    }

    /// <summary>
    /// Negation of EffectConstIteratorEquals.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EffectConstIteratorNotEquals(std.f.const_iterator* t, std.f.const_iterator* _Right)
    {
        return !EffectConstIteratorEquals(t, _Right);
    }

    /// <summary>
    /// Raw node pointer at offset 4, read with no checks.
    /// </summary>
    internal static unsafe std.dd._Node* EffectConstIteratorNode(std.f.const_iterator* t)
    {
        std.dd._Node* result = *(std.dd._Node**)((nint)t + 4);
        return result;
    }

    /// <summary>
    /// Address of the head's right link, which holds the largest effect node.
    /// </summary>
    internal static unsafe std.dd._Node** EffectTreeRightmost(std.f* t)
    {
        std.dd._Node** result = EffectNodeRight(*(std.dd._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Follows right links to the largest node of an effect subtree.
    /// </summary>
    internal static unsafe std.dd._Node* EffectTreeMax(std.dd._Node* _Pnode)
    {

        while (*EffectNodeIsNil(*EffectNodeRight(_Pnode)) == 0) {
            _Pnode = *EffectNodeRight(_Pnode);
        }
        std.dd._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Effect-tree left rotation; the steps match ParamTreeRotateLeft.
    /// </summary>
    internal static unsafe void EffectTreeRotateLeft(std.f* t, std.dd._Node* _Wherenode)
    {
        std.dd._Node* _Node = *EffectNodeRight(_Wherenode);
        *EffectNodeRight(_Wherenode) = *EffectNodeLeft(_Node);

        if (*EffectNodeIsNil(*EffectNodeLeft(_Node)) == 0) {
            *EffectNodeParent(*EffectNodeLeft(_Node)) = _Wherenode;
        }
        *EffectNodeParent(_Node) = *EffectNodeParent(_Wherenode);

        if (_Wherenode == *EffectTreeRoot(t)) {
            *EffectTreeRoot(t) = _Node;
        } else if (_Wherenode == *EffectNodeLeft(*EffectNodeParent(_Wherenode))) {
            *EffectNodeLeft(*EffectNodeParent(_Wherenode)) = _Node;
        } else {
            *EffectNodeRight(*EffectNodeParent(_Wherenode)) = _Node;
        }
        *EffectNodeLeft(_Node) = _Wherenode;
        *EffectNodeParent(_Wherenode) = _Node;
    }

    /// <summary>
    /// Address of the head's parent link, which holds the effect-tree root.
    /// </summary>
    internal static unsafe std.dd._Node** EffectTreeRoot(std.f* t)
    {
        std.dd._Node** result = EffectNodeParent(*(std.dd._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Effect-tree right rotation; the steps mirror the left rotation.
    /// </summary>
    internal static unsafe void EffectTreeRotateRight(std.f* t, std.dd._Node* _Wherenode)
    {
        std.dd._Node* _Node = *EffectNodeLeft(_Wherenode);
        *EffectNodeLeft(_Wherenode) = *EffectNodeRight(_Node);

        if (*EffectNodeIsNil(*EffectNodeRight(_Node)) == 0) {
            *EffectNodeParent(*EffectNodeRight(_Node)) = _Wherenode;
        }
        *EffectNodeParent(_Node) = *EffectNodeParent(_Wherenode);

        if (_Wherenode == *EffectTreeRoot(t)) {
            *EffectTreeRoot(t) = _Node;
        } else if (_Wherenode == *EffectNodeRight(*EffectNodeParent(_Wherenode))) {
            *EffectNodeRight(*EffectNodeParent(_Wherenode)) = _Node;
        } else {
            *EffectNodeLeft(*EffectNodeParent(_Wherenode)) = _Node;
        }
        *EffectNodeRight(_Node) = _Wherenode;
        *EffectNodeParent(_Wherenode) = _Node;
    }

    /// <summary>
    /// Effect nodes hold an 8-byte pair at offset 12 (force and type), so the colour byte comes at
    /// 20 and the nil flag at 21.
    /// </summary>
    internal static unsafe sbyte* EffectNodeColor(std.dd._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 20);
        return result;
    }

    /// <summary>
    /// An effect pair is two integers, so destroying it does nothing.
    /// </summary>
    internal static unsafe void EffectNodeDestroyValue(std.dd._Node* _Ptr)
    {

    }

    /// <summary>
    /// Destroys the value in an effect node, which has no work to do.
    /// </summary>
    internal static unsafe void EffectNodeDestroy(std.dq* t, std.dd._Node* _Ptr)
    {
        EffectNodeDestroyValue(_Ptr);
    }

    /// <summary>
    /// Follows left links to the smallest node of an effect subtree.
    /// </summary>
    internal static unsafe std.dd._Node* EffectTreeMin(std.dd._Node* _Pnode)
    {

        while (*EffectNodeIsNil(*EffectNodeLeft(_Pnode)) == 0) {
            _Pnode = *EffectNodeLeft(_Pnode);
        }
        std.dd._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Nil flag for effect nodes at offset 21; it is set only on the head.
    /// </summary>
    internal static unsafe sbyte* EffectNodeIsNil(std.dd._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 21);
        return result;
    }

    /// <summary>
    /// Effect-tree successor step; every branch matches ParamConstIteratorInc, with the largest key
    /// advancing to end.
    /// </summary>
    internal static unsafe void EffectConstIteratorInc(std.f.const_iterator* t)
    {
        std.dd._Node** current = (std.dd._Node**)((nint)t + 4);

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*EffectNodeIsNil(*current) != 0)
        {
            _invalid_parameter_noinfo();

        } else if (*EffectNodeIsNil(*EffectNodeRight(*current)) == 0) {
            *current = EffectTreeMin(*EffectNodeRight(*current));
        } else {
            std.dd._Node* _Pnode;
            while (true)
            {
                _Pnode = *EffectNodeParent(*current);

                if (*EffectNodeIsNil(_Pnode) != 0 || *current != *EffectNodeRight(_Pnode)) {
                    break;
                }
                *current = _Pnode;
            }
            *current = _Pnode;
        }
    }

    /// <summary>
    /// Wrapper that runs EffectConstIteratorInc and returns the iterator.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectConstIteratorIncrement(std.f.const_iterator* t)
    {
        EffectConstIteratorInc(t);
        std.f.const_iterator* result = t;
        return result;
    }

    /// <summary>
    /// Mutable end iterator on the head node.
    /// </summary>
    internal static unsafe std.f.iterator* EffectTreeEnd(std.f* t, std.f.iterator* x)
    {
        EffectIteratorInit(x, *(std.dd._Node**)((nint)t + 24), t);
        std.f.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Clears the container word of an effect iterator base.
    /// </summary>
    internal static unsafe std.du* EffectIteratorBaseAuxInit(std.du* t)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Effect iterator base setup through the auxiliary layer.
    /// </summary>
    internal static unsafe std.dv* EffectIteratorBaseInit(std.dv* t)
    {
        EffectIteratorBaseAuxInit((std.du*)t);
        return t;
    }

    /// <summary>
    /// Attaches an effect iterator to a tree; the order and the null check match
    /// ParamConstIteratorInit.
    /// </summary>
    internal static unsafe std.f.const_iterator* EffectConstIteratorInit(std.f.const_iterator* t, std.dd._Node* _Pnode, std.f* _Plist)
    {
        EffectIteratorBaseInit((std.dv*)t);
        *(std.dd._Node**)((nint)t + 4) = _Pnode;

        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)t, (std._Container_base_aux*)_Plist);
        return t;
    }

    /// <summary>
    /// Mutable form of EffectConstIteratorInit.
    /// </summary>
    internal static unsafe std.f.iterator* EffectIteratorInit(std.f.iterator* t, std.dd._Node* _Pnode, std.f* _Plist)
    {
        EffectConstIteratorInit((std.f.const_iterator*)t, _Pnode, _Plist);
        return t;
    }

    /// <summary>
    /// Address of the head's left link, which holds the smallest effect node.
    /// </summary>
    internal static unsafe std.dd._Node** EffectTreeLeftmost(std.f* t)
    {
        std.dd._Node** result = EffectNodeLeft(*(std.dd._Node**)((nint)t + 24));
        return result;
    }

    /// <summary>
    /// Mutable begin iterator at the leftmost effect node.
    /// </summary>
    internal static unsafe std.f.iterator* EffectTreeBegin(std.f* t, std.f.iterator* x)
    {
        EffectIteratorInit(x, *EffectTreeLeftmost(t), t);
        std.f.iterator* result = x;
        return result;
    }

    /// <summary>
    /// The left link is the first field of an effect node.
    /// </summary>
    internal static unsafe std.dd._Node** EffectNodeLeft(std.dd._Node* _Pnode)
    {
        std.dd._Node** result = (std.dd._Node**)_Pnode;
        return result;
    }

    /// <summary>
    /// The parent link sits at offset 4.
    /// </summary>
    internal static unsafe std.dd._Node** EffectNodeParent(std.dd._Node* _Pnode)
    {
        std.dd._Node** result = (std.dd._Node**)((nint)_Pnode + 4);
        return result;
    }

    /// <summary>
    /// An effect node pointer needs no destruction.
    /// </summary>
    internal static unsafe void EffectNodePtrDestroyValue(std.dd._Node** _Ptr)
    {

    }

    /// <summary>
    /// Destroys an effect node pointer, which does nothing.
    /// </summary>
    internal static unsafe void EffectNodePtrDestroy(std.dr* t, std.dd._Node** _Ptr)
    {
        EffectNodePtrDestroyValue(_Ptr);
    }

    /// <summary>
    /// The right link sits at offset 8.
    /// </summary>
    internal static unsafe std.dd._Node** EffectNodeRight(std.dd._Node* _Pnode)
    {
        std.dd._Node** result = (std.dd._Node**)((nint)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Frees one effect node; the count is ignored.
    /// </summary>
    internal static unsafe void EffectNodeDeallocate(std.dq* t, std.dd._Node* _Ptr, uint __unnamed001)
    {

        delete(_Ptr);
    }

    /// <summary>
    /// Effect-tree equality: both iterators must be attached to the same container, and then the
    /// node pointers are compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EffectConstIteratorEquals(std.f.const_iterator* t, std.f.const_iterator* _Right)
    {
        if (!IteratorHasContainer((std._Iterator_base_aux*)t) || !IteratorSameContainer((std._Iterator_base_aux*)t, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((nint)t + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Relays a native button-press event to the managed receiver. The director keeps the
    /// receiver's handle at offset 4 and one enable byte per event at offsets 8 to 13; a cleared
    /// byte skips the managed call and reports true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorButtonPressed(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* arg, int button)
    {
        bool result;

        // The byte at offset 8 enables forwarding of button presses.
        if (*(byte*)((nint)t + 8) != 0)
        {
            // The native event pointer is converted to the managed event wrapper, and the
            // receiver's answer is returned to the native caller.
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).ButtonPressed((MOIS.JoyStickEvent)arg, button);
        } else {
            // When forwarding is off, true is returned, the same value as the default handlers.
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Button releases use the enable byte at offset 9.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorButtonReleased(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* arg, int button)
    {
        bool result;

        if (*(byte*)((nint)t + 9) != 0)
        {
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).ButtonReleased((MOIS.JoyStickEvent)arg, button);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Axis movement uses the enable byte at offset 10.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorAxisMoved(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* arg, int axis)
    {
        bool result;

        if (*(byte*)((nint)t + 10) != 0)
        {
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).AxisMoved((MOIS.JoyStickEvent)arg, axis);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Slider movement uses the enable byte at offset 11.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorSliderMoved(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* param1, int index)
    {
        bool result;

        if (*(byte*)((nint)t + 11) != 0)
        {
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).SliderMoved((MOIS.JoyStickEvent)param1, index);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Point-of-view movement uses the enable byte at offset 12.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorPovMoved(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* arg, int index)
    {
        bool result;

        if (*(byte*)((nint)t + 12) != 0)
        {
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).PovMoved((MOIS.JoyStickEvent)arg, index);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Vector3 movement uses the enable byte at offset 13.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool JoyStickDirectorVector3Moved(MOIS.JoyStickListener_Director* t, OIS.JoyStickEvent* arg, int index)
    {
        bool result;

        if (*(byte*)((nint)t + 13) != 0)
        {
            result = JoyStickReceiverRootTarget((az*)((nint)t + 4)).Vector3Moved((MOIS.JoyStickEvent)arg, index);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Bounds-checked element access for the axis vector: the position must be below the count from
    /// AxisVectorSize. The element address is the first-element pointer plus 16 bytes per index;
    /// index 2 gives first plus 32.
    /// </summary>
    internal static unsafe OIS.Axis* AxisVectorAt(std.ax* t, uint _Pos)
    {

        // An out-of-range index is reported, and index 0 of an empty vector counts as out of
        // range.
        if (_Pos >= AxisVectorSize(t))
        {
            _invalid_parameter_noinfo();
        }

        // The address is computed in 32-bit integer arithmetic, matching the 32-bit pointers
        // stored in the vector.
        OIS.Axis* result = (OIS.Axis*)(*(int*)((nint)t + 12) + (int)(_Pos * 16u));
        return result;
    }

    /// <summary>
    /// Same access rule as AxisVectorAt, for 16-byte Vector3 elements.
    /// </summary>
    internal static unsafe OIS.Vector3* Vector3VectorAt(std.ay* t, uint _Pos)
    {

        if (_Pos >= Vector3VectorSize(t))
        {
            _invalid_parameter_noinfo();
        }

        OIS.Vector3* result = (OIS.Vector3*)(*(int*)((nint)t + 12) + (int)(_Pos * 16u));
        return result;
    }

    /// <summary>
    /// Reads one bit of a bool vector: the word from BitReferenceWord is masked with the single-bit
    /// mask from BitReferenceMask.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BitReferenceValue(std.dw* t)
    {
        return (*BitReferenceWord(t) & BitReferenceMask(t)) != 0;
    }

    /// <summary>
    /// Recovers the managed joystick receiver from the GCHandle value stored by
    /// JoyStickReceiverRootInit.
    /// </summary>
    internal static unsafe MOIS.IJoyStickListener_Receiver JoyStickReceiverRootTarget(az* t)
    {
        MOIS.IJoyStickListener_Receiver result;
        // The 32-bit slot is widened into an IntPtr so it can be cast back to a GCHandle.
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        // The target is cast to the receiver interface, so an object of another type in the slot
        // raises InvalidCastException.
        result = (MOIS.IJoyStickListener_Receiver)hnd.Target;
        return result;
    }

    /// <summary>
    /// Moves a bit iterator by _Off positions. The iterator holds a 32-bit word pointer at offset 4
    /// and a bit index within that word at offset 8, kept between 0 and 31. Moving by zero returns
    /// at once without any check.
    /// </summary>
    internal static unsafe std.dy* BoolConstIteratorAdvance(std.dy* t, int _Off)
    {
        std.dy* result;
        // A zero move is allowed even for a detached iterator.
        if (_Off == 0)
        {
            result = t;
        }
        else
        {
            // Any other move requires an attached iterator with a word pointer.
            if (!IteratorHasContainer((std._Iterator_base_aux*)t) || *(int*)((nint)t + 4) == 0) {
                _invalid_parameter_noinfo();
            }
            // The range check depends on the direction of the move.
            if (_Off < 0)
            {
                // Going backward must not pass the first bit: the absolute bit offset must be at
                // least the distance. For example, offset 3 cannot move by minus 5.
                if (BitIteratorOffset((std.dz*)t) < (uint)(-_Off)) {
                    _invalid_parameter_noinfo();
                }
            }
            else
            {
                // Going forward may reach one past the last bit, the end position, but no further;
                // the limit is the bit count read at offset 8 of the container that acr returns.
                if ((uint)((int)BitIteratorOffset((std.dz*)t) + _Off) > (uint)(*(int*)((nint)acr((std._Iterator_base_aux*)t) + 8))) {
                    _invalid_parameter_noinfo();
                }
            }
            // Backward moves that leave the current word adjust the word pointer separately. For
            // example, bit 3 moved by minus 5 gives bit minus 2; (uint)(-1 - (-2)) is 1, 1/32 + 1
            // is one word back, so the pointer drops 4 bytes, and (uint)(-2) % 32 gives bit 30.
            // Other moves take the else branch: bit 30 moved by 5 gives 35, so the pointer rises
            // by 35/32 = 1 word and the bit becomes 3.
            if (_Off < 0 && (uint)(*(int*)((nint)t + 8)) < (uint)(0 - _Off))
            {
                *(int*)((nint)t + 8) = *(int*)((nint)t + 8) + _Off;
                *(int*)((nint)t + 4) = *(int*)((nint)t + 4) - ((int)((uint)(-1 - *(int*)((nint)t + 8)) / 32u) + 1) * 4;
                *(int*)((nint)t + 8) = (int)((uint)(*(int*)((nint)t + 8)) % 32u);
            }
            else
            {
                *(int*)((nint)t + 8) = *(int*)((nint)t + 8) + _Off;
                *(int*)((nint)t + 4) = *(int*)((nint)t + 4) + (int)((uint)(*(int*)((nint)t + 8)) / 32u) * 4;
                *(int*)((nint)t + 8) = (int)((uint)(*(int*)((nint)t + 8)) % 32u);
            }
            // The same iterator, now moved, is returned.
            result = t;
        }
        return result;
    }

    /// <summary>
    /// Mutable form of BoolConstIteratorAdvance; both share the same layout.
    /// </summary>
    internal static unsafe std.dx* BoolIteratorAdvance(std.dx* t, int _Off)
    {
        BoolConstIteratorAdvance((std.dy*)t, _Off);
        std.dx* result = t;
        return result;
    }

    /// <summary>
    /// Single-bit mask for the reference's bit index at offset 8; bit 5 gives 32.
    /// </summary>
    internal static unsafe uint BitReferenceMask(std.dw* t)
    {
        uint result = 1u << *(int*)((nint)t + 8);
        return result;
    }

    /// <summary>
    /// Absolute bit position of the iterator: bits from the word that afk returns up to the current
    /// word, plus the bit index. A word pointer 8 bytes past that base with bit 5 gives 2 × 32 + 5
    /// = 69.
    /// </summary>
    internal static unsafe uint BitIteratorOffset(std.dz* t)
    {

        // Starts from the bit within the current word.
        uint _Off = (uint)(*(int*)((nint)t + 8));
        // The byte distance between words is shifted right by 2 to count 4-byte words, and each
        // word adds 32 bits.
        _Off = (uint)((int)_Off + (int)((*(int*)((nint)t + 4) - (nint)afk(t)) >> 2) * 32);
        uint result = _Off;
        return result;
    }

    /// <summary>
    /// Returns the 32-bit word that holds the referenced bit, after checking that the reference is
    /// attached, has a word pointer, and is below the container's bit count.
    /// </summary>
    internal static unsafe uint* BitReferenceWord(std.dw* t)
    {

        // A detached reference, or one without a word pointer, is reported.
        if (!IteratorHasContainer((std._Iterator_base_aux*)t) || *(int*)((nint)t + 4) == 0)
        {
            _invalid_parameter_noinfo();
        }

        // Position equal to the count is end, which is not a readable bit, so it is reported
        // together with anything larger.
        if (BitIteratorOffset((std.dz*)t) >= (uint)(*(int*)((nint)acr((std._Iterator_base_aux*)t) + 8)))
        {
            _invalid_parameter_noinfo();
        }

        // The word pointer is stored at offset 4.
        uint* result = *(uint**)((nint)t + 4);
        return result;
    }

    /// <summary>
    /// Builds a bit iterator at bit 0 of word _Ptr belonging to container _Mypvbool.
    /// </summary>
    internal static unsafe std.dy* BoolConstIteratorInit(std.dy* t, uint* _Ptr, std._Container_base_aux* _Mypvbool)
    {
        // Bit offset 0 means the first bit of the given word.
        BitIteratorBaseSet((std.dz*)t, _Ptr, 0u, _Mypvbool);
        return t;
    }

    /// <summary>
    /// Mutable form of BoolConstIteratorInit.
    /// </summary>
    internal static unsafe std.dx* BoolIteratorInit(std.dx* t, uint* _Ptr, std._Container_base_aux* _Mypvbool)
    {
        BoolConstIteratorInit((std.dy*)t, _Ptr, _Mypvbool);
        return t;
    }

    /// <summary>
    /// Clears the container word of a word iterator base.
    /// </summary>
    internal static unsafe std.ea* WordIteratorBaseAuxInit(std.ea* t)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Word iterator base setup through the auxiliary layer.
    /// </summary>
    internal static unsafe std.eb* WordIteratorBaseInit(std.eb* t)
    {
        WordIteratorBaseAuxInit((std.ea*)t);
        return t;
    }

    /// <summary>
    /// Attaches a word iterator to a vector and points it at _Ptr. The pointer must lie between the
    /// vector's first pointer at offset 12 and its one-past-last pointer at offset 16, both ends
    /// included, so end is a valid position.
    /// </summary>
    internal static unsafe std.ec* WordConstIteratorInit(std.ec* t, uint* _Ptr, std._Container_base_aux* _Pvector)
    {
        WordIteratorBaseInit((std.eb*)t);

        // A null vector or a pointer outside the stored range is reported before the iterator
        // adopts the container.
        if (_Pvector == null || *(uint**)((nint)_Pvector + 12) > _Ptr || _Ptr > *(uint**)((nint)_Pvector + 16)) {
            _invalid_parameter_noinfo();
        }
        // Adoption comes after the range check, and the pointer is written last.
        IteratorAdopt((std._Iterator_base_aux*)t, _Pvector);

        *(uint**)((nint)t + 4) = _Ptr;
        return t;
    }

    /// <summary>
    /// Mutable form of WordConstIteratorInit.
    /// </summary>
    internal static unsafe std.ed* WordIteratorInit(std.ed* t, uint* _Ptr, std._Container_base_aux* _Pvector)
    {
        WordConstIteratorInit((std.ec*)t, _Ptr, _Pvector);
        return t;
    }

    /// <summary>
    /// Begin of a word vector: its first-element pointer at offset 12.
    /// </summary>
    internal static unsafe std.ed* WordVectorBegin(std.ee* t, std.ed* x)
    {
        WordIteratorInit(x, *(uint**)((nint)t + 12), (std._Container_base_aux*)t);
        std.ed* result = x;
        return result;
    }

    /// <summary>
    /// Clears the container word of a bit iterator base.
    /// </summary>
    internal static unsafe std.eg* BitIteratorBaseAuxInit(std.eg* t)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Bit iterator base setup through the auxiliary layer.
    /// </summary>
    internal static unsafe std.eh* BitIteratorBaseInit(std.eh* t)
    {
        BitIteratorBaseAuxInit((std.eg*)t);
        return t;
    }

    /// <summary>
    /// Resets a bit iterator to word _Ptr and bit _Off, then adopts the container. The word pointer
    /// and bit are written before the null check, so they hold the new values even when the
    /// container is reported missing.
    /// </summary>
    internal static unsafe std.dz* BitIteratorBaseSet(std.dz* t, uint* _Ptr, uint _Off, std._Container_base_aux* _Mypvbool)
    {
        BitIteratorBaseInit((std.eh*)t);
        *(uint**)((nint)t + 4) = _Ptr;
        *(int*)((nint)t + 8) = (int)_Off;

        if (_Mypvbool == null) {
            _invalid_parameter_noinfo();
        }
        IteratorAdopt((std._Iterator_base_aux*)t, _Mypvbool);
        return t;
    }

    /// <summary>
    /// Creates a bit reference from an iterator by copying its word pointer, bit index and
    /// container.
    /// </summary>
    internal static unsafe std.dw* BitReferenceInit(std.dw* t, std.dz* _Right)
    {
        // The container is recovered from the source iterator through acr and adopted again.
        BitIteratorBaseSet((std.dz*)t, *(uint**)((nint)_Right + 4), (uint)(*(int*)((nint)_Right + 8)), acr((std._Iterator_base_aux*)_Right));
        return t;
    }

    /// <summary>
    /// Dereferencing a bool iterator yields a bit reference written into x, not a plain bool;
    /// BitReferenceValue reads it.
    /// </summary>
    internal static unsafe std.dw* BoolIteratorDeref(std.dx* t, std.dw* x)
    {
        BitReferenceInit(x, (std.dz*)t);
        std.dw* result = x;
        return result;
    }

    /// <summary>
    /// The joystick state block starts at offset 56 inside the joystick object; the pointer points
    /// into the object, not to a copy.
    /// </summary>
    internal static unsafe OIS.JoyStickState* JoyStickGetState(OIS.JoyStick* t)
    {
        OIS.JoyStickState* result = (OIS.JoyStickState*)((nint)t + 56);
        return result;
    }

    /// <summary>
    /// Relays key presses to the managed key receiver when the enable byte at offset 8 is set;
    /// otherwise it reports true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool KeyDirectorKeyPressed(MOIS.KeyListener_Director* t, OIS.KeyEvent* arg)
    {
        bool result;

        // The receiver's GCHandle slot is at offset 4 of the director.
        if (*(byte*)((nint)t + 8) != 0)
        {
            result = KeyReceiverRootTarget((ba*)((nint)t + 4)).KeyPressed((MOIS.KeyEvent)arg);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Key releases use the enable byte at offset 9.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool KeyDirectorKeyReleased(MOIS.KeyListener_Director* t, OIS.KeyEvent* arg)
    {
        bool result;

        if (*(byte*)((nint)t + 9) != 0)
        {
            result = KeyReceiverRootTarget((ba*)((nint)t + 4)).KeyReleased((MOIS.KeyEvent)arg);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Recovers the managed key receiver from its GCHandle slot.
    /// </summary>
    internal static unsafe MOIS.IKeyListener_Receiver KeyReceiverRootTarget(ba* t)
    {
        MOIS.IKeyListener_Receiver result;
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (MOIS.IKeyListener_Receiver)hnd.Target;
        return result;
    }

    /// <summary>
    /// The keyboard's text translation mode is read as a 32-bit value at offset 56 and cast to the
    /// enum.
    /// </summary>
    internal static unsafe OIS.Keyboard.TextTranslationMode KeyboardTextTranslation(OIS.Keyboard* t)
    {
        OIS.Keyboard.TextTranslationMode result = (OIS.Keyboard.TextTranslationMode)(*(int*)((nint)t + 56));
        return result;
    }

    /// <summary>
    /// Relays mouse movement when the enable byte at offset 8 is set; otherwise it reports true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MouseDirectorMouseMoved(MOIS.MouseListener_Director* t, OIS.MouseEvent* arg)
    {
        bool result;

        if (*(byte*)((nint)t + 8) != 0)
        {
            result = MouseReceiverRootTarget((bb*)((nint)t + 4)).MouseMoved((MOIS.MouseEvent)arg);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Mouse button presses use the enable byte at offset 9; the button id is cast by value to the
    /// managed enum.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MouseDirectorMousePressed(MOIS.MouseListener_Director* t, OIS.MouseEvent* arg, OIS.MouseButtonID id)
    {
        bool result;

        if (*(byte*)((nint)t + 9) != 0)
        {
            // The managed event wrapper and button enum are built from the native values for the
            // call.
            result = MouseReceiverRootTarget((bb*)((nint)t + 4)).MousePressed((MOIS.MouseEvent)arg, (MOIS.MouseButtonID)id);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Mouse button releases use the enable byte at offset 10.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MouseDirectorMouseReleased(MOIS.MouseListener_Director* t, OIS.MouseEvent* arg, OIS.MouseButtonID id)
    {
        bool result;

        if (*(byte*)((nint)t + 10) != 0)
        {
            result = MouseReceiverRootTarget((bb*)((nint)t + 4)).MouseReleased((MOIS.MouseEvent)arg, (MOIS.MouseButtonID)id);
        } else {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Recovers the managed mouse receiver from its GCHandle slot.
    /// </summary>
    internal static unsafe MOIS.IMouseListener_Receiver MouseReceiverRootTarget(bb* t)
    {
        MOIS.IMouseListener_Receiver result;
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (MOIS.IMouseListener_Receiver)hnd.Target;
        return result;
    }

    /// <summary>
    /// The mouse state block starts at offset 48 inside the mouse object.
    /// </summary>
    internal static unsafe OIS.MouseState* MouseGetState(OIS.Mouse* t)
    {
        OIS.MouseState* result = (OIS.MouseState*)((nint)t + 48);
        return result;
    }

    /// <summary>
    /// Zeroes the two 32-bit fields at offsets 4 and 8 of an axis; the words at 0 and 12 are left
    /// as they are.
    /// </summary>
    internal static unsafe void AxisClear(OIS.Axis* t)
    {
        *(int*)((nint)t + 8) = 0;
        *(int*)((nint)t + 4) = 0;
    }

    /// <summary>
    /// Resets a mouse state: the three axes 16 bytes apart at offsets 8, 24 and 40 are cleared, and
    /// the button bit mask at 56 is zeroed.
    /// </summary>
    internal static unsafe void MouseStateClear(OIS.MouseState* t)
    {
        AxisClear((OIS.Axis*)((nint)t + 8));
        AxisClear((OIS.Axis*)((nint)t + 24));
        AxisClear((OIS.Axis*)((nint)t + 40));
        *(int*)((nint)t + 56) = 0;
    }

    /// <summary>
    /// Tests one button bit in the mask at offset 56; button id 2 checks mask 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MouseStateButtonDown(OIS.MouseState* t, OIS.MouseButtonID button)
    {
        return (*(int*)((nint)t + 56) & 1 << (int)button) != 0;
    }

    /// <summary>
    /// The vendor string sits at offset 4 of a device object; the result points into the object.
    /// </summary>
    internal static unsafe std.aa* ObjectVendor(OIS.Object* t)
    {
        std.aa* result = (std.aa*)((nint)t + 4);
        return result;
    }

    /// <summary>
    /// The device type is a 32-bit value at offset 32.
    /// </summary>
    internal static unsafe OIS.Type ObjectType(OIS.Object* t)
    {
        OIS.Type result = (OIS.Type)(*(int*)((nint)t + 32));
        return result;
    }

    /// <summary>
    /// The creating input manager pointer is stored at offset 44.
    /// </summary>
    internal static unsafe OIS.InputManager* ObjectCreator(OIS.Object* t)
    {
        OIS.InputManager* result = *(OIS.InputManager**)((nint)t + 44);
        return result;
    }

    /// <summary>
    /// Destroying a device value releases only its string at offset 4.
    /// </summary>
    internal static unsafe void DeviceValueDestroy(std.el* t)
    {
        amh((std.aa*)((nint)t + 4));
    }

    /// <summary>
    /// Inserts _Val at hint _Where through ahl and returns the resulting iterator in x.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamListInsert(std.ap* t, std.aq.iterator* x, std.aq.const_iterator _Where, std.cj* _Val)
    {
        ahl((std.aq*)t, x, _Where, _Val);
        std.aq.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Mutable lower bound for a string key; the node search is ParamTreeLowerBoundNode.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamTreeLowerBound(std.aq* t, std.aq.iterator* x, std.aa* _Keyval)
    {
        ParamIteratorInit(x, ParamTreeLowerBoundNode(t, _Keyval), t);
        std.aq.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const lower bound for a string key.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamTreeLowerBound(std.aq* t, std.aq.const_iterator* x, std.aa* _Keyval)
    {
        ParamConstIteratorInit(x, ParamTreeLowerBoundNode(t, _Keyval), t);
        std.aq.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Mutable upper bound for a string key.
    /// </summary>
    internal static unsafe std.aq.iterator* ParamTreeUpperBound(std.aq* t, std.aq.iterator* x, std.aa* _Keyval)
    {
        ParamIteratorInit(x, ParamTreeUpperBoundNode(t, _Keyval), t);
        std.aq.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const upper bound for a string key.
    /// </summary>
    internal static unsafe std.aq.const_iterator* ParamTreeUpperBound(std.aq* t, std.aq.const_iterator* x, std.aa* _Keyval)
    {
        ParamConstIteratorInit(x, ParamTreeUpperBoundNode(t, _Keyval), t);
        std.aq.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Fills an equal range for a string key through ahm.
    /// </summary>
    internal static unsafe std.em* ParamTreeEqualRange(std.aq* t, std.em* x, std.aa* _Keyval)
    {
        ahm(t, x, _Keyval);
        std.em* result = x;
        return result;
    }

    /// <summary>
    /// Const form of ParamTreeEqualRange; it fills its result through the same ahm.
    /// </summary>
    internal static unsafe std.en* ParamTreeEqualRange(std.aq* t, std.en* x, std.aa* _Keyval)
    {
        ahm(t, x, _Keyval);
        std.en* result = x;
        return result;
    }

    /// <summary>
    /// Pair under a mutable parameter iterator, with the dereference checks.
    /// </summary>
    internal static unsafe std.cj* ParamIteratorValue(std.aq.iterator* t)
    {
        std.cj* result = ParamIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Pair under a const parameter iterator, with the dereference checks.
    /// </summary>
    internal static unsafe std.cj* ParamConstIteratorValue(std.aq.const_iterator* t)
    {
        std.cj* result = ParamConstIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Inserts a device pair at hint _Where through aht.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceListInsert(std.ar* t, std.at.iterator* x, std.at.const_iterator _Where, std.ck* _Val)
    {
        aht((std.at*)t, x, _Where, _Val);
        std.at.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Mutable lower bound for a device type key.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceTreeLowerBound(std.at* t, std.at.iterator* x, OIS.Type* _Keyval)
    {
        DeviceIteratorInit(x, DeviceTreeLowerBoundNode(t, _Keyval), t);
        std.at.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const lower bound for a device type key.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceTreeLowerBound(std.at* t, std.at.const_iterator* x, OIS.Type* _Keyval)
    {
        DeviceConstIteratorInit(x, DeviceTreeLowerBoundNode(t, _Keyval), t);
        std.at.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Mutable upper bound for a device type key.
    /// </summary>
    internal static unsafe std.at.iterator* DeviceTreeUpperBound(std.at* t, std.at.iterator* x, OIS.Type* _Keyval)
    {
        DeviceIteratorInit(x, DeviceTreeUpperBoundNode(t, _Keyval), t);
        std.at.iterator* result = x;
        return result;
    }

    /// <summary>
    /// Const upper bound for a device type key.
    /// </summary>
    internal static unsafe std.at.const_iterator* DeviceTreeUpperBound(std.at* t, std.at.const_iterator* x, OIS.Type* _Keyval)
    {
        DeviceConstIteratorInit(x, DeviceTreeUpperBoundNode(t, _Keyval), t);
        std.at.const_iterator* result = x;
        return result;
    }

    /// <summary>
    /// Fills a device-type equal range through ahu.
    /// </summary>
    internal static unsafe std.eo* DeviceTreeEqualRange(std.at* t, std.eo* x, OIS.Type* _Keyval)
    {
        ahu(t, x, _Keyval);
        std.eo* result = x;
        return result;
    }

    /// <summary>
    /// Const form of DeviceTreeEqualRange.
    /// </summary>
    internal static unsafe std.ep* DeviceTreeEqualRange(std.at* t, std.ep* x, OIS.Type* _Keyval)
    {
        ahu(t, x, _Keyval);
        std.ep* result = x;
        return result;
    }

    /// <summary>
    /// Pair under a mutable device iterator, with the dereference checks.
    /// </summary>
    internal static unsafe std.ck* DeviceIteratorValue(std.at.iterator* t)
    {
        std.ck* result = DeviceIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Pair under a const device iterator, with the dereference checks.
    /// </summary>
    internal static unsafe std.ck* DeviceConstIteratorValue(std.at.const_iterator* t)
    {
        std.ck* result = DeviceConstIteratorDeref(t);
        return result;
    }

    /// <summary>
    /// Builds a device value: the type is copied as a 32-bit word, and the string at offset 4 is
    /// copy-constructed from _Val2 through amg.
    /// </summary>
    internal static unsafe std.el* DeviceValueInit(std.el* t, OIS.Type* _Val1, std.aa* _Val2)
    {
        *(int*)t = *(int*)_Val1;
        // amg with two string pointers is the copy-construction also used by DevicePairCopy.
        amg((std.aa*)((nint)t + 4), _Val2);
        return t;
    }

    /// <summary>
    /// The key of a parameter node is the string at the start of its stored pair.
    /// </summary>
    internal static unsafe std.aa* ParamNodeKey(std.bk._Node* _Pnode)
    {
        std.aa* result = ParamPairKey(ParamNodeValue(_Pnode));
        return result;
    }

    /// <summary>
    /// Lower-bound search over string keys; it works like EffectTreeLowerBoundNode, using
    /// ParamKeyLess for ordering.
    /// </summary>
    internal static unsafe std.bk._Node* ParamTreeLowerBoundNode(std.aq* t, std.aa* _Keyval)
    {
        std.bk._Node* _Pnode = *ParamTreeRoot(t);
        std.bk._Node* _Result = *(std.bk._Node**)((nint)t + 24);

        while (*ParamNodeIsNil(_Pnode) == 0)
        {
            if (ParamKeyLess((std.au*)((nint)t + 8), ParamNodeKey(_Pnode), _Keyval)) {
                _Pnode = *ParamNodeRight(_Pnode);
            } else {
                _Result = _Pnode;
                _Pnode = *ParamNodeLeft(_Pnode);
            }
        }

        std.bk._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// Upper-bound search over string keys; it works like EffectTreeUpperBoundNode.
    /// </summary>
    internal static unsafe std.bk._Node* ParamTreeUpperBoundNode(std.aq* t, std.aa* _Keyval)
    {
        std.bk._Node* _Pnode = *ParamTreeRoot(t);
        std.bk._Node* _Result = *(std.bk._Node**)((nint)t + 24);

        while (*ParamNodeIsNil(_Pnode) == 0)
        {
            if (ParamKeyLess((std.au*)((nint)t + 8), _Keyval, ParamNodeKey(_Pnode))) {
                _Result = _Pnode;
                _Pnode = *ParamNodeLeft(_Pnode);
            } else {
                _Pnode = *ParamNodeRight(_Pnode);
            }
        }

        std.bk._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// String key ordering is delegated to anc; the comparator object t is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ParamKeyLess(std.au* t, std.aa* _Left, std.aa* _Right)
    {
        bool result = anc(_Left, _Right);
        return result;
    }

    internal static unsafe std.cj* ParamIteratorDeref(std.aq.iterator* t)
    {
        std.cj* result = ParamConstIteratorDeref((std.aq.const_iterator*)t);
        return result;
    }

    /// <summary>
    /// Parameter dereference: attached iterator required, end refused, pair returned from offset
    /// 12.
    /// </summary>
    internal static unsafe std.cj* ParamConstIteratorDeref(std.aq.const_iterator* t)
    {

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*(int*)((nint)t + 4) == *(int*)((nint)acr((std._Iterator_base_aux*)t) + 24))
        {
            _invalid_parameter_noinfo();
        }

        std.cj* result = ParamNodeValue(*(std.bk._Node**)((nint)t + 4));
        return result;
    }

    /// <summary>
    /// The key of a device node is the type word at the start of its pair.
    /// </summary>
    internal static unsafe OIS.Type* DeviceNodeKey(std.bl._Node* _Pnode)
    {
        OIS.Type* result = DevicePairKey(DeviceNodeValue(_Pnode));
        return result;
    }

    /// <summary>
    /// Lower-bound search over device type keys, using DeviceKeyLess.
    /// </summary>
    internal static unsafe std.bl._Node* DeviceTreeLowerBoundNode(std.at* t, OIS.Type* _Keyval)
    {
        std.bl._Node* _Pnode = *DeviceTreeRoot(t);
        std.bl._Node* _Result = *(std.bl._Node**)((nint)t + 24);

        while (*DeviceNodeIsNil(_Pnode) == 0)
        {
            if (DeviceKeyLess((std.av*)((nint)t + 8), DeviceNodeKey(_Pnode), _Keyval)) {
                _Pnode = *DeviceNodeRight(_Pnode);
            } else {
                _Result = _Pnode;
                _Pnode = *DeviceNodeLeft(_Pnode);
            }
        }

        std.bl._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// Upper-bound search over device type keys.
    /// </summary>
    internal static unsafe std.bl._Node* DeviceTreeUpperBoundNode(std.at* t, OIS.Type* _Keyval)
    {
        std.bl._Node* _Pnode = *DeviceTreeRoot(t);
        std.bl._Node* _Result = *(std.bl._Node**)((nint)t + 24);

        while (*DeviceNodeIsNil(_Pnode) == 0)
        {
            if (DeviceKeyLess((std.av*)((nint)t + 8), _Keyval, DeviceNodeKey(_Pnode))) {
                _Result = _Pnode;
                _Pnode = *DeviceNodeLeft(_Pnode);
            } else {
                _Pnode = *DeviceNodeRight(_Pnode);
            }
        }

        std.bl._Node* result = _Result;
        return result;
    }

    /// <summary>
    /// Device types are ordered by their signed 32-bit value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DeviceKeyLess(std.av* t, OIS.Type* _Left, OIS.Type* _Right)
    {
        return *(int*)_Left < *(int*)_Right;
    }

    /// <summary>
    /// Mutable device dereference through the const checks.
    /// </summary>
    internal static unsafe std.ck* DeviceIteratorDeref(std.at.iterator* t)
    {
        std.ck* result = DeviceConstIteratorDeref((std.at.const_iterator*)t);
        return result;
    }

    /// <summary>
    /// Device dereference: attached iterator required, end refused, pair returned from offset 12.
    /// </summary>
    internal static unsafe std.ck* DeviceConstIteratorDeref(std.at.const_iterator* t)
    {

        if (!IteratorHasContainer((std._Iterator_base_aux*)t))
        {
            _invalid_parameter_noinfo();
        }

        if (*(int*)((nint)t + 4) == *(int*)((nint)acr((std._Iterator_base_aux*)t) + 24))
        {
            _invalid_parameter_noinfo();
        }

        std.ck* result = DeviceNodeValue(*(std.bl._Node**)((nint)t + 4));
        return result;
    }

    /// <summary>
    /// The string key is the first field of a parameter pair, so the pair address is reused.
    /// </summary>
    internal static unsafe std.aa* ParamPairKey(std.cj* _Val)
    {
        std.aa* result = (std.aa*)_Val;
        return result;
    }

    /// <summary>
    /// The type key is the first field of a device pair.
    /// </summary>
    internal static unsafe OIS.Type* DevicePairKey(std.ck* _Val)
    {
        OIS.Type* result = (OIS.Type*)_Val;
        return result;
    }

    /// <summary>
    /// Maximum element count, read from the allocator at offset 20.
    /// </summary>
    internal static unsafe uint ParamTreeMaxSize(std.aq* t)
    {
        uint result;

        result = ParamAllocatorMaxSize((std.bo*)((nint)t + 20));
        return result;
    }

    /// <summary>
    /// Maximum device element count, read from the allocator at offset 20.
    /// </summary>
    internal static unsafe uint DeviceTreeMaxSize(std.at* t)
    {
        uint result;

        result = DeviceAllocatorMaxSize((std.bx*)((nint)t + 20));
        return result;
    }

    /// <summary>
    /// Returns a fixed constant: _Diff is positive, so the first branch is always taken.
    /// </summary>
    internal static unsafe uint ParamAllocatorMaxSize(std.bo* t)
    {

        const uint _Diff = 76695844u;
        uint _Ax;

        if (0u < _Diff) {
            _Ax = _Diff;
        } else {
            _Ax = 1u;
        }
        uint result = _Ax;
        return result;
    }

    /// <summary>
    /// Same pattern as ParamAllocatorMaxSize, with its own constant.
    /// </summary>
    internal static unsafe uint DeviceAllocatorMaxSize(std.bx* t)
    {

        const uint _Diff = 134217727u;
        uint _Ax;

        if (0u < _Diff) {
            _Ax = _Diff;
        } else {
            _Ax = 1u;
        }
        uint result = _Ax;
        return result;
    }

    /// <summary>
    /// Reinterprets a native device type as the managed enum by value.
    /// </summary>
    internal static unsafe MOIS.Type ToManagedDeviceType(OIS.Type* value)
    {
        MOIS.Type result = (MOIS.Type)(*(int*)value);
        return result;
    }

    /// <summary>
    /// Casts a managed device type to the native enum by value.
    /// </summary>
    internal static OIS.Type ToNativeDeviceType(MOIS.Type value)
    {
        OIS.Type result = (OIS.Type)value;
        return result;
    }

    /// <summary>
    /// Builds a device pair from a device value: the type is copied as a word and the string is
    /// copy-constructed, so the pair does not share the source's string.
    /// </summary>
    internal static unsafe std.ck* DevicePairFromValue(std.ck* t, std.el* _Right)
    {
        *(int*)t = *(int*)_Right;
        amg((std.aa*)((nint)t + 4), (std.aa*)((nint)_Right + 4));
        return t;
    }

    /// <summary>
    /// Category query that returns the tag it was given.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* ParamIteratorCategory(std.bidirectional_iterator_tag* t, std.aq.iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Const category query that returns t.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* ParamConstIteratorCategory(std.bidirectional_iterator_tag* t, std.aq.const_iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Device category query that returns t.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* DeviceIteratorCategory(std.bidirectional_iterator_tag* t, std.at.iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Const device category query that returns t.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* DeviceConstIteratorCategory(std.bidirectional_iterator_tag* t, std.at.const_iterator* x)
    {

        std.bidirectional_iterator_tag* result = t;
        return result;
    }

    /// <summary>
    /// Builds a managed string from the zero-terminated character data that ami returns; the
    /// characters are copied, so the native string may change or be freed afterwards.
    /// </summary>
    internal static unsafe string ToManagedString(std.aa* str)
    {
        string result = new string(ami(str));
        return result;
    }

    /// <summary>
    /// Stateless container base copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std._Container_base_aux* ContainerBaseAuxInit(std._Container_base_aux* t, std._Container_base_aux* x)
    {

        return t;
    }

    /// <summary>
    /// Runtime error message: the string at offset 12, read through ami.
    /// </summary>
    internal static unsafe sbyte* RuntimeErrorWhat(std.runtime_error* t)
    {
        sbyte* result = ami((std.aa*)((nint)t + 12));
        return result;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.fx* AllocatorCopy(std.fx* t, std.fx* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.ga* AllocatorCopy(std.ga* t, std.ga* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.ge* AllocatorCopy(std.ge* t, std.ge* x)
    {

        return t;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.gq* AllocatorCopy(std.gq* t, std.gq* x)
    {

        return t;
    }

    /// <summary>
    /// uint.MaxValue in __native_dllmain_reason means no DllMain call is in progress; any other
    /// value means one is.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInDllMain()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }

    /// <summary>
    /// Reason 1 is the process-attach code of the Windows DllMain convention.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }

    /// <summary>
    /// Reason 0 is the process-detach code.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }

    /// <summary>
    /// uint.MaxValue in __native_vcclrit_reason means that path is not active.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInVcclrit()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    /// <summary>
    /// Decides whether managed code may run now: always outside DllMain, always when the vcclrit
    /// reason is set, and otherwise only when the current DllMain reason is neither attach nor
    /// detach.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // Outside DllMain there is no loader restriction to respect.
        if (!IsInDllMain()) {
            return true;
        }
        if (IsInVcclrit()) {
            return true;
        }
        // Inside DllMain, attach and detach are the two reasons that rule managed code out.
        return !IsInProcessAttach() && !IsInProcessDetach();
    }

    /// <summary>
    /// Callback that keeps nothing itself and reports 0 whatever cookie it is given.
    /// </summary>
    internal static unsafe int KeepAliveCallback(void* cookie)
    {

        System.GC.KeepAlive(int.MaxValue);
        int result = 0;
        return result;
    }

    /// <summary>
    /// True when ajx() holds and rd is false, or when ajy() holds, rf is false and
    /// __native_startup_state is 0. UninitializeDefaultDomain clears rd and rf, so these conditions
    /// can become true again after it runs.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return ajx() && !rd || ajy() && !rf && __native_startup_state == 0;
    }

    /// <summary>
    /// Uninitialization is needed exactly when re is set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return re;
    }

    /// <summary>
    /// Clearing this lets DomainUnload skip its teardown for this domain.
    /// </summary>
    internal static void ResetInitialized()
    {

        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {

        Uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {

        IsDefaultDomain = false;
    }

    internal static void ResetInitializedPerProcess()
    {

        InitializedPerProcess = b.Progress.State.NotStarted;
    }

    internal static void ResetInitializedNative()
    {

        InitializedNative = b.Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {

        InitializedPerAppDomain = b.Progress.State.NotStarted;
    }

    internal static void ResetInitializedVtables()
    {

        InitializedVtables = b.Progress.State.NotStarted;
    }

    /// <summary>
    /// Records the failure message before calling akb, so that if akb fails, Initialize's handler
    /// reports this text rather than an older one.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* t)
    {
        MessageRootSet((hw*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        akb();
    }

    /// <summary>
    /// Registers DomainUnload with ani after setting a message that describes this step in case
    /// registration fails.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* t)
    {
        MessageRootSet((hw*)t, "The C++ module failed to load during registration for the unload events.\n");
        ani(new System.EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the per-appdomain exit callbacks.
    /// </summary>
    internal static void UninitializeAppDomain()
    {

        _app_exit_callback();
    }

    /// <summary>
    /// Tears down the default domain: exit callbacks first, then rd is cleared. If ro is set, the C
    /// runtime is shut down with _cexit and the startup state is reset. rf is cleared last. The
    /// return value is always 0.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {

        // Callbacks run while the runtime is still up, before _cexit below.
        _exit_callback();
        rd = false;

        // ro gates the _cexit call and is cleared with it, so that call runs at most once.
        if (ro)
        {
            _cexit();
            __native_startup_state = 0;
            ro = false;
        }
        // Clearing rf lets NeedsInitialization report true again for its second condition.
        rf = false;
        int result = 0;
        return result;
    }

    /// <summary>
    /// Unload handler. It runs only if the domain finished initializing, and Interlocked.Exchange
    /// on Uninitialized makes its body run once. It decrements the shared counter rg, runs the
    /// appdomain exit callbacks, and calls aks when that decrement reached zero. The reliability
    /// attributes prepare it ahead of time for use during unload.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    internal static void DomainUnload(object source, System.EventArgs arguments)
    {

        // A domain that never set Initialized has nothing registered to undo.
        if (Initialized != 0)
        {
            // The first caller swaps 0 for 1 and proceeds; every later caller sees 1 and returns.
            if (System.Threading.Interlocked.Exchange(ref Uninitialized, 1) == 0)
            {
                // rg counts live initializations, incremented by Initialize; the result is
                // captured before the callbacks so the check below uses this decrement alone.
                bool result = System.Threading.Interlocked.Decrement(ref rg) == 0;
                _app_exit_callback();

                // Only the last domain to leave runs aks.
                if (result) {
                    aks();
                }
            }
        }
    }

    /// <summary>
    /// Undoes a failed Initialize: the rg increment is taken back, the appdomain callbacks run, and
    /// aks runs if the count reached zero. Any exception thrown during cleanup is passed to anh
    /// together with the exception that caused the cleanup.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void Cleanup(b.LanguageSupport* t, System.Exception innerException)
    {

        // Errors here must not hide the original failure, so they are caught and passed on.
        try
        {
            // Mirrors the increment made in Initialize.
            bool result = System.Threading.Interlocked.Decrement(ref rg) == 0;
            UninitializeAppDomain();

            if (result) {
                aks();
            }
        }
        catch (System.Exception wrapped)
        {
            // Both exceptions are handed to anh, the original first.
            anh(innerException, wrapped);
        }
        catch
        {
            // Exceptions that are not System.Exception are passed on as null.
            anh(innerException, null);
        }
    }

    /// <summary>
    /// Initializes the module for the current domain. The rg counter is increased in a way that
    /// cannot be interrupted halfway, then akp runs. On failure, the increment is undone through
    /// Cleanup, and anf is called with the last recorded message and the exception.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success), System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void Initialize(b.LanguageSupport* t)
    {

        // Tracks whether rg was incremented, so Cleanup runs only when there is an increment to
        // undo.
        bool increment = false;

        // Prepares the constrained execution region so the handlers below are compiled before they
        // are needed.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic failure text is set first; later steps may replace it with a more
            // specific message.
            MessageRootSet((hw*)t, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with work in finally is the constrained-region idiom: a finally block
            // is not interrupted by a thread abort, so the increment and the flag change together.
            try {}
            finally
            {
                // Every successful increment is matched by a decrement in DomainUnload or Cleanup.
                System.Threading.Interlocked.Increment(ref rg);
                increment = true;
            }
            // The actual setup runs in akp and may replace the message stored in t.
            akp(t);
        }
        catch (System.Exception ex)
        {
            // A failure before the increment has nothing to undo.
            if (increment) {
                Cleanup(t, ex);
            }
            // The message is read after Cleanup, so it reflects whatever step failed last.
            anf(MessageRootGet((hw*)t), ex);
        }
        catch
        {
            if (increment) {
                Cleanup(t, null);
            }
            anf(MessageRootGet((hw*)t), null);
        }
    }

    /// <summary>
    /// Creates the message slot in the first word of the language-support object.
    /// </summary>
    internal static unsafe b.LanguageSupport* LanguageSupportInit(b.LanguageSupport* t)
    {
        MessageRootInit((hw*)t);
        return t;
    }

    /// <summary>
    /// Frees the message slot; it must run once after LanguageSupportInit.
    /// </summary>
    internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* t)
    {
        MessageRootFree((hw*)t);
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores its value in the first 32-bit word of t.
    /// MessageRootSet later changes only the target, so the slot value stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe hw* MessageRootInit(hw* t)
    {
        // A handle to null is allowed and reserves the slot before any message exists.
        var gch = System.Runtime.InteropServices.GCHandle.Alloc(null);
        var gcp = (System.IntPtr)gch;
        *(int*)t = gcp.ToInt32();
        return t;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void MessageRootFree(hw* t)
    {
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        hnd.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Replaces the handle's target with the string t. The handle itself is reused, so no
    /// allocation happens on the failure path.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe hw* MessageRootSet(hw* x, string t)
    {
        var ptr = new System.IntPtr(*(int*)x);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        // Setting Target swaps the referenced object in place.
        hnd.Target = t;
        return x;
    }

    /// <summary>
    /// Reads the stored message back as a string; a slot that was never set returns null.
    /// </summary>
    internal static unsafe string MessageRootGet(hw* t)
    {
        var ptr = new System.IntPtr(*(int*)t);
        var hnd = (System.Runtime.InteropServices.GCHandle)ptr;
        return (string)hnd.Target;
    }

    /// <summary>
    /// Registers pf to run at module exit through _atexit_m_appdomain, and calls abort when
    /// registration returns nonzero.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {

        // A nonzero result means the callback could not be recorded.
        if (_atexit_m_appdomain(pf) != 0) {
            abort();
        }
    }

    /// <summary>
    /// Fills a two-word list node: the next link in the first word and the facet pointer at offset
    /// 4.
    /// </summary>
    internal static unsafe std._Fac_node* FacNodeInit(std._Fac_node* t, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
        *(std._Fac_node**)t = _Nextarg;
        *(std.locale.facet**)((nint)t + 4) = _Facptrarg;
        return t;
    }

    /// <summary>
    /// Frees every node of the facet list headed by ru under a lock taken with anl and released
    /// with anm. Nodes are unlinked one at a time before deletion, so the head is never left
    /// pointing at freed memory.
    /// </summary>
    internal static unsafe void _Fac_tidy_m()
    {
        std._Fac_node* _Fac_head_rec;
        int prev_lock_state;

        // Set only once the lock is held, so the finally block releases only a lock that was
        // taken.
        bool __CxxCallUnwindDtor = false;
        prev_lock_state = 0;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The lock is taken inside a finally block so that acquisition and flag update are not
            // separated by an asynchronous exception.
            try {}
            finally
            {
                // Lock acquisition.
                anl(prev_lock_state);
                __CxxCallUnwindDtor = true;
            }

            // The loop runs until the list is empty; an empty list at entry frees nothing.
            while (ru != null)
            {
                // The current head is kept so it can be deleted after unlinking.
                _Fac_head_rec = ru;
                // The head moves to the next node, read from the node's first word.
                ru = *(std._Fac_node**)ru;

                // A flag of 1 finalizes the node through ale and frees it.
                FacNodeDelete(_Fac_head_rec, 1);
            }
        }
        finally
        {
            // Release happens only after a successful acquisition.
            if (__CxxCallUnwindDtor) {
                anm(prev_lock_state);
            }
        }
    }

    /// <summary>
    /// Finalizes a facet node through ale and frees it when bit 0 of x is set; the address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* FacNodeDelete(std._Fac_node* t, uint x)
    {
        // Finalization must precede any delete.
        ale(t);

        if ((x & 1) != 0) {
            delete(t);
        }
        void* result = t;
        return result;
    }

    /// <summary>
    /// Pushes facet t onto the front of the list headed by ru. The first registration, when the
    /// list is empty, also schedules _Fac_tidy_m for module exit, so the list is freed once at
    /// shutdown.
    /// </summary>
    internal static unsafe void FacRegister(std.locale.facet* t)
    {

        // An empty list means no tidy callback has been registered yet.
        if (ru == null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        std._Fac_node* _Newnode;
        // Eight bytes hold the two 32-bit words of a node: the next link and the facet pointer.
        _Newnode = (std._Fac_node*)@new(8u);

        // Stays false only if the try block fails partway; the finally block then frees the new
        // node so it does not leak.
        bool __CxxCallUnwindDelDtor = false;
        std._Fac_node* temp_ru;

        try
        {
            // The new node links to the old head and holds the facet.
            if (_Newnode != null)
            {
                *(std._Fac_node**)_Newnode = ru;
                *(std.locale.facet**)((nint)_Newnode + 4) = t;
                temp_ru = _Newnode;
            }
            else
            {
                temp_ru = null;
            }
            // Reaching this line means the node is fully built, so the finally block keeps it.
            __CxxCallUnwindDelDtor = true;
        }
        finally
        {
            // The node is deleted only on the failure path.
            if (!__CxxCallUnwindDelDtor) {
                delete(_Newnode);
            }
        }

        // The head is updated last, after the node is complete.
        ru = temp_ru;
    }

    /// <summary>
    /// Stateless allocator copy; it returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.ac* AllocatorCopy(std.ac* t, std.ac* x)
    {

        return t;
    }

    /// <summary>
    /// Returns the lock handle boxed as an object, or null when LockHandle is null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe object GetLockHandle()
    {
        // A null LockHandle means no lock object is registered.
        if (LockHandle != null) {
            var gcp = new System.IntPtr(LockHandle);
            // The stored raw value is turned back into a GCHandle, which is returned boxed.
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(gcp);
        }
        return null;
    }

    /// <summary>
    /// LockHandle is cleared first, then the new object goes to alk.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void SetLockObject(object value)
    {
        LockHandle = null;
        alk(value);
    }

    /// <summary>
    /// The lock exists when all() returns a non-null object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return all() != null;
    }

    /// <summary>
    /// Creates the lock object on first use, resetting LockCount to 0, then increments LockCount on
    /// every call. Two calls leave the count at 2, and two later decrements bring it to 0, where
    /// alm is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void InitializeLock()
    {
        // Only the first call, or a call after the lock was removed, creates a new object.
        if (!IsLockInitialized()) {
            object value = new object();
            LockHandle = null;
            alk(value);
            // The count restarts for a new lock so earlier counts do not carry over.
            LockCount = 0;
        }
        // The increment happens on every call, including the first.
        LockCount = LockCount + 1;
    }

    /// <summary>
    /// Drops one reference to the lock and calls alm when none remain.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void DecrementLockCount()
    {
        LockCount = LockCount - 1;
        // Only an exact zero triggers alm; a count that goes below zero does not.
        if (LockCount == 0) {
            alm();
        }
    }

    /// <summary>
    /// Blocks until the lock returned by all() is acquired; the lock must already exist.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(all());
    }

    /// <summary>
    /// Releases the lock; the calling thread must hold it, as Monitor.Exit requires.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(all());
    }

    /// <summary>
    /// Enters the lock only when it exists and reports whether it did. Despite the name, it waits
    /// if another thread holds the lock.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        // An absent lock is not an error here; the method returns false.
        if (IsLockInitialized()) {
            System.Threading.Monitor.Enter(all());
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Exits the lock when it exists and reports whether it did.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized()) {
            System.Threading.Monitor.Exit(all());
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Adds a lock reference through InitializeLock and returns whether the lock exists afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnsureLockInitialized()
    {

        // Each successful call must be balanced by UninitializeLock or DecrementLockCount.
        InitializeLock();
        return IsLockInitialized();
    }

    /// <summary>
    /// Same decrement-and-release rule as DecrementLockCount.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void UninitializeLock()
    {
        LockCount = LockCount - 1;
        if (LockCount == 0) {
            alm();
        }
    }

    /// <summary>
    /// Sets up the module-level exit list: 128 bytes are allocated, the encoded start pointer goes
    /// in rw, rx is set equal to it to mark the list empty, and rv records room for 32 entries. It
    /// returns 1 on success and 0 if the lock could not be set up.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe int _initatexit_m()
    {

        int result = 0;

        // Nothing is allocated unless the lock exists.
        if (EnsureLockInitialized())
        {
            // AllocHGlobal throws OutOfMemoryException on failure rather than returning zero.
            var ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            // The start pointer is stored encoded, so code reading rw must decode it first.
            rw = (delegate*<void>*)_encode_pointer(ptr.ToPointer());
            rx = rw;
            // 32 entries of 4 bytes fill the 128-byte block.
            rv = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Per-appdomain version of _initatexit_m that fills the __onexit*_app_domain fields. It
    /// returns 1 even when the lock setup fails, in which case nothing is allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe int _initatexit_app_domain()
    {

        // Allocation happens only when the lock exists.
        if (EnsureLockInitialized())
        {
            var ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(ptr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        // The result is 1 on both paths.
        return 1;
    }

    /// <summary>
    /// The module containing b.ThisModule, used to resolve method tokens in ResolveFunctionPointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {

        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the incoming pointer value as a metadata method token of this module. The token is
    /// resolved to a method handle, and that method's entry point is returned as a function
    /// pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        System.IntPtr _ptr;
        System.RuntimeMethodHandle _methodHandle;
        System.ModuleHandle _moduleHandle = GetThisModuleHandle();
        // The pointer is narrowed to int, because metadata tokens are 32-bit.
        _methodHandle = _moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        _ptr = _methodHandle.GetFunctionPointer();
        // GetFunctionPointer returns the method's entry point, which is converted back to a
        // function pointer type.
        return (delegate*<void*>)_ptr.ToPointer();
    }
}
