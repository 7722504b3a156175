// Stand-in for the mixed-mode module-load support of the C++ runtime: reporting a failed module
// load, reporting a failure while handling one, and registering the unload handler.
namespace b
{
    public class ModuleLoadException : System.Exception
    {
        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Thrown when cleaning up after a failed load fails too: the original failure is the inner
    /// exception and the cleanup failure is NestedException.
    /// </summary>
    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public readonly System.Exception NestedException;

        public ModuleLoadExceptionHandlerException(System.Exception innerException, System.Exception nestedException)
            : base("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException)
        {
            NestedException = nestedException;
        }
    }
}

internal partial class Module1
{
    public static partial void anf(string p0, System.Exception p1)
    {
        throw new b.ModuleLoadException(p0, p1);
    }

    public static partial void anh(System.Exception p0, System.Exception p1)
    {
        throw new b.ModuleLoadExceptionHandlerException(p0, p1);
    }

    public static partial void ani(System.EventHandler p0)
    {
        System.AppDomain.CurrentDomain.DomainUnload += p0;
        System.AppDomain.CurrentDomain.ProcessExit += p0;
    }
}
