/*
 * Keeps the host's numeral callback and window-handle stack in Tools' static fields, where the
 * dialogs read them; both methods return 0.
 */
using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[Guid("0D0F05D6-8673-4464-B642-D1F862579E95"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class DialogStore : IDialogStore
	{
		public int Init(Tools.GetNumeral numeral_fce)
		{
			Tools.numeral_fce = numeral_fce;
			return 0;
		}

		public int InitWindowHandleStack(IWindowHandleStack window_handle_stack)
		{
			Tools.windowHandleStack = (WindowHandleStack)window_handle_stack;
			return 0;
		}
	}
}
