/*
 * COM interface through which the host hands the library a numeral callback and its window handle
 * stack.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;

namespace DialogStore
{
 	[Guid("61AD532E-EB53-4C83-B266-9C59701D41EE"),ComVisible(true)]
	public interface IDialogStore
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] Tools.GetNumeral numeral_fce);
		[PreserveSig]
		int InitWindowHandleStack(IWindowHandleStack window_handle_stack);
	}
}
