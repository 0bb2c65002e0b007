// Stand-in for the Visual C++ runtime of a mixed module (its start-up state, exit lists and module
// initializer) and for the parts of the C++ library that the module calls: operator new on a heap
// below 2 GB, and std::string with a plain layout (0: its NUL-terminated bytes, 4: its length).
using System;
using System.Runtime.InteropServices;

internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

namespace b {
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport {}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct HandleWrapper {}

	internal class ThisModule {}

	internal class Progress {
		internal enum State { NotInitialized, Started, Finished }
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeHandleSlot {}

internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;
	internal static bool chp, chr, chv, chc;
	internal static int chh, cgx, chs;
	internal static b.Progress.State chk, chf, chn, cha;
	internal static unsafe void* cic, cid, __onexitbegin_app_domain, __onexitend_app_domain;
	internal static uint cib, __exit_list_size_app_domain;
	internal static unsafe grabber* theGrabber;
	static bool atexitReady;
	static unsafe byte* heapNext, heapEnd;

	static unsafe Module1() {
		ClearPendingExitCount();
		ClearExitGuard();
		ClearInitializedFlag();
		ResetProgressStateA();
		ResetProgressStateB();
		ResetProgressStateC();
		ResetProgressStateD();
		b.LanguageSupport c;
		AllocateNativeContext(&c);
		LoadNativeModule(&c);
		FreeNativeContext(&c);
	}

	internal static unsafe void dlc(b.LanguageSupport* c) {
		ReportModuleLoadFailure(c);
		chk = b.Progress.State.Finished;
		_initatexit_app_domain();
		theGrabber = (grabber*)@new(10368);
		RegisterAtexitCallback();
		cha = b.Progress.State.Finished;
		ReportUnloadRegistrationFailure(c);
		chc = true;
		chh = 1;
	}

	internal static unsafe void dko() {
		if (IsNativeStartupPending()) {
			KeepAliveCookie(null);
			__native_startup_state = __enative_startup_state.__initialized;
			chr = chv = true;
			_initatexit_m();
			chp = true;
		}
		chf = chn = b.Progress.State.Finished;
	}

	internal static bool dkl() {
		return true;
	}

	internal static bool dkm() {
		return true;
	}

	internal static bool dlr() {
		return atexitReady;
	}

	internal static void dlq() {
		atexitReady = true;
	}

	internal static unsafe void* _encode_pointer(void* c) {
		return c;
	}

	/// <summary>
	/// Appends f to the app-domain exit list; -1 when its block (4 bytes for each of its size) is full.
	/// </summary>
	internal static unsafe int _atexit_m_appdomain(delegate*<void> f) {
		if ((byte*)__onexitend_app_domain + sizeof(IntPtr) > (byte*)__onexitbegin_app_domain + 4 * __exit_list_size_app_domain) {
			return -1;
		}
		*(IntPtr*)__onexitend_app_domain = (IntPtr)f;
		__onexitend_app_domain = (IntPtr*)__onexitend_app_domain + 1;
		return 0;
	}

	static unsafe void RunExitList(void* c, ref void* d) {
		while (d != c) {
			d = (IntPtr*)d - 1;
			((delegate*<void>)*(IntPtr*)d)();
		}
	}

	internal static unsafe void _app_exit_callback() {
		RunExitList(__onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	internal static unsafe void _exit_callback() {
		RunExitList(cic, ref cid);
	}

	internal static void _cexit() {
		Console.Out.Flush();
	}

	internal static void ebb(EventHandler h) {
		AppDomain.CurrentDomain.DomainUnload += h;
		AppDomain.CurrentDomain.ProcessExit += h;
	}

	internal static unsafe void dlf() {
		if (!ShouldSkipNativeShutdown()) {
			RunExitCleanup(null);
		}
	}

	internal static void eay(string m, Exception e) {
		throw new Exception(m, e);
	}

	internal static void eba(Exception a, Exception d) {
		throw new Exception(d?.Message, a);
	}

	internal static unsafe void dlt() {
		grabber.StarsTisch.DestroyTable((grabber.StarsTisch*)theGrabber);
	}

	[DllImport("libc")]
	static extern unsafe void* mmap(void* c, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	/// <summary>
	/// operator new: hands out zeroed 8-byte steps of one 64 MB mapping below 2 GB, so that the
	/// module's pointers fit in an int.
	/// </summary>
	internal static unsafe void* @new(uint size) {
		if (heapNext == null) {
			heapNext = (byte*)mmap((void*)0x10000000, (UIntPtr)(64u << 20), 3, 0x22, -1, IntPtr.Zero);
			if ((ulong)heapNext >= 0x80000000u) {
				throw new OutOfMemoryException("no heap below 2 GB");
			}
			heapEnd = heapNext + (64u << 20);
		}
		byte* c = heapNext;
		if (c + size > heapEnd) {
			throw new OutOfMemoryException();
		}
		heapNext += (size + 7u) & ~7u;
		return c;
	}

	/// <summary>
	/// operator delete: nothing; the heap goes with the process.
	/// </summary>
	internal static unsafe void delete(void* c) {}

	internal static unsafe sbyte* dmh(std.StdBuffer* c) {
		return (sbyte*)*(int*)c;
	}

	internal static unsafe void dmd(std.StdBuffer* c, std.StdBuffer* d) {
		int e = *((int*)d + 1);
		byte* f = (byte*)@new((uint)e + 1u);
		if (e != 0) {
			Buffer.MemoryCopy((void*)*(int*)d, f, e, e);
		}
		*(int*)c = (int)f;
		*((int*)c + 1) = e;
	}

	internal static unsafe void dme(std.StdBuffer* c) {
		delete((void*)*(int*)c);
		*(int*)c = 0;
	}

	/// <summary>
	/// Makes c a std::string holding s.
	/// </summary>
	internal static unsafe std.StdBuffer* SetStdString(std.StdBuffer* c, string s) {
		byte[] d = System.Text.Encoding.Default.GetBytes(s);
		byte* e = (byte*)@new((uint)d.Length + 1u);
		Marshal.Copy(d, 0, (IntPtr)e, d.Length);
		*(int*)c = (int)e;
		*((int*)c + 1) = d.Length;
		return c;
	}
}
