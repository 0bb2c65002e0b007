// Stand-in for the Windows calls that the module makes: kernel32's file and interlocked calls
// (files opened read-only through FileStream), WinINet's handles (numbers in a set, no network),
// and comsupp's release of a _bstr_t's shared block (0: wide text, 4: narrow text, 8: count).
using System.Collections.Generic;
using System.IO;

internal partial class Module1
{
	static Dictionary<int, FileStream> openFiles = new Dictionary<int, FileStream>();
	static int lastHandle = 4;
	internal static HashSet<uint> internetHandles = new HashSet<uint>();

	internal static unsafe void* CreateFileA(sbyte* name, uint access, uint share, int security, uint disposition, uint flags, int template) {
		try {
			FileStream c = new FileStream(new string(name), FileMode.Open, FileAccess.Read, FileShare.Read);
			openFiles[lastHandle += 4] = c;
			return (void*)lastHandle;
		} catch {
			return (void*)(-1);
		}
	}

	internal static unsafe uint GetFileSize(void* h, uint* high) {
		if (!openFiles.TryGetValue((int)h, out FileStream c)) {
			return 0xFFFFFFFFu;
		}
		return (uint)c.Length;
	}

	internal static unsafe int CloseHandle(void* h) {
		if (!openFiles.TryGetValue((int)h, out FileStream c)) {
			return 0;
		}
		c.Dispose();
		openFiles.Remove((int)h);
		return 1;
	}

	/// <summary>
	/// InternetOpen, InternetConnect and HttpOpenRequest alike: a new open handle.
	/// </summary>
	internal static uint InternetOpenA() {
		internetHandles.Add((uint)(lastHandle += 4));
		return (uint)lastHandle;
	}

	internal static int InternetCloseHandle(uint h) {
		return internetHandles.Remove(h) ? 1 : 0;
	}

	internal static unsafe int InterlockedIncrement(int address) {
		return System.Threading.Interlocked.Increment(ref *(int*)address);
	}

	internal static unsafe void cmm(uint d) {
		if (System.Threading.Interlocked.Decrement(ref *(int*)(d + 8u)) == 0) {
			delete((void*)*(int*)d);
			delete((void*)*(int*)(d + 4u));
			delete((void*)d);
		}
	}
}
