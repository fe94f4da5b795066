/*
 * Takes projection settings from the host as name/value pairs, shows them as editable rows in a
 * modal form, and sends back the values the user changed. MapProjectionSettings keeps the pairs in
 * insertion order, and MapProjectionSettingsDlg builds its rows in that same order, so row i
 * matches setting i. Call Init before showing the dialog, because changed values go straight to
 * the stored callback.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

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

	[Guid("BB6C6DC3-24B5-44B0-A7A0-13B74A8090E1"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class MapProjectionSettings : IMapProjectionSettings
	{
		internal ProjectionSettingChanged projection_setting_changed_fce;
		/// <summary>
		/// Each entry is a two-element array with the name at [0] and the value at [1]. Duplicate
		/// names become separate rows, and entries stay in the list across later showings.
		/// </summary>
		internal List<string[]> settings = new List<string[]>();

		public int Init(ProjectionSettingChanged projection_setting_changed_fce)
		{
			this.projection_setting_changed_fce = projection_setting_changed_fce;
			return 0;
		}

		public int InsertProjectionSetting(string setting_name,string setting_value)
		{
			settings.Add(new string[] { setting_name, setting_value });
			return 0;
		}

		/// <summary>
		/// On OK only the settings whose value the user changed go back, one callback each.
		/// </summary>
		public int ShowMapProjectionSettingsDialog(System.IntPtr hwnd)
		{
			// The text boxes are read inside the using block, before the form is disposed.
			using (MapProjectionSettingsDlg dlg = new MapProjectionSettingsDlg(settings))
			{
				if (dlg.ShowDialog(Tools.Owner(hwnd)) == DialogResult.OK)
				{
					for (int i = 0; i < settings.Count; i++)
					{
						// This is a plain string inequality against the inserted value, so "1.0"
						// edited to "1.00" counts as changed, while retyping the same text sends
						// nothing.
						if (dlg.values[i].Text != settings[i][1])
							projection_setting_changed_fce(settings[i][0], dlg.values[i].Text);
					}
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// One row for each setting: its name, and its value in a box the user can edit.
	/// </summary>
	public class MapProjectionSettingsDlg : Form
	{
		internal List<TextBox> values = new List<TextBox>();
		private System.Windows.Forms.TableLayoutPanel settingsTable;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public MapProjectionSettingsDlg(List<string[]> settings)
		{
			InitializeComponent();
			foreach (string[] setting in settings)
			{
				Label name = new Label();
				name.AutoSize = true;
				// Top, not centred: the last row takes the height the rows above leave.
				name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
				name.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
				name.Text = setting[0];
				TextBox value = new TextBox();
				value.Dock = System.Windows.Forms.DockStyle.Fill;
				value.Text = setting[1];
				// With ColumnCount 2, adding the label and then the box fills one row from left to
				// right.
				settingsTable.Controls.Add(name);
				settingsTable.Controls.Add(value);
				// This list grows in step with settings, which lets the caller index both lists
				// with the same i.
				values.Add(value);
			}
		}

		private void InitializeComponent()
		{
			this.settingsTable = new System.Windows.Forms.TableLayoutPanel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// settingsTable
			// 
			this.settingsTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.settingsTable.AutoScroll = true;
			this.settingsTable.ColumnCount = 2;
			this.settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.settingsTable.Location = new System.Drawing.Point(12, 12);
			this.settingsTable.Name = "settingsTable";
			this.settingsTable.Size = new System.Drawing.Size(360, 208);
			this.settingsTable.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(216, 226);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(297, 226);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// MapProjectionSettingsDlg
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 261);
			this.Controls.Add(this.settingsTable);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "MapProjectionSettingsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Map projection settings";
			this.ResumeLayout(false);
		}
	}
}
