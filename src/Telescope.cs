using System;
using System.Security;
using System.Runtime.InteropServices;
using Stars;

internal partial class Module1
{
    /// <summary>
    /// v chooses one of ten flag fields, 0 through 9, that sit 4 bytes apart from offset 28. Any
    /// other v leaves d false.
    /// </summary>
    internal static unsafe void ApplyFlagToSlot(PageManager* c, int v) {
		bool d = default;
		if (v == 0) {
			int e;
			if (!dxt(*(int*)((byte*)c + 28))) {
				e = 0;
			} else {
				e = 1;
			}
			d = e != 0;
		} else if (v == 1) {
			int f;
			if (!dxt(*(int*)((byte*)c + 32))) {
				f = 0;
			} else {
				f = 1;
			}
			d = f != 0;
		} else if (v == 2) {
			int h;
			if (!dxt(*(int*)((byte*)c + 36))) {
				h = 0;
			} else {
				h = 1;
			}
			d = h != 0;
		} else if (v == 3) {
			int i;
			if (!dxt(*(int*)((byte*)c + 40))) {
				i = 0;
			} else {
				i = 1;
			}
			d = i != 0;
		} else if (v == 4) {
			int j;
			if (!dxt(*(int*)((byte*)c + 44))) {
				j = 0;
			} else {
				j = 1;
			}
			d = j != 0;
		} else if (v == 5) {
			int l;
			if (!dxt(*(int*)((byte*)c + 48))) {
				l = 0;
			} else {
				l = 1;
			}
			d = l != 0;
		} else if (v == 6) {
			int m;
			if (!dxt(*(int*)((byte*)c + 52))) {
				m = 0;
			} else {
				m = 1;
			}
			d = m != 0;
		} else if (v == 7) {
			int p;
			if (!dxt(*(int*)((byte*)c + 56))) {
				p = 0;
			} else {
				p = 1;
			}
			d = p != 0;
		} else if (v == 8) {
			int s;
			if (!dxt(*(int*)((byte*)c + 60))) {
				s = 0;
			} else {
				s = 1;
			}
			d = s != 0;
		} else if (v == 9) {
			int t;
			if (!dxt(*(int*)((byte*)c + 64))) {
				t = 0;
			} else {
				t = 1;
			}
			d = t != 0;
		}
		// The value at offset 68 chooses the target table, at base 92, 100 or 108. The value at
		// offset 72 indexes into it in 4-byte steps. For example, when offset 72 holds 1 and
		// offset 68 holds 1, the target is read from c+104. When offset 68 is outside 0..2,
		// nothing is applied.
		if (*(int*)((byte*)c + 68) == 0) {
			if (v == 0) {
				dcf(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 1) {
				dcg(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 2) {
				dch(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 3) {
				dci(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 4) {
				dcj(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 5) {
				dck(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 6) {
				dcl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 7) {
				dcm(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 8) {
				dcn(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			} else if (v == 9) {
				dco(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92), d);
			}
			// dyl is called on the same target after every flag setter, including when v matched
			// no case.
			dyl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 92));
		}
		if (*(int*)((byte*)c + 68) == 1) {
			if (v == 0) {
				dcf(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 1) {
				dcg(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 2) {
				dch(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 3) {
				dci(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 4) {
				dcj(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 5) {
				dck(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 6) {
				dcl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 7) {
				dcm(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 8) {
				dcn(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			} else if (v == 9) {
				dco(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100), d);
			}
			dyl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 100));
		}
		if (*(int*)((byte*)c + 68) == 2) {
			if (v == 0) {
				dcf(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 1) {
				dcg(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 2) {
				dch(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 3) {
				dci(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 4) {
				dcj(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 5) {
				dck(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 6) {
				dcl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 7) {
				dcm(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 8) {
				dcn(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			} else if (v == 9) {
				dco(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108), d);
			}
			dyl(*(int*)(*(int*)((byte*)c + 72) * 4 + (int)c + 108));
		}
	}

	/// <summary>
	/// One key code triggers the object at offset 20, if it is set. Two other key codes move the
	/// current item up or down, skipping any item for which dzd returns true.
	/// </summary>
	internal static unsafe void HandleTreeKeyNavigation(MyTree* c, QKeyEvent* @event) {
		int d, e, f, h, i;
		QTreeWidgetItem* j;
		if (dze(@event) == 16777220) {
			uint l = (uint)*(int*)((byte*)c + 20);
			if (l != 0u) {
				cxz(l);
			}
		}
		if (dze(@event) == 16777235 || dze(@event) == 16777237) {
			j = dwf((QTreeWidget*)c);
			if (j != null) {
				h = dzf((QTreeWidget*)c, j);
				f = h;
				// Searches backward for the nearest item that dzd rejects. Setting e to -1 ends
				// the loop after the first match. If no item qualifies, f stays at h and the
				// selection does not change.
				if (dze(@event) == 16777235 && h > 0) {
					e = h - 1;
					if (e >= 0) {
						do {
							if (!dzd(dwb((QTreeWidget*)c, e))) {
								f = e;
								e = -1;
							}
							--e;
						} while (e >= 0);
					}
					dzg((QTreeWidget*)c, dwb((QTreeWidget*)c, f));
				}
				if (dze(@event) == 16777237) {
					// Searches forward. Setting d past the count stops the loop at the first
					// match. On the last row, i equals the count and the selection is left
					// unchanged.
					i = h + 1;
					if (i < dwc((QTreeWidget*)c)) {
						d = i;
						if (d < dwc((QTreeWidget*)c)) {
							do {
								if (!dzd(dwb((QTreeWidget*)c, d))) {
									f = d;
									d = dwc((QTreeWidget*)c) + 1;
								}
								d++;
							} while (d < dwc((QTreeWidget*)c));
						}
						dzg((QTreeWidget*)c, dwb((QTreeWidget*)c, f));
					}
				}
			}
		}
	}

	/// <summary>
	/// Index at offset 104 cycles 0..8, so nine image slots start at offset 60. For example, index
	/// 8 wraps to 0. dzm is applied to the old slot before the index moves, and dzj and dzl are
	/// applied to the new one.
	/// </summary>
	internal static unsafe void AdvanceSponsorImage(SponsorWidget* c) {
		dzm(*(int*)(*(int*)((byte*)c + 104) * 4 + (int)c + 60));
		int d = *(int*)((byte*)c + 104);
		if (d < 8) {
			*(int*)((byte*)c + 104) = d + 1;
		} else {
			*(int*)((byte*)c + 104) = 0;
		}
		dzj((QLabel*)c, *(int*)(*(int*)((byte*)c + 104) * 4 + (int)c + 60));
		dzl(*(int*)(*(int*)((byte*)c + 104) * 4 + (int)c + 60));
	}

	internal static unsafe void PaintStatus(CStat* c, QPaintEvent* @event) {}

	internal static unsafe void ResizeToDefault(CStat* c) {
		// Keeps the current position from offsets 20 and 24 and sets the size to 50 by 15.
		dql((QWidget*)c, *(int*)((byte*)c + 20), *(int*)((byte*)c + 24), 50, 15);
	}

	internal static unsafe void HandleMouseEvent(CStat* c, QMouseEvent* @event) {
		// Updates the layout at offset 32 with this status, then lets dxy handle the event.
		SetStatus((Layout*)*(int*)((byte*)c + 32), c);
		dxy((QEvent*)@event);
	}

	/// <summary>
	/// Writes the bitwise OR of both flags into c and returns c so calls can be chained.
	/// </summary>
	internal static unsafe AlignmentFlags* CombineAlignmentFlags(AlignmentFlags* c, Qt.AlignmentFlag f1, Qt.AlignmentFlag f2) {
		*(int*)c = (int)f1 | (int)f2;
		return c;
	}

	internal static unsafe void ReleaseSettingsDialog(TabDialog* c) {
		dzc((QDialog*)c);
	}

	internal static unsafe void ClearGeneralTab(GeneralTab* c) {
		dyj((QWidget*)c);
	}

	internal static unsafe void ClearOpenFileTab(OpenTab* c) {
		dyj((QWidget*)c);
	}

	/// <summary>
	/// Runs only when an item is stored at offset 68. The item is removed from the list at offset
	/// 64, and the slot is zeroed before the fields are cleared, so a second call does nothing.
	/// </summary>
	internal static unsafe void ClearDatabaseTab(DBTab* c) {
		uint d = (uint)*(int*)((byte*)c + 68);
		if (d != 0u) {
			dwd(*(int*)((byte*)c + 64), dzf(*(int*)((byte*)c + 64), d));
			*(int*)((byte*)c + 68) = 0;
			eab(*(int*)((byte*)c + 24));
			eab(*(int*)((byte*)c + 32));
			eab(*(int*)((byte*)c + 36));
			dxp(*(int*)((byte*)c + 20), 0);
			eab(*(int*)((byte*)c + 40));
		}
	}

	internal static unsafe void ClearCloseSettingsTab(CloseTab* c) {
		dyj((QWidget*)c);
	}

	internal static unsafe void ReleaseProfileTab(ProfilTab* c) {
		dtj(*(int*)((byte*)c + 24));
	}

	/// <summary>
	/// Does nothing when no item is stored at offset 60. The item is removed from the list at
	/// offset 28 before dfw runs.
	/// </summary>
	internal static unsafe void RemoveSelectedProfile(ProfilTab* c) {
		uint d = (uint)*(int*)((byte*)c + 60);
		if (d != 0u) {
			dwd(*(int*)((byte*)c + 28), dzf(*(int*)((byte*)c + 28), d));
			dfw(c);
		}
	}

	internal static unsafe void ClearProfileTab(ProfilTab* c) {
		dyj((QWidget*)c);
	}

	internal static unsafe void SetLimitItem(LimitTab* c, QTreeWidgetItem* item, int column) {
		*(int*)((byte*)c + 24) = (int)item;
	}

	internal static unsafe void ClearLimitSettingsTab(LimitTab* c) {
		dyj((QWidget*)c);
	}

	internal static unsafe void ClearDisplaySettingsTab(DisplayTab* c) {
		dyj((QWidget*)c);
	}

	/// <summary>
	/// Same pattern as the database tab. Offset 100 holds the item, offset 96 holds its list, and
	/// offsets 24 through 80 are cleared with eab.
	/// </summary>
	internal static unsafe void ClearScoreSettingsTab(ScoreTab* c) {
		uint d = (uint)*(int*)((byte*)c + 100);
		if (d != 0u) {
			dwd(*(int*)((byte*)c + 96), dzf(*(int*)((byte*)c + 96), d));
			*(int*)((byte*)c + 100) = 0;
			dxp(*(int*)((byte*)c + 20), 0);
			eab(*(int*)((byte*)c + 80));
			eab(*(int*)((byte*)c + 24));
			eab(*(int*)((byte*)c + 28));
			eab(*(int*)((byte*)c + 32));
			eab(*(int*)((byte*)c + 36));
			eab(*(int*)((byte*)c + 40));
			eab(*(int*)((byte*)c + 44));
			eab(*(int*)((byte*)c + 48));
			eab(*(int*)((byte*)c + 52));
			eab(*(int*)((byte*)c + 56));
			eab(*(int*)((byte*)c + 60));
			eab(*(int*)((byte*)c + 64));
			eab(*(int*)((byte*)c + 68));
			eab(*(int*)((byte*)c + 72));
			eab(*(int*)((byte*)c + 76));
		}
	}

	internal static unsafe void ResetScoreSettingsTab(ScoreTab* c) {
		dyj((QWidget*)c);
	}

	internal static unsafe AlignmentFlags* SetAlignmentFlag(AlignmentFlags* c, Qt.AlignmentFlag f) {
		*(int*)c = (int)f;
		return c;
	}

	/// <summary>
	/// When the flag at offset 56 is set, the size is the file size plus 6144. For example, a
	/// 10000-byte file gives 16144. Otherwise the size is 8192. The file is opened with shared read
	/// access and only to measure it.
	/// </summary>
	internal static unsafe uint GetFileSizeOrDefault(W3Client.__HTTP_ARG* c) {
		uint e;
		if (*((byte*)c + 56) != 0) {
			void* d = CreateFileA(dmh((std.StdBuffer*)((int)c + 28)), 2147483648u, 1u, 0, 3u, 128u, 0);
			e = GetFileSize(d, null) + 6144u;
			CloseHandle(d);
		} else {
			e = 8192u;
		}
		return e;
	}

	/// <summary>
	/// Closes the handles in the order offset 12, then 8, then 4. Zero slots are skipped. The slots
	/// are not cleared afterward, so calling this twice closes the same values again.
	/// </summary>
	internal static unsafe void CloseInternetHandles(W3Client* c) {
		uint d, e;
		uint f = (uint)*(int*)((byte*)c + 12);
		if (f != 0u) {
			InternetCloseHandle(f);
		}
		e = (uint)*(int*)((byte*)c + 8);
		if (e != 0u) {
			InternetCloseHandle(e);
		}
		d = (uint)*(int*)((byte*)c + 4);
		if (d != 0u) {
			InternetCloseHandle(d);
		}
	}

	/// <summary>
	/// The priority is lowered only when the field at offset 8 is nonzero.
	/// </summary>
	internal static unsafe void LowerWorkerPriority(WrokerKey* c) {
		if (*(int*)((byte*)c + 8) != 0) {
			ean((QThread*)c, QThread.Priority.LowPriority);
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeGCHandle(HandleCell* c) {
		IntPtr d = new IntPtr(*(int*)c);
		GCHandle e = (GCHandle)d;
		e.Free();
		*(int*)c = 0;
	}

	/// <summary>
	/// Throws if the handle's target is not a StarsSession.
	/// </summary>
	internal static unsafe Stars.StarsSession GetGCHandleTarget(HandleCell* c) {
		IntPtr d = new IntPtr(*(int*)c);
		GCHandle e = (GCHandle)d;
		return (Stars.StarsSession)e.Target;
	}

	internal static unsafe int DispatchLayoutMetaCall(Layout* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		return e;
	}

	internal static unsafe int DispatchTreeMetaCall(MyTree* c, QMetaObject.Call d, int e, void** f) {
		e = eav((QTreeWidget*)c, d, e, f);
		return e;
	}

	/// <summary>
	/// Index 0 in the remaining range is this class's only method, which advances the image.
	/// Decrementing e shifts the index past it for subclasses.
	/// </summary>
	internal static unsafe int DispatchSponsorMetaCall(SponsorWidget* c, QMetaObject.Call d, int e, void** f) {
		e = eax((QLabel*)c, d, e, f);
		if (e < 0) {
			return e;
		}
		if (d == 0) {
			if (e == 0) {
				AdvanceSponsorImage(c);
			}
			--e;
		}
		return e;
	}

	internal static unsafe int DispatchStatusMetaCall(CStat* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		return e;
	}

	/// <summary>
	/// Index 0 in the remaining range calls deu. Negative results from the base class are returned
	/// unchanged.
	/// </summary>
	internal static unsafe int DispatchGeneralTabMetaCall(GeneralTab* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		if (e < 0) {
			return e;
		}
		if (d == 0) {
			if (e == 0) {
				deu(c);
			}
			--e;
		}
		return e;
	}

	internal static unsafe int DispatchOpenFileTabMetaCall(OpenTab* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		return e;
	}

	internal static unsafe int DispatchCloseTabMetaCall(CloseTab* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		return e;
	}

	internal static unsafe int DispatchDisplayTabMetaCall(DisplayTab* c, QMetaObject.Call d, int e, void** f) {
		e = ear((QWidget*)c, d, e, f);
		return e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldSkipNativeShutdown() {
		// Returns true when dllmain has no recorded reason, when the vcclrit reason has been set,
		// or when the dllmain reason is neither 0 nor 1. Native shutdown work is meant only for
		// the case where all three tests fail.
		return (((__native_dllmain_reason == unchecked((uint)(-1))) ? 0 : 1) == 0) || (((__native_vcclrit_reason == unchecked((uint)(-1))) ? 0 : 1) != 0) || ((((__native_dllmain_reason == 1u) ? 1 : 0) | ((__native_dllmain_reason == 0u) ? 1 : 0)) == 0);
	}

	/// <summary>
	/// Always returns 0. The cookie is ignored.
	/// </summary>
	internal static unsafe int KeepAliveCookie(void* cookie) {
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeStartupPending() {
		// Startup is pending when dkl holds and chp is still clear, or when dkm holds, chr is
		// clear and the native startup state is still uninitialized.
		return (dkl() && !chp) || (dkm() && !chr && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	internal static void ClearPendingExitCount() {
		chh = 0;
	}

	internal static void ClearExitGuard() {
		cgx = 0;
	}

	internal static void ClearInitializedFlag() {
		chc = false;
	}

	internal static void ResetProgressStateA() {
		chk = b.Progress.State.NotInitialized;
	}

	internal static void ResetProgressStateB() {
		chf = b.Progress.State.NotInitialized;
	}

	internal static void ResetProgressStateC() {
		chn = b.Progress.State.NotInitialized;
	}

	internal static void ResetProgressStateD() {
		cha = b.Progress.State.NotInitialized;
	}

	internal static unsafe void ReportModuleLoadFailure(b.LanguageSupport* c) {
		SetGCHandleMessage((NativeHandleSlot*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		dko();
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void ReportUnloadRegistrationFailure(b.LanguageSupport* c) {
		SetGCHandleMessage((NativeHandleSlot*)c, "The C++ module failed to load during registration for the unload events.\n");
		ebb(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback() {
		_app_exit_callback();
	}

	/// <summary>
	/// Order matters: the exit callback runs first, then the startup flags are cleared, and the C
	/// runtime is shut down only when chv is set, after which the native state goes back to
	/// uninitialized.
	/// </summary>
	internal static unsafe int RunExitCleanup(void* cookie) {
		_exit_callback();
		chp = false;
		if (chv) {
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			chv = false;
		}
		chr = false;
		return 0;
	}

	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	internal static void OnDomainUnload(object source, EventArgs arguments) {
		// Runs the exit work at most once per domain, and only while chh is nonzero. The
		// Interlocked.Exchange on cgx lets only the first caller through, even when several unload
		// notifications race.
		if (chh != 0 && System.Threading.Interlocked.Exchange(ref cgx, 1) == 0) {
			// The decrement is taken before the exit callback, so only the caller that brings chs
			// to zero runs dlf, after the callback has finished.
			bool c = System.Threading.Interlocked.Decrement(ref chs) == 0;
			_app_exit_callback();
			if (c) {
				dlf();
			}
		}
	}

	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void HandleUnloadFailure(b.LanguageSupport* c, Exception innerException) {
		try {
			bool e = System.Threading.Interlocked.Decrement(ref chs) == 0;
			RunAppExitCallback();
			if (e) {
				dlf();
			}
		} catch (Exception d) {
			eba(innerException, d);
		} catch {
			eba(innerException, null);
		}
	}

	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void LoadNativeModule(b.LanguageSupport* c) {
		bool d = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try {
			SetGCHandleMessage((NativeHandleSlot*)c, "The C++ module failed to load.\n");
			// The empty try with a finally body puts the increment and the flag inside a
			// constrained region, so both always take effect together. The catch blocks rely on d
			// to tell whether chs was raised.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try {
			} finally {
				System.Threading.Interlocked.Increment(ref chs);
				d = true;
			}
			dlc(c);
		} catch (Exception e) {
			// chs is only undone when it was actually incremented, so a failure before the
			// increment cannot push the count below its true value.
			if (d) {
				HandleUnloadFailure(c, e);
			}
			// The wrapped error uses the message stored in the handle when the failure happened,
			// which is the generic load message set above unless dlc replaced it.
			eay(GetGCHandleMessage((NativeHandleSlot*)c), e);
		} catch {
			if (d) {
				HandleUnloadFailure(c, null);
			}
			eay(GetGCHandleMessage((NativeHandleSlot*)c), (Exception)null);
		}
	}

	internal static unsafe b.LanguageSupport* AllocateNativeContext(b.LanguageSupport* c) {
		AllocGCHandle((NativeHandleSlot*)c);
		return c;
	}

	internal static unsafe void FreeNativeContext(b.LanguageSupport* c) {
		ReleaseGCHandle((NativeHandleSlot*)c);
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe NativeHandleSlot* AllocGCHandle(NativeHandleSlot* c) {
		IntPtr d = (IntPtr)GCHandle.Alloc(null);
		*(int*)c = (int)d.ToPointer();
		return c;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void ReleaseGCHandle(NativeHandleSlot* c) {
		IntPtr d = new IntPtr(*(int*)c);
		GCHandle e = (GCHandle)d;
		e.Free();
		*(int*)c = 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe NativeHandleSlot* SetGCHandleMessage(NativeHandleSlot* c, string t) {
		IntPtr d = new IntPtr(*(int*)c);
		GCHandle e = (GCHandle)d;
		e.Target = t;
		return c;
	}

	internal static unsafe string GetGCHandleMessage(NativeHandleSlot* c) {
		IntPtr d = new IntPtr(*(int*)c);
		GCHandle e = (GCHandle)d;
		return (string)e.Target;
	}

	internal static unsafe void RegisterAtexitCallback() {
		_atexit_m_appdomain((delegate*<void>)(&dlt));
	}

	[System.Diagnostics.DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureAtexitReady() {
		// dlq runs only when dlr first reports not ready. The result is checked again after dlq.
		if (!dlr()) {
			dlq();
		}
		return dlr();
	}

	/// <summary>
	/// Returns 1 only when the atexit setup is ready. The 128-byte block holds 32 four-byte
	/// entries, which matches cib. Begin and end start equal, so the list starts out empty.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_m() {
		bool e = true;
		int d = 0;
		if (EnsureAtexitReady() == e) {
			IntPtr c = Marshal.AllocHGlobal(128);
			cic = (delegate*<void>*)_encode_pointer(c.ToPointer());
			cid = cic;
			cib = 32u;
			d = 1;
		}
		return d;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain() {
		bool d = true;
		if (EnsureAtexitReady() == d) {
			IntPtr c = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(c.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ValueType GetHandleValue(b.HandleWrapper* c) {
		uint d = (uint)*(int*)c;
		if (d != 0u) {
			IntPtr e = new IntPtr(d);
			return GCHandle.FromIntPtr(e);
		}
		return null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle() {
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
		IntPtr c;
		RuntimeMethodHandle d;
		ModuleHandle e = GetThisModuleHandle();
		d = e.ResolveMethodHandle((int)(void*)methodToken);
		c = d.GetFunctionPointer();
		return (delegate*<void*>)c.ToPointer();
	}
}

namespace std {
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct StdBuffer {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void CopyBuffer(StdBuffer* c, StdBuffer* d) {
			Module1.dmd(c, d);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void DestroyBuffer(StdBuffer* c) {
			Module1.dme(c);
		}
	}
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct QString {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void CopyString(QString* c, QString* d) {
		Module1.dng(c, d);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void DestroyString(QString* c) {
		Module1.dnh(c);
	}
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct WrapperInt {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignWrapper(WrapperInt* c, WrapperInt* d) {
		*(int*)c = *(int*)d;
	}
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct AlignmentFlags {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignFlags(AlignmentFlags* c, AlignmentFlags* d) {
		*(int*)c = *(int*)d;
	}
}

[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HandleInt {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignHandle(HandleInt* c, HandleInt* d) {
		*(int*)c = *(int*)d;
	}
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct WordValue {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignWord(WordValue* c, WordValue* d) {
		*(int*)c = *(int*)d;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _bstr_t {
	/// <summary>
	/// Shares the pointer with d and increases the count stored 8 bytes into the shared block, so
	/// both copies must be released.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void CopyAndAddRef(_bstr_t* c, _bstr_t* d) {
		int e = *(int*)d;
		*(int*)c = e;
		if (e != 0) {
			Module1.InterlockedIncrement(e + 8);
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void ReleaseBstr(_bstr_t* c) {
		uint d = (uint)*(int*)c;
		if (d != 0u) {
			Module1.cmm(d);
			*(int*)c = 0;
		}
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct DwordValue {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignDword(DwordValue* c, DwordValue* d) {
		*(int*)c = (int)*(int*)d;
	}
}

[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FlagValue {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignFlag(FlagValue* c, FlagValue* d) {
		*(int*)c = *(int*)d;
	}
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct HandleValue {
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void AssignHandleValue(HandleValue* c, HandleValue* d) {
		*(int*)c = *(int*)d;
	}
}

namespace std {
	[Microsoft.VisualC.DebugInfoInPDB]
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	internal struct PlaceholderW {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void AssignNone(PlaceholderW* c, PlaceholderW* d) {}
	}

	[Microsoft.VisualC.DebugInfoInPDB]
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	internal struct PlaceholderX {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void AssignEmpty(PlaceholderX* c, PlaceholderX* d) {}
	}

	[Microsoft.VisualC.MiscellaneousBits(64)]
	[Microsoft.VisualC.DebugInfoInPDB]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct PlaceholderE {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void AssignVoid(PlaceholderE* c, PlaceholderE* d) {}
	}
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 10368)]
[Microsoft.VisualC.MiscellaneousBits(64)]
internal struct grabber {
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[Microsoft.VisualC.MiscellaneousBits(65)]
	internal struct StarsTisch {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void CopyTable(grabber.StarsTisch* c, grabber.StarsTisch* d) {
			Module1.cwp(c, d);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void DestroyTable(grabber.StarsTisch* c) {
			Module1.cwo(c);
		}
	}
}

namespace std {
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct PlaceholderG {
		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void AssignUnit(PlaceholderG* c, PlaceholderG* d) {}
	}
}
