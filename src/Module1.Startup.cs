internal partial class Module1
{
    /// <summary>
    /// rd: the per-process step is done; rf: the native step is done; ro: the native step was done
    /// by this module's start, which makes the unload run _cexit; re: the default domain was
    /// entered, so it has to be uninitialized. rg counts the domains that started the module.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool rd;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool rf;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool re;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool ro;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int rg;
    /// <summary>
    /// Head of the registered facets, newest first (FacRegister, _Fac_tidy_m).
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe std._Fac_node* ru;
    /// <summary>
    /// The process exit list, as _initatexit_m sets it: size, then begin and end, both encoded. Like the
    /// app-domain list they are typed void*, since the 32-bit Mono runtime cannot load a field of a
    /// pointer-to-function-pointer type.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint rv;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* rw;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* rx;
    /// <summary>
    /// uint.MaxValue means no reason is recorded.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// 0 not started; the native step sets 2, started.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int __native_startup_state;

    /// <summary>
    /// The module's start, run the first time anything of Module1 is touched.
    /// </summary>
    static unsafe Module1()
    {
        b.LanguageSupport languageSupport;
        LanguageSupportInit(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            LanguageSupportDestroy(&languageSupport);
        }
    }

    /// <summary>
    /// The steps Initialize guards, each taken from NotStarted through Started to Finished. The
    /// process-wide parts run in the default domain only, and only while they are due.
    /// </summary>
    internal static unsafe void akp(b.LanguageSupport* t)
    {
        IsDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();

        if (IsDefaultDomain && NeedsInitialization()) {
            InitializeDefaultAppDomain(t);
        }

        // The module has no native vtables to fix up.
        InitializedVtables = b.Progress.State.Started;
        InitializedVtables = b.Progress.State.Finished;

        InitializedNative = b.Progress.State.Started;
        if (IsDefaultDomain && ajy() && !rf && __native_startup_state == 0)
        {
            __native_startup_state = 2;
            rf = true;
            ro = true;
        }
        InitializedNative = b.Progress.State.Finished;

        InitializedPerProcess = b.Progress.State.Started;
        if (IsDefaultDomain && ajx() && !rd)
        {
            _initatexit_m();
            rd = true;
        }
        InitializedPerProcess = b.Progress.State.Finished;

        InitializedPerAppDomain = b.Progress.State.Started;
        _initatexit_app_domain();
        InitializedPerAppDomain = b.Progress.State.Finished;

        Initialized = 1;
        InitializeUninitializer(t);
    }

    /// <summary>
    /// Runs in the default domain: the default-domain callback, and the mark that the default
    /// domain has been entered.
    /// </summary>
    internal static unsafe void akb()
    {
        KeepAliveCallback(null);
        re = true;
    }

    /// <summary>
    /// The module always has per-process work (its process exit list).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ajx()
    {
        return true;
    }

    /// <summary>
    /// The module always has native work (its native startup state).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ajy()
    {
        return true;
    }

    internal static unsafe void aks()
    {
        if (NeedsUninitialization()) {
            UninitializeDefaultDomain(null);
        }
    }

    /// <summary>
    /// Appends pf, encoded, to the app-domain exit list, doubling the list when it is full.
    /// Returns 0 on success and -1 when the list is not set up.
    /// </summary>
    internal static unsafe int _atexit_m_appdomain(delegate*<void> pf)
    {
        int result = -1;
        EnterLock();
        try
        {
            if (__onexitbegin_app_domain != null)
            {
                void** _Begin = (void**)_decode_pointer(__onexitbegin_app_domain);
                void** _End = (void**)_decode_pointer(__onexitend_app_domain);
                uint _Count = (uint)(_End - _Begin);

                if (_Count >= __exit_list_size_app_domain)
                {
                    uint _Size = __exit_list_size_app_domain * 2u;
                    _Begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)_Begin, (System.IntPtr)(_Size * 4u)).ToPointer();
                    _End = _Begin + _Count;
                    __exit_list_size_app_domain = _Size;
                }
                *_End = _encode_pointer(pf);
                __onexitbegin_app_domain = _encode_pointer(_Begin);
                __onexitend_app_domain = _encode_pointer(_End + 1);
                result = 0;
            }
        }
        finally
        {
            ExitLock();
        }
        return result;
    }

    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    internal static unsafe void _exit_callback()
    {
        RunExitList(ref rw, ref rx);
    }

    /// <summary>
    /// Runs an exit list from its last entry to its first, then frees it. Each entry is cleared
    /// before it is called, so a run that resumes after a throw skips it.
    /// </summary>
    internal static unsafe void RunExitList(ref void* begin, ref void* end)
    {
        if (begin != null)
        {
            void** _Begin = (void**)_decode_pointer(begin);
            void** _End = (void**)_decode_pointer(end);

            while (--_End >= _Begin)
            {
                if (*_End != _encoded_null())
                {
                    delegate*<void> pf = (delegate*<void>)_decode_pointer(*_End);
                    *_End = _encoded_null();
                    pf();
                }
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)_Begin);
            begin = null;
            end = null;
        }
    }

    /// <summary>
    /// Keeps value as the lock object through a new GCHandle in LockHandle.
    /// </summary>
    internal static unsafe void alk(object value)
    {
        var gch = System.Runtime.InteropServices.GCHandle.Alloc(value);
        LockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(gch).ToPointer();
    }

    internal static object all()
    {
        object result = null;
        object handle = GetLockHandle();
        if (handle != null) {
            result = ((System.Runtime.InteropServices.GCHandle)handle).Target;
        }
        return result;
    }

    internal static unsafe void alm()
    {
        object handle = GetLockHandle();
        if (handle != null) {
            ((System.Runtime.InteropServices.GCHandle)handle).Free();
            LockHandle = null;
        }
    }

    /// <summary>
    /// A facet node's destructor: drops the node's reference to its facet (offset 4) and deletes
    /// the facet when that was the last one.
    /// </summary>
    internal static unsafe void ale(std._Fac_node* t)
    {
        delete(ank(*(std.locale.facet**)((nint)t + 4)));
    }
}
