using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// Each setting travels as a name/value pair of strings, in both directions.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void ProjectionSettingChanged([MarshalAs(UnmanagedType.LPWStr)]string setting_name,
		[MarshalAs(UnmanagedType.LPWStr)]string setting_value);

	[Guid("04CEC02B-FFB2-465D-9C3C-97ABA655416D"),ComVisible(true)]
	public interface IMapProjectionSettings
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] ProjectionSettingChanged projection_setting_changed_fce);
		/// <summary>
		/// Settings are loaded in with this call, and edits go back through the changed callback.
		/// </summary>
		[PreserveSig]
		int InsertProjectionSetting([MarshalAs(UnmanagedType.LPWStr)]string setting_name,
			[MarshalAs(UnmanagedType.LPWStr)]string setting_value);
		[PreserveSig]
		int ShowMapProjectionSettingsDialog(System.IntPtr hwnd);
	}
}
