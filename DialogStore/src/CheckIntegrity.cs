/*
 * Lets a native host fill and show an integrity-check dialog through COM. The host first calls
 * Init to hand in a cdecl callback, then adds maps with InsertMapInfo and report lines with
 * InsertInfo or InsertError, and shows the dialog with ShowCheckIntegrityDialog. The constructor
 * creates a single dialog that all these calls share, so whatever is inserted stays on it from one
 * showing to the next.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;

namespace DialogStore
{
	/// <summary>
	/// Cdecl calling convention, so the host can pass a plain native function pointer for this
	/// delegate.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessIntegrityCheck(int id);

	[Guid("35E36337-5534-4FA8-ABEA-A3D9AA106C92"),ComVisible(true)]
	public interface ICheckIntegrity
	{
		/// <summary>
		/// PreserveSig makes the int return value reach the host as it is, instead of being turned
		/// into an HRESULT.
		/// </summary>
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] ProcessIntegrityCheck process_integrity_check_fce);
		[PreserveSig]
		int InsertMapInfo([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.LPWStr)]string name,int id);
		[PreserveSig]
		int ShowCheckIntegrityDialog(System.IntPtr hwnd);
		[PreserveSig]
		int InsertInfo([MarshalAs(UnmanagedType.LPWStr)]string info);
		[PreserveSig]
		int InsertError([MarshalAs(UnmanagedType.LPWStr)]string error);
	}

	[Guid("DDB975A6-3843-430C-B327-FE9ACA00904C"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class CheckIntegrity : ICheckIntegrity
	{
		// Kept in a field so that the delegate the host hands in stays alive.
		internal ProcessIntegrityCheck process_integrity_check_fce;
		// Made at once, so that maps and report lines can be inserted before or while it is shown.
		private CheckIntegrityDlg dlg;

		public CheckIntegrity()
		{
			dlg = new CheckIntegrityDlg(this);
		}

		public int Init(ProcessIntegrityCheck process_integrity_check_fce)
		{
			this.process_integrity_check_fce = process_integrity_check_fce;
			return 0;
		}

		public int InsertMapInfo(string path,string name,int id)
		{
			dlg.AddMap(path, name, id);
			return 0;
		}

		public int ShowCheckIntegrityDialog(IntPtr hwnd)
		{
			// ShowDialog is modal, so this call returns only after the user closes the dialog.
			dlg.ShowDialog(Tools.Owner(hwnd));
			return 0;
		}

		public int InsertInfo(string info)
		{
			// The false flag marks an information line; InsertError passes true for the same call.
			dlg.AddLine(info, false);
			return 0;
		}

		public int InsertError(string error)
		{
			dlg.AddLine(error, true);
			return 0;
		}
	}
}
