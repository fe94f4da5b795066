/*
 * Lets a native host run a map-import dialog whose processing steps are host callbacks. Each step
 * takes source or destination directories, sizes or file extensions and returns an int. Init
 * stores five cdecl callbacks and a temporary directory on the ImportMap object.
 * ShowImportMapDialog then builds a new ImportMapDlg around that object and shows it modally. Init
 * must come first: until then every field is null.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// Every string parameter is marshalled as a UTF-16 pointer (LPWStr), so the native side
	/// receives wide-character strings.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessChopper([MarshalAs(UnmanagedType.LPWStr)]string srcFilename,[MarshalAs(UnmanagedType.LPWStr)]string dstDir,
		int width,int height);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessMipMap([MarshalAs(UnmanagedType.LPWStr)]string srcDir,
		int width,int height);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessCompression([MarshalAs(UnmanagedType.LPWStr)]string srcDir,[MarshalAs(UnmanagedType.LPWStr)]string dstDir,
		[MarshalAs(UnmanagedType.LPWStr)]string firstLevelExtension,[MarshalAs(UnmanagedType.LPWStr)]string otherLevelsExtension);
	/// <summary>
	/// packagingType is passed through unchanged as a plain int.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessPackaging([MarshalAs(UnmanagedType.LPWStr)]string srcDir,[MarshalAs(UnmanagedType.LPWStr)]string dstDir,
		int width,int height,[MarshalAs(UnmanagedType.LPWStr)]string firstLevelExtension,
		[MarshalAs(UnmanagedType.LPWStr)]string otherLevelsExtension,int packagingType);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate int ProcessCleaning([MarshalAs(UnmanagedType.LPWStr)]string origDir,[MarshalAs(UnmanagedType.LPWStr)]string compressedDir,
		[MarshalAs(UnmanagedType.LPWStr)]string parentDir);

	[Guid("A48805B8-BC0E-4747-BD31-50343A62B4D7"),ComVisible(true)]
	public interface IImportMap
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] ProcessChopper process_chopper_fce,
		[MarshalAs(UnmanagedType.FunctionPtr)] ProcessMipMap process_mipmap_fce,
		[MarshalAs(UnmanagedType.FunctionPtr)] ProcessCompression process_compression_fce,
		[MarshalAs(UnmanagedType.FunctionPtr)] ProcessPackaging process_packaging_fce,
		[MarshalAs(UnmanagedType.FunctionPtr)] ProcessCleaning process_cleaning_fce,
		[MarshalAs(UnmanagedType.LPWStr)]string temporary_dir);
		[PreserveSig]
		int ShowImportMapDialog(System.IntPtr hwnd);
	}

	[Guid("14F5B663-C92A-4737-BD03-5CFC176D4FBE"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class ImportMap : IImportMap
	{
		// Kept in fields so that the delegates the host hands in stay alive; ImportMapDlg calls
		// them and joins temporaryDir to the map names.
		internal ProcessChopper process_chopper_fce;
		internal ProcessMipMap process_mipmap_fce;
		internal ProcessCompression process_compression_fce;
		internal ProcessPackaging process_packaging_fce;
		internal ProcessCleaning process_cleaning_fce;
		internal string temporaryDir;

		/// <summary>
		/// Only stores what it receives and always returns 0; null callbacks are accepted as they
		/// are.
		/// </summary>
		public int Init(ProcessChopper process_chopper_fce,ProcessMipMap process_mipmap_fce,
			ProcessCompression process_compression_fce,ProcessPackaging process_packaging_fce,
			ProcessCleaning process_cleaning_fce,string temporary_dir)
		{
			this.process_chopper_fce = process_chopper_fce;
			this.process_mipmap_fce = process_mipmap_fce;
			this.process_compression_fce = process_compression_fce;
			this.process_packaging_fce = process_packaging_fce;
			this.process_cleaning_fce = process_cleaning_fce;
			temporaryDir = temporary_dir;
			return 0;
		}

		public int ShowImportMapDialog(System.IntPtr hwnd)
		{
			// The using block disposes the form once the modal call returns, so each call gets a
			// new dialog and no state carries over between calls.
			using (ImportMapDlg dlg = new ImportMapDlg(this))
			{
				dlg.ShowDialog(Tools.Owner(hwnd));
			}
			return 0;
		}
	}
}
