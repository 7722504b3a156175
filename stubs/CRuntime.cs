// Stand-in for the C/C++ runtime functions the module calls (operator new and delete, the
// invalid-parameter report, abort, _cexit, pointer encoding and the runtime locks). It is a small
// working replacement written from the module's calls, not the runtime itself.
internal partial class Module1
{
    private static readonly nint pointerCookie = new System.Random().Next() | 1;
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<int, object> runtimeLocks = new System.Collections.Concurrent.ConcurrentDictionary<int, object>();

    public static unsafe partial void* @new(uint p0)
    {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal((int)p0).ToPointer();
    }

    public static unsafe partial void delete(void* p0)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0);
    }

    public static partial void _invalid_parameter_noinfo()
    {
        throw new System.ArgumentException("An invalid parameter was passed to a runtime function.");
    }

    public static partial void abort()
    {
        System.Environment.FailFast("abort() was called.");
    }

    public static partial void _cexit()
    {
        System.Console.Out.Flush();
        System.Console.Error.Flush();
    }

    public static unsafe partial void* _encode_pointer(void* p0)
    {
        return (void*)((nint)p0 ^ pointerCookie);
    }

    public static unsafe partial void* _decode_pointer(void* p0)
    {
        return (void*)((nint)p0 ^ pointerCookie);
    }

    public static unsafe partial void* _encoded_null()
    {
        return _encode_pointer(null);
    }

    public static partial void anl(int p0)
    {
        System.Threading.Monitor.Enter(runtimeLocks.GetOrAdd(p0, kind => new object()));
    }

    public static partial void anm(int p0)
    {
        System.Threading.Monitor.Exit(runtimeLocks.GetOrAdd(p0, kind => new object()));
    }

    /// <summary>
    /// Drops one reference of the facet (the count at offset 4) and hands the facet back for
    /// deletion once no reference is left.
    /// </summary>
    public static unsafe partial std.locale.facet* ank(std.locale.facet* p0)
    {
        int* refs = (int*)((nint)p0 + 4);
        if (*refs > 0) {
            *refs = *refs - 1;
        }
        return *refs == 0 ? p0 : null;
    }
}
