using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ModuleTests
{
	static int calls;
	static bool startedWhenCalled;

	static void Count() {
		calls++;
		startedWhenCalled = Module1.chp;
	}

	[Fact]
	public void StartUpInitializesTheModuleAndUnloadRunsItsExitListOnce() {
		Assert.True(Module1.chc && Module1.chr && Module1.chv);
		Assert.Equal(1, Module1.chh);
		Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
		Assert.Equal(b.Progress.State.Finished, Module1.chk);
		Assert.Equal(b.Progress.State.Finished, Module1.cha);
		Assert.Equal(1, (IntPtr*)Module1.__onexitend_app_domain - (IntPtr*)Module1.__onexitbegin_app_domain);
		var exit = (Delegate)typeof(AppDomain).GetField("ProcessExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
		Assert.Contains(exit.GetInvocationList(), d => d.Method.Name == "OnDomainUnload");
		calls = 0;
		Assert.Equal(0, Module1._atexit_m_appdomain(&Count));
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Module1._atexit_m_appdomain(&Count);
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, calls);
	}

	[Fact]
	public void ExitCleanupRunsTheCallbacksFirstThenShutsDownOnlyAStartedRuntime() {
		calls = 0;
		*(IntPtr*)Module1.cid = (IntPtr)(delegate*<void>)&Count;
		Module1.cid = (IntPtr*)Module1.cid + 1;
		Module1.RunExitCleanup(null);
		Assert.True(calls == 1 && startedWhenCalled);
		Assert.False(Module1.chp || Module1.chr || Module1.chv);
		Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
		Module1.__native_startup_state = __enative_startup_state.__initialized;
		Module1.RunExitCleanup(null);
		Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
		Module1.chp = Module1.chr = Module1.chv = true;
	}

	[Theory]
	[InlineData(uint.MaxValue, uint.MaxValue, true)]
	[InlineData(1u, uint.MaxValue, false)]
	[InlineData(0u, 0u, true)]
	[InlineData(2u, uint.MaxValue, true)]
	public void NativeShutdownIsSkippedUnlessADllMainReasonAloneIsSet(uint dllmain, uint vcclrit, bool skip) {
		Module1.__native_dllmain_reason = dllmain;
		Module1.__native_vcclrit_reason = vcclrit;
		Assert.Equal(skip, Module1.ShouldSkipNativeShutdown());
		Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
	}

	[Fact]
	public void CopiesOfStringsAndTablesAreOwnAndSharedBlocksAreCounted() {
		grabber.StarsTisch* a = (grabber.StarsTisch*)Module1.@new(32), c = (grabber.StarsTisch*)Module1.@new(32);
		Module1.SetStdString((std.StdBuffer*)a, "table 1");
		*(int*)((byte*)a + 28) = 77;
		grabber.StarsTisch.CopyTable(c, a);
		Assert.NotEqual(*(int*)a, *(int*)c);
		Assert.Equal("table 1", new string(Module1.dmh((std.StdBuffer*)c)));
		Assert.Equal(77, *(int*)((byte*)c + 28));
		grabber.StarsTisch.DestroyTable(c);
		Assert.Equal(0, *(int*)c);
		Assert.Equal("table 1", new string(Module1.dmh((std.StdBuffer*)a)));

		int* block = (int*)Module1.@new(12), s = (int*)Module1.@new(4), t = (int*)Module1.@new(4);
		*s = (int)block;
		block[0] = 1;
		QString.CopyString((QString*)t, (QString*)s);
		Assert.True(*t == *s && block[0] == 2);
		QString.DestroyString((QString*)t);
		Assert.Equal(1, block[0]);
		block[2] = 1;
		_bstr_t.CopyAndAddRef((_bstr_t*)t, (_bstr_t*)s);
		Assert.True(*t == *s && block[2] == 2);
		_bstr_t.ReleaseBstr((_bstr_t*)t);
		Assert.True(*t == 0 && block[2] == 1);
	}

	[Fact]
	public void AlignmentFlagsCombine() {
		AlignmentFlags c;
		Assert.True(Module1.CombineAlignmentFlags(&c, Qt.AlignmentFlag.AlignLeft, Qt.AlignmentFlag.AlignTop) == &c);
		Assert.Equal(0x21, *(int*)&c);
		Module1.SetAlignmentFlag(&c, Qt.AlignmentFlag.AlignRight);
		Assert.Equal(0x2, *(int*)&c);
	}

	[Fact]
	public void SessionTargetMustBeASession() {
		HandleCell* c = (HandleCell*)Module1.@new(4);
		*(int*)c = (int)GCHandle.ToIntPtr(GCHandle.Alloc("no session"));
		Assert.Throws<InvalidCastException>(() => Module1.GetGCHandleTarget(c));
		Module1.FreeGCHandle(c);
	}
}
