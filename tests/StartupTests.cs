/*
 * Checks the module's start-up and shutdown state. It covers the recorded init states and the exit
 * list, which runs functions newest first and grows past 32 entries. It also covers domain unload
 * running the list once and only after start, Cleanup's failure report, the counted lock, the
 * loader-reason checks and resolving a method token to a callable pointer. The exit-list tests
 * record calls in the shared ran list, which is cleared before use. These shared fields rely on
 * test parallelization being turned off for the assembly in StringTests.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The module's start and unload state is process-wide: each test puts back what it changes, and
/// a test that runs the app-domain exit list sets up a new one afterwards.
/// </summary>
public unsafe class StartupTests
{
    static readonly List<string> ran = new List<string>();
    static void First() => ran.Add("first");
    static void Second() => ran.Add("second");
    static void Throw() => throw new System.InvalidOperationException("exit function failed");

    /// <summary>
    /// Runs the app-domain exit list, then sets up a fresh one so later registrations still have a
    /// list to join.
    /// </summary>
    static void RunAppDomainExitList()
    {
        Module1.UninitializeAppDomain();
        Module1._initatexit_app_domain();
    }

    [Fact]
    public void ModuleStartsAndItsExitListReleasesFunctionsAndFacets()
    {
        Assert.Equal(1, Module1.Initialized);
        Assert.Equal(new[] { b.Progress.State.Finished, b.Progress.State.Finished, b.Progress.State.Finished, b.Progress.State.Finished },
            new[] { Module1.InitializedVtables, Module1.InitializedNative, Module1.InitializedPerProcess, Module1.InitializedPerAppDomain });

        // Registers two 8-byte facets, each with the int at offset 4 set to 1, before the exit
        // list runs.
        for (int i = 0; i < 2; i++) {
            var facet = (std.locale.facet*)Module1.@new(8u);
            *(int*)((nint)facet + 4) = 1;
            Module1.FacRegister(facet);
        }
        ran.Clear();
        // Second is registered after First yet runs first, so the list runs newest to oldest.
        Module1._AtModuleExit_m(&First);
        Module1._AtModuleExit_m(&Second);
        Assert.True(Module1.ru != null);
        RunAppDomainExitList();
        Assert.Equal(new[] { "second", "first" }, ran);
        Assert.True(Module1.ru == null);
    }

    [Fact]
    public void DomainUnloadRunsOnceAndOnlyAfterTheStart()
    {
        ran.Clear();
        Module1._AtModuleExit_m(&First);
        // With Initialized at 0 the unload does nothing, and First stays registered for the next
        // call.
        Module1.Initialized = 0;
        Module1.DomainUnload(null, null);
        Assert.Empty(ran);

        Module1.Initialized = 1;
        Module1.DomainUnload(null, null);
        // The second unload finds nothing left to run, so First appears only once.
        Module1.DomainUnload(null, null);
        Assert.Equal(new[] { "first" }, ran);
        Assert.Equal(0, Module1.rg);
        Assert.True(Module1.NeedsInitialization());

        // Puts back the start state and a fresh exit list, because the unload above left the
        // module needing initialization.
        Module1.ResetUninitialized();
        Module1.rg = 1;
        Module1._initatexit_app_domain();
        Module1._initatexit_m();
        Module1.rd = Module1.rf = Module1.ro = true;
    }

    [Fact]
    public void CleanupLowersTheDomainCountAndReportsAThrowWithTheFailureItWasGiven()
    {
        var given = new System.Exception("load failed");
        Module1.rg++;
        Module1._AtModuleExit_m(&Throw);
        // Throw makes the exit list fail inside Cleanup. The reported exception carries the given
        // failure as its inner exception and the exit function's own exception as the nested one.
        var reported = Assert.Throws<b.ModuleLoadExceptionHandlerException>(() => Module1.Cleanup(null, given));
        Assert.Equal(1, Module1.rg);
        Assert.Same(given, reported.InnerException);
        Assert.IsType<System.InvalidOperationException>(reported.NestedException);
    }

    [Fact]
    public void ExitListGrowsPastItsFirstBlock()
    {
        ran.Clear();
        // Forty registrations are more than 32, so the list has to grow past that size, and all 40
        // still run.
        for (int i = 0; i < 40; i++) {
            Module1._AtModuleExit_m(&First);
        }
        Assert.True(Module1.__exit_list_size_app_domain > 32u);
        RunAppDomainExitList();
        Assert.Equal(40, ran.Count);
    }

    [Fact]
    public void LockIsFreedWhenItsCountReturnsToZero()
    {
        void* handle = Module1.LockHandle;
        int count = Module1.LockCount;
        // With the handle null and the count at 0, TryEnterLock must fail.
        Module1.LockHandle = null;
        Module1.LockCount = 0;
        Assert.False(Module1.TryEnterLock());

        // Two inits leave the count at 2. The first decrement keeps the lock and the second frees
        // it.
        Module1.InitializeLock();
        Module1.InitializeLock();
        Assert.True(Module1.TryEnterLock());
        Assert.True(Module1.TryExitLock());
        Module1.DecrementLockCount();
        Assert.True(Module1.IsLockInitialized());
        Module1.DecrementLockCount();
        Assert.False(Module1.IsLockInitialized());

        Module1.LockHandle = handle;
        Module1.LockCount = count;
    }

    [Fact]
    public void LoaderChecksFollowTheRecordedReasons()
    {
        // Each reason maps to the expected results of IsInDllMain, IsInProcessAttach,
        // IsInProcessDetach and IsSafeForManagedCode, in that order. For example, reason 1 counts
        // as in DllMain and attaching, and not safe for managed code.
        var expected = new Dictionary<uint, bool[]> {
            [uint.MaxValue] = new[] { false, false, false, true },
            [0u] = new[] { true, false, true, false },
            [1u] = new[] { true, true, false, false },
            [2u] = new[] { true, false, false, true },
        };
        foreach (var reason in expected)
        {
            Module1.__native_dllmain_reason = reason.Key;
            Assert.Equal(reason.Value, new[] { Module1.IsInDllMain(), Module1.IsInProcessAttach(), Module1.IsInProcessDetach(), Module1.IsSafeForManagedCode() });
        }
        Assert.False(Module1.IsInVcclrit());
        Module1.__native_vcclrit_reason = 1u;
        Assert.True(Module1.IsInVcclrit());
        Assert.True(Module1.IsSafeForManagedCode());
        // Both reasons go back to uint.MaxValue, for which every check except IsSafeForManagedCode
        // is false.
        Module1.__native_vcclrit_reason = Module1.__native_dllmain_reason = uint.MaxValue;
    }

    [Fact]
    public void MethodTokenResolvesToACallablePointer()
    {
        // A private static method's metadata token is passed as the pointer value.
        // ResolveFunctionPointer turns it into an entry that returns 0 when called with null.
        int token = typeof(Module1).GetMethod(nameof(Module1.KeepAliveCallback), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
        var callback = (delegate*<void*, int>)Module1.ResolveFunctionPointer((delegate*<void*>)token);
        Assert.Equal(0, callback(null));
    }
}
