using System;
using System.Linq;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Builds the module's objects, then runs one action a line from standard input and prints
	/// one line for each.
	/// </summary>
	internal static unsafe int Main(string[] args) {
		int n(uint size) => (int)@new(size);
		int at(void* c, int offset) => *(int*)((byte*)c + offset);
		void set(void* c, int offset, int value) => *(int*)((byte*)c + offset) = value;

		HandleCell* session = (HandleCell*)@new(4);
		*(int*)session = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new Stars.StarsSession()));
		Console.WriteLine("session: " + GetGCHandleTarget(session).GetType().FullName);
		MyTree* tree = (MyTree*)@new(24);
		set(tree, 20, n(20));
		SponsorWidget* sponsor = (SponsorWidget*)@new(108);
		for (int i = 0; i < 9; i++) {
			set(sponsor, 60 + 4 * i, n(8));
		}
		dzj((QLabel*)sponsor, at(sponsor, 60));
		dzl(at(sponsor, 60));
		Layout* layout = (Layout*)@new(24);
		CStat*[] stats = new CStat*[3];
		for (int i = 0; i < 3; i++) {
			stats[i] = (CStat*)@new(36);
			set(stats[i], 20, 60 * i);
			set(stats[i], 32, (int)layout);
			ResizeToDefault(stats[i]);
		}
		PageManager* pages = (PageManager*)@new(116);
		for (int v = 0; v < 16; v++) {
			set(pages, v < 10 ? 28 + 4 * v : 92 + 4 * (v - 10), n(v < 10 ? 20u : 30u));
		}
		TabDialog* dialog = (TabDialog*)@new(20);
		GeneralTab* general = (GeneralTab*)@new(24);
		OpenTab* open = (OpenTab*)@new(20);
		CloseTab* close = (CloseTab*)@new(20);
		DisplayTab* display = (DisplayTab*)@new(20);
		DBTab* db = (DBTab*)@new(72);
		ProfilTab* profile = (ProfilTab*)@new(64);
		LimitTab* limit = (LimitTab*)@new(28);
		ScoreTab* score = (ScoreTab*)@new(104);
		foreach (int offset in new[] { 20, 24, 32, 36, 40, 64 }) {
			set(db, offset, n(20));
		}
		for (int offset = 20; offset <= 96; offset += 4) {
			set(score, offset, n(20));
		}
		set(general, 20, n(20));
		set(profile, 24, n(20));
		set(profile, 28, n(20));
		set(profile, 32, n(20));
		set(limit, 20, n(20));
		W3Client* client = (W3Client*)@new(16);
		void*[] tabs = { general, open, close, display, db, profile, limit, score };
		string[] tabNames = { "general", "open", "close", "display", "db", "profile", "limit", "score" };
		int[] listOffsets = { 0, 0, 0, 0, 64, 28, 20, 96 };
		int[] itemOffsets = { 0, 0, 0, 0, 68, 60, 24, 100 };
		int[][] editOffsets = { null, null, null, null, new[] { 24, 32, 36, 40 }, new[] { 32 }, null, Enumerable.Range(6, 15).Select(i => 4 * i).ToArray() };
		string[] keys = { "Return", "Left", "Up", "Right", "Down" };

		int* @event = stackalloc int[2];
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) {
				continue;
			}
			string o = null;
			int t = w.Length > 1 ? Array.IndexOf(tabNames, w[1]) : -1;
			void* tab = t >= 0 ? tabs[t] : null;
			int list = w.Length > 1 && w[1] == "tree" ? (int)tree : t >= 4 ? at(tab, listOffsets[t]) : 0;
			try {
				switch (w[0]) {
				case "rows":
					if (list == 0) {
						break;
					}
					foreach (string row in line.Split(' ').Where(r => r != "").Skip(2)) {
						AddItem(list, row.TrimStart('-'), row.StartsWith("-"));
					}
					if (list == (int)tree) {
						dzg((QTreeWidget*)tree, dwb((QTreeWidget*)tree, 0));
					}
					o = "rows: " + dwc((QTreeWidget*)list);
					break;
				case "key":
					int k = Array.IndexOf(keys, w[1]);
					if (k < 0) {
						break;
					}
					@event[0] = k == 0 ? 16777220 : 16777233 + k;
					HandleTreeKeyNavigation(tree, (QKeyEvent*)@event);
					QTreeWidgetItem* current = dwf((QTreeWidget*)tree);
					o = $"key: row {dzf((QTreeWidget*)tree, current)} {Q((int)current).Text}, open clicked {Q(at(tree, 20)).Number}";
					break;
				case "timer":
					DispatchSponsorMetaCall(sponsor, QMetaObject.Call.InvokeMetaMethod, 0, null);
					int movie = Q((int)sponsor).Number;
					int image = Enumerable.Range(0, 9).First(i => at(sponsor, 60 + 4 * i) == movie);
					o = $"timer: image {image} " + (Q(movie).Flag ? "playing" : "stopped");
					break;
				case "click":
					int s = int.Parse(w[1]);
					if ((uint)s > 2u) {
						break;
					}
					@event[1] = 0;
					HandleMouseEvent(stats[s], (QMouseEvent*)@event);
					int[] g = Q((int)stats[s]).Geometry;
					int selected = 0;
					while ((int)stats[selected] != at(layout, 20)) {
						selected++;
					}
					o = $"click: status {selected} at {g[0]},{g[1]} {g[2]}x{g[3]} " + (@event[1] != 0 ? "accepted" : "ignored");
					break;
				case "page":
					int table = int.Parse(w[1]), slot = int.Parse(w[2]);
					if ((uint)slot > 1u) {
						break;
					}
					set(pages, 68, table);
					set(pages, 72, slot);
					o = $"page: table {table} slot {slot}";
					break;
				case "check":
					int v = int.Parse(w[1]);
					if ((uint)v > 9u) {
						break;
					}
					Q(at(pages, 28 + 4 * v)).Flag ^= true;
					ApplyFlagToSlot(pages, v);
					o = "check:";
					for (int p = 92; p < 116; p += 4) {
						o += " " + string.Concat(Enumerable.Range(20, 10).Select(f => *((byte*)at(pages, p) + f)));
					}
					break;
				case "type":
					int offset = int.Parse(w[2]);
					if (tab == null || (offset & 3) != 0 || (uint)offset > 100u) {
						break;
					}
					Q(at(tab, offset)).Text = w.Length > 3 ? w[3] : "";
					o = "type: " + Q(at(tab, offset)).Text;
					break;
				case "general":
					DispatchGeneralTabMetaCall(general, QMetaObject.Call.InvokeMetaMethod, 0, null);
					o = $"general: path '{Q(at(general, 20)).Text}'";
					break;
				case "select":
					QTreeWidgetItem* item = dwb((QTreeWidget*)list, int.Parse(w[2]));
					if (w[1] == "db") {
						SetDatabaseItem(db, item, 0);
					} else if (w[1] == "profile") {
						SetProfileItem(profile, item, 0);
					} else if (w[1] == "limit") {
						SetLimitItem(limit, item, 0);
					} else if (w[1] == "score") {
						SetScoreItem(score, item, 0);
					} else {
						break;
					}
					o = "select: " + Q(at(tab, itemOffsets[t])).Text;
					break;
				case "delete":
					if (w[1] == "db") {
						ClearDatabaseTab(db);
					} else if (w[1] == "profile") {
						RemoveSelectedProfile(profile);
					} else if (w[1] == "score") {
						ClearScoreSettingsTab(score);
					} else {
						break;
					}
					o = $"delete: rows {dwc((QTreeWidget*)list)}, fields '" + string.Concat(editOffsets[t].Select(e => Q(at(tab, e)).Text)) + "'";
					break;
				case "post":
					W3Client.__HTTP_ARG* arg = (W3Client.__HTTP_ARG*)@new(60);
					SetStdString((std.StdBuffer*)arg, w[1]);
					SetStdString((std.StdBuffer*)((byte*)arg + 28), w[2].TrimStart('@'));
					*((byte*)arg + 56) = (byte)(w[2].StartsWith("@") ? 1 : 0);
					for (int h = 4; h <= 12; h += 4) {
						set(client, h, (int)InternetOpenA());
					}
					uint size = GetFileSizeOrDefault(arg);
					CloseInternetHandles(client);
					o = $"post: {size} bytes, open handles {internetHandles.Count}";
					break;
				case "worker":
					WrokerKey* worker = (WrokerKey*)@new(12);
					set(worker, 8, int.Parse(w[1]));
					Q((int)worker).Number = (int)QThread.Priority.InheritPriority;
					LowerWorkerPriority(worker);
					o = "worker: " + (QThread.Priority)Q((int)worker).Number;
					break;
				case "close":
					ClearGeneralTab(general);
					ClearOpenFileTab(open);
					ClearCloseSettingsTab(close);
					ReleaseProfileTab(profile);
					ClearProfileTab(profile);
					ClearLimitSettingsTab(limit);
					ClearDisplaySettingsTab(display);
					ResetScoreSettingsTab(score);
					ReleaseSettingsDialog(dialog);
					o = "close: settings closed";
					break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException) {
			}
			Console.WriteLine(o ?? w[0] + ": unknown");
		}
		FreeGCHandle(session);
		return 0;
	}
}
