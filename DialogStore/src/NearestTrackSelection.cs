/*
 * Shows a small modeless dialog while the user clicks a point on the host's map. Init stores a
 * cdecl cancel callback, and ShowDialog creates a new form for each showing. Any close of the form
 * by the user calls the callback. DestroyDialog lets the host close the form itself.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void CancelRequest();
	[Guid("A5A04EEE-7EF9-4334-8742-5F76F875CA53"),ComVisible(true)]
	public interface INearestTrackSelection
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] CancelRequest cancel_request_fun);
		[PreserveSig]
		int ShowDialog(System.IntPtr hwnd);
		[PreserveSig]
		int DestroyDialog();
	}

	[Guid("E6B1BEC3-1EE5-4A34-8DDB-CE1298AAB863"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class NearestTrackSelection : INearestTrackSelection
	{
		internal CancelRequest cancel_request_fun;
		internal NearestTrackSelectionDlg dialog;

		public int Init(CancelRequest cancel_request_fun)
		{
			this.cancel_request_fun = cancel_request_fun;
			return 0;
		}

		public int ShowDialog(System.IntPtr hwnd)
		{
			// Show is modeless and returns at once, so the host keeps handling map clicks while
			// the form stays up.
			dialog = new NearestTrackSelectionDlg(cancel_request_fun);
			dialog.Show(Tools.Owner(hwnd));
			return 0;
		}

		public int DestroyDialog()
		{
			// If the user has already closed the form, it is disposed and must not be closed
			// again.
			if (dialog != null && !dialog.IsDisposed)
			{
				// The host closes it itself, so it is not told of it.
				dialog.cancel_request_fun = null;
				dialog.Close();
			}
			dialog = null;
			return 0;
		}
	}

	/// <summary>
	/// Shown while the user picks the track on the map; closing it, by Cancel or otherwise, asks
	/// the host to stop the selection.
	/// </summary>
	public class NearestTrackSelectionDlg : Form
	{
		internal CancelRequest cancel_request_fun;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonCancel;

		public NearestTrackSelectionDlg(CancelRequest cancel_request_fun)
		{
			this.cancel_request_fun = cancel_request_fun;
			InitializeComponent();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// FormClosed fires for the Cancel button and the window's close box alike, so both reach
		/// the host.
		/// </summary>
		private void NearestTrackSelectionDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (cancel_request_fun != null)
				cancel_request_fun();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(260, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Click on the map the point nearest to the track you want to select.";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(197, 48);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// NearestTrackSelectionDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 81);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NearestTrackSelectionDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select nearest track";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NearestTrackSelectionDlg_FormClosed);
			this.ResumeLayout(false);
		}
	}
}
