// Stand-in for Qt 4, without windows: the Qt types and calls that the module names. An object is a
// block from @new; what Qt keeps behind its d-pointer is one small record per address. An event is
// two ints on the caller's stack: the key code, then the accepted flag.
using System.Collections.Generic;

internal struct QWidget {}
internal struct QDialog {}
internal struct QLabel {}
internal struct QTreeWidget {}
internal struct QTreeWidgetItem {}
internal struct QEvent {}
internal struct QKeyEvent {}
internal struct QMouseEvent {}
internal struct QPaintEvent {}

internal struct QThread {
	internal enum Priority { LowPriority = 2, InheritPriority = 7 }
}

internal struct QMetaObject {
	internal enum Call { InvokeMetaMethod }
}

internal static class Qt {
	internal enum AlignmentFlag { AlignLeft = 0x1, AlignRight = 0x2, AlignTop = 0x20 }
}

internal partial class Module1
{
	/// <summary>
	/// What Qt keeps for one object: a check box's or hidden item's flag, a movie's running flag; a
	/// click, repaint or combo index count, a label's movie, a tree's current item, a thread's
	/// priority; an edit's or item's text; a tree's items; a widget's geometry.
	/// </summary>
	internal class QtRecord {
		public bool Flag;
		public int Number;
		public string Text = "";
		public List<int> Items = new List<int>();
		public int[] Geometry;
	}

	internal static Dictionary<int, QtRecord> qtRecords = new Dictionary<int, QtRecord>();

	internal static QtRecord Q(int c) {
		if (!qtRecords.TryGetValue(c, out QtRecord d)) {
			qtRecords[c] = d = new QtRecord();
		}
		return d;
	}

	/// <summary>
	/// Makes an item with a text and a hidden flag at the end of a tree's list.
	/// </summary>
	internal static unsafe int AddItem(int list, string text, bool hidden) {
		int c = (int)@new(4);
		Q(c).Text = text;
		Q(c).Flag = hidden;
		Q(list).Items.Add(c);
		return c;
	}

	internal static bool dxt(int c) {
		return Q(c).Flag;
	}

	internal static unsafe int dze(QKeyEvent* c) {
		return *(int*)c;
	}

	internal static void cxz(uint c) {
		Q((int)c).Number++;
	}

	internal static unsafe QTreeWidgetItem* dwf(QTreeWidget* c) {
		return (QTreeWidgetItem*)Q((int)c).Number;
	}

	internal static unsafe void dzg(QTreeWidget* c, QTreeWidgetItem* d) {
		Q((int)c).Number = (int)d;
	}

	internal static unsafe int dwc(QTreeWidget* c) {
		return Q((int)c).Items.Count;
	}

	internal static unsafe QTreeWidgetItem* dwb(QTreeWidget* c, int i) {
		List<int> d = Q((int)c).Items;
		return i >= 0 && i < d.Count ? (QTreeWidgetItem*)d[i] : null;
	}

	internal static unsafe int dzf(QTreeWidget* c, QTreeWidgetItem* d) {
		return Q((int)c).Items.IndexOf((int)d);
	}

	internal static int dzf(int c, uint d) {
		return Q(c).Items.IndexOf((int)d);
	}

	internal static void dwd(int c, int i) {
		List<int> d = Q(c).Items;
		if (i >= 0 && i < d.Count) {
			d.RemoveAt(i);
		}
	}

	internal static unsafe bool dzd(QTreeWidgetItem* c) {
		return Q((int)c).Flag;
	}

	internal static void dzm(int c) {
		Q(c).Flag = false;
	}

	internal static void dzl(int c) {
		Q(c).Flag = true;
	}

	internal static unsafe void dzj(QLabel* c, int d) {
		Q((int)c).Number = d;
	}

	internal static unsafe void dql(QWidget* c, int x, int y, int w, int h) {
		Q((int)c).Geometry = new[] { x, y, w, h };
	}

	internal static unsafe void dxy(QEvent* c) {
		*((int*)c + 1) = 1;
	}

	internal static void dyl(int c) {
		Q(c).Number++;
	}

	internal static void eab(int c) {
		Q(c).Text = "";
	}

	internal static void dxp(int c, int d) {
		Q(c).Number = d;
	}

	internal static unsafe void ean(QThread* c, QThread.Priority d) {
		Q((int)c).Number = (int)d;
	}

	internal static unsafe void dyj(QWidget* c) {
		qtRecords.Remove((int)c);
	}

	internal static unsafe void dzc(QDialog* c) {
		qtRecords.Remove((int)c);
	}

	internal static void dtj(int c) {
		qtRecords.Remove(c);
	}

	internal static unsafe int ear(QWidget* c, QMetaObject.Call d, int e, void** f) {
		return e;
	}

	internal static unsafe int eav(QTreeWidget* c, QMetaObject.Call d, int e, void** f) {
		return e;
	}

	internal static unsafe int eax(QLabel* c, QMetaObject.Call d, int e, void** f) {
		return e;
	}

	internal static unsafe void dng(QString* c, QString* d) {
		*(int*)c = *(int*)d;
		InterlockedIncrement(*(int*)d);
	}

	internal static unsafe void dnh(QString* c) {
		if (System.Threading.Interlocked.Decrement(ref *(int*)*(int*)c) == 0) {
			delete((void*)*(int*)c);
		}
	}
}
