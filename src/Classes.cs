// The program's own classes and the members of them that the first commit calls but does not hold.
using System.Runtime.InteropServices;

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct PageManager {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct MyTree {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 108)]
internal struct SponsorWidget {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CStat {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Layout {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct TabDialog {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct GeneralTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct OpenTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CloseTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct DisplayTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct DBTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ProfilTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct LimitTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct ScoreTab {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct WrokerKey {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HandleCell {}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct W3Client {
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 60)]
	internal struct __HTTP_ARG {}
}

namespace Stars {
	internal class StarsSession {}
}

internal partial class Module1
{
	internal static unsafe void dcf(int c, bool d) {
		*(bool*)(c + 20) = d;
	}

	internal static unsafe void dcg(int c, bool d) {
		*(bool*)(c + 21) = d;
	}

	internal static unsafe void dch(int c, bool d) {
		*(bool*)(c + 22) = d;
	}

	internal static unsafe void dci(int c, bool d) {
		*(bool*)(c + 23) = d;
	}

	internal static unsafe void dcj(int c, bool d) {
		*(bool*)(c + 24) = d;
	}

	internal static unsafe void dck(int c, bool d) {
		*(bool*)(c + 25) = d;
	}

	internal static unsafe void dcl(int c, bool d) {
		*(bool*)(c + 26) = d;
	}

	internal static unsafe void dcm(int c, bool d) {
		*(bool*)(c + 27) = d;
	}

	internal static unsafe void dcn(int c, bool d) {
		*(bool*)(c + 28) = d;
	}

	internal static unsafe void dco(int c, bool d) {
		*(bool*)(c + 29) = d;
	}

	internal static unsafe void SetStatus(Layout* c, CStat* s) {
		*(int*)((byte*)c + 20) = (int)s;
	}

	internal static unsafe void deu(GeneralTab* c) {
		eab(*(int*)((byte*)c + 20));
	}

	internal static unsafe void dfw(ProfilTab* c) {
		*(int*)((byte*)c + 60) = 0;
		eab(*(int*)((byte*)c + 32));
	}

	internal static unsafe void SetDatabaseItem(DBTab* c, QTreeWidgetItem* item, int column) {
		*(int*)((byte*)c + 68) = (int)item;
	}

	internal static unsafe void SetProfileItem(ProfilTab* c, QTreeWidgetItem* item, int column) {
		*(int*)((byte*)c + 60) = (int)item;
	}

	internal static unsafe void SetScoreItem(ScoreTab* c, QTreeWidgetItem* item, int column) {
		*(int*)((byte*)c + 100) = (int)item;
	}

	internal static unsafe void cwp(grabber.StarsTisch* c, grabber.StarsTisch* d) {
		std.StdBuffer.CopyBuffer((std.StdBuffer*)c, (std.StdBuffer*)d);
		*(int*)((byte*)c + 28) = *(int*)((byte*)d + 28);
	}

	internal static unsafe void cwo(grabber.StarsTisch* c) {
		std.StdBuffer.DestroyBuffer((std.StdBuffer*)c);
	}
}
