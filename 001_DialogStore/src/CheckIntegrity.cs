using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;

namespace DialogStore
{
	/// <summary>
	/// Cdecl must match the native callback's calling convention, or the stack is left unbalanced
	/// after each call.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessIntegrityCheck(int id);

	[Guid("35E36337-5534-4FA8-ABEA-A3D9AA106C92"),ComVisible(true)]
	public interface ICheckIntegrity
	{
		/// <summary>
		/// PreserveSig keeps the int return as the raw result instead of turning failures into
		/// exceptions.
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
}
