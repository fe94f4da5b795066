/*
 * Collects raster image files into a list view where each row keeps its own map name, tile width
 * and height, first-level and other-levels formats and packaging choice, then feeds every row to
 * the ImportMap object given at construction. Rows come in through addImagesButton_Click with the
 * values currently in the edit controls. imagesListView_SelectedIndexChanged loads those controls
 * from the selection, and applyChangesButton_Click writes non-blank control values back to the
 * selected rows. The list view is the only store of per-row settings, addressed by the column
 * index constants. processButton_Click checks every size first, then calls the ImportMap steps in
 * a fixed order per row, each reading folders the previous one wrote under temporaryDir, and polls
 * the progress dialog for cancellation between steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace DialogStore {

	/// <summary>
	/// Dialog that collects raster images with per-image tile settings and runs each one through
	/// the chopper, mipmap, compression, packaging and cleaning steps of ImportMap.
	/// </summary>
	public class ImportMapDlg:System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Sorting is set to ascending on the item text, which is the map name; every cell is plain
		/// text, so numbers and formats are parsed or matched again wherever they are used.
		/// </summary>
		private System.Windows.Forms.ListView imagesListView;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Parent folder of the outputs: each map goes to this text plus a backslash and its map
		/// name. It can be typed directly or filled by folderSelectionButton_Click.
		/// </summary>
		private System.Windows.Forms.TextBox destinationFolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button folderSelectionButton;
		/// <summary>
		/// The item order matters: processButton_Click turns a row's packaging text into 0, 1 or 2
		/// by its position in this list, and addImagesButton_Click falls back to item 1.
		/// </summary>
		private System.Windows.Forms.ComboBox packagingCombo;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Holds the same two texts as otherLevelsCombo; the chosen text is stored in the row and
		/// passed as it is to the compression and packaging steps.
		/// </summary>
		private System.Windows.Forms.ComboBox firstLevelExtensionCombo;
		private System.Windows.Forms.ComboBox otherLevelsCombo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button addImagesButton;
		private System.Windows.Forms.Button applyChangesButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox imageHeight;
		private System.Windows.Forms.TextBox imageWidth;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button processButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ColumnHeader filenameColumn;
		private System.Windows.Forms.ColumnHeader widthColumn;
		private System.Windows.Forms.ColumnHeader heightColumn;
		private System.Windows.Forms.ColumnHeader firstLevelColumn;
		private System.Windows.Forms.ColumnHeader otherLevelsColumn;
		private System.Windows.Forms.ColumnHeader packagingColumn;

		/// <summary>
		/// Sub-item indexes in imagesListView; they must follow the order of the columns added in
		/// InitializeComponent and the SubItems.Add calls in addImagesButton_Click. Index 0 is the
		/// item's own text.
		/// </summary>
		private const int PACKAGING_COLUMN = 6;
		private const int OTHER_LEVEL_COLUMN = 5;
		private const int FIRST_LEVEL_COLUMN = 4;
		private const int IMAGE_HEIGHT_COLUMN = 3;
		private const int IMAGE_WIDTH_COLUMN = 2;
		private const int MAP_FILENAME_COLUMN = 1;
		private const int MAP_NAME_COLUMN = 0;

		/// <summary>
		/// Supplies temporaryDir and the step methods; only processButton_Click reads it.
		/// </summary>
		private ImportMap map;
		private System.Windows.Forms.FolderBrowserDialog folderSelectionDialog;
		/// <summary>
		/// Multiselect is on, so one pick can add several rows at once.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog addImagesDialog;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ColumnHeader mapNameColumn;
		/// <summary>
		/// Edits the item text of one selected row; it is disabled when zero or several rows are
		/// selected.
		/// </summary>
		private System.Windows.Forms.TextBox mapName;

		/// <summary>
		/// Only stores the map; nothing is read from it until processing starts.
		/// </summary>
		public ImportMapDlg(ImportMap map) {
			this.map = map;
			//
			// Required for Windows Form Designer 
			//
			InitializeComponent();
		}

		private void folderSelectionButton_Click(object sender, System.EventArgs e) {
			// On cancel the folder text keeps its previous value.
			if (folderSelectionDialog.ShowDialog() == DialogResult.OK) {
				destinationFolder.Text = folderSelectionDialog.SelectedPath;
			}
		}

		/// <summary>
		/// New rows take the tile size, formats and packaging currently shown in the edit controls
		/// as their defaults.
		/// </summary>
		private void addImagesButton_Click(object sender, System.EventArgs e) {
			if (addImagesDialog.ShowDialog() == DialogResult.OK) {
				// Each chosen file becomes one row unless a row with that path already exists.
				foreach (string fileName in addImagesDialog.FileNames) {
					// Item.Name holds the full path, so adding the same file twice keeps only the
					// first row.
					if (!imagesListView.Items.ContainsKey(fileName)) {
						// get short filename (without path)
						int chPos = fileName.LastIndexOf('\\') + 1;
						// Takes the text after the last backslash, or the whole string if there is
						// none: "C:\maps\a.b.jpg" gives "a.b.jpg", then "a.b" below.
						string shortName = fileName.Substring(chPos, fileName.Length - chPos);
						// remove extension
						int extPos = shortName.LastIndexOf('.');
						// A name without a dot stays whole, and one whose only dot is its first
						// character, such as ".jpg", ends up as an empty string.
						if (extPos != -1) shortName = shortName.Substring(0, extPos);

						// Sub-items are added in column order; the map name becomes the item text
						// and later names the temporary and output folders.
						ListViewItem item = imagesListView.Items.Add(shortName);
						// This is the key that the ContainsKey check above looks up.
						item.Name = fileName;
						// The full path in this column is what the chopper reads later.
						item.SubItems.Add(fileName);
						// Sizes are copied as text without checking; a value that isn't a number
						// is only caught when processing starts.
						item.SubItems.Add(imageWidth.Text);
						item.SubItems.Add(imageHeight.Text);
						// A combo with no selection (no row or rows with mixed values selected)
						// gives the entry that ImportMapDlg_Load preselects.
						item.SubItems.Add((firstLevelExtensionCombo.SelectedItem ?? firstLevelExtensionCombo.Items[0]).ToString());
						item.SubItems.Add((otherLevelsCombo.SelectedItem ?? otherLevelsCombo.Items[0]).ToString());
						item.SubItems.Add((packagingCombo.SelectedItem ?? packagingCombo.Items[1]).ToString());
					}
				}
			}
		}

		/// <summary>
		/// Preselects PNG for both levels and the second packaging entry (ZIP every row).
		/// </summary>
		private void ImportMapDlg_Load(object sender, System.EventArgs e) {
			// Setting SelectedIndex here runs the combos' change handlers, which set their colour
			// to Window.
			firstLevelExtensionCombo.SelectedIndex = 0;
			otherLevelsCombo.SelectedIndex = 0;
			packagingCombo.SelectedIndex = 1;
		}

		/// <summary>
		/// Any real edit clears the "mixed values" colour set in
		/// imagesListView_SelectedIndexChanged.
		/// </summary>
		private void otherLevelsCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			otherLevelsCombo.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// Loads the edit controls from the selection. One item shows its values, none clears and
		/// disables them, and several show a shared value or a blank field coloured InactiveCaption
		/// when the values differ.
		/// </summary>
		private void imagesListView_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Map name
			if (imagesListView.SelectedIndices.Count == 1) {
				// The map name is the item text itself, sub-item 0.
				mapName.Text = imagesListView.SelectedItems[0].SubItems[MAP_NAME_COLUMN].Text;
				mapName.BackColor = SystemColors.Window;
				mapName.Enabled = true;
			} else {
				// The name is only editable for a single map, because one name given to several
				// maps would make them share the same folders.
				mapName.Text = "";
				// InactiveBorder marks a disabled field, while InactiveCaption further down marks
				// a field whose selected rows disagree.
				mapName.BackColor = SystemColors.InactiveBorder;
				mapName.Enabled = false;
			}

			// Width
			if (imagesListView.SelectedIndices.Count == 1) {
				imageWidth.Text = imagesListView.SelectedItems[0].SubItems[IMAGE_WIDTH_COLUMN].Text;
				imageWidth.BackColor = SystemColors.Window;
				imageWidth.Enabled = true;
			} else if (imagesListView.SelectedIndices.Count == 0) {
				imageWidth.Text = "";
				imageWidth.BackColor = SystemColors.InactiveBorder;
				imageWidth.Enabled = false;
			} else {
				// Compares every selected row with the first; one mismatch is enough to show the
				// field as mixed.
				string w = imagesListView.SelectedItems[0].SubItems[IMAGE_WIDTH_COLUMN].Text;
				bool withDiff = false;
				// The first pass compares the first row with itself and always matches, so the
				// result rests on the other selected rows.
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					string n = item.SubItems[IMAGE_WIDTH_COLUMN].Text;
					if (n != w) {
						withDiff = true;
						break;
					}
				}
				if (withDiff) {
					// The value is set before the colour because the change handler resets
					// BackColor to Window.
					imageWidth.Text = "";
					imageWidth.BackColor = SystemColors.InactiveCaption;
				} else {
					imageWidth.Text = w;
					imageWidth.BackColor = SystemColors.Window;
				}
			}

			// Height
			if (imagesListView.SelectedIndices.Count == 1) {
				imageHeight.Text = imagesListView.SelectedItems[0].SubItems[IMAGE_HEIGHT_COLUMN].Text;
				imageHeight.BackColor = SystemColors.Window;
				imageHeight.Enabled = true;
			} else if (imagesListView.SelectedIndices.Count == 0) {
				imageHeight.Text = "";
				imageHeight.BackColor = SystemColors.InactiveBorder;
				imageHeight.Enabled = false;
			} else {
				string h = imagesListView.SelectedItems[0].SubItems[IMAGE_HEIGHT_COLUMN].Text;
				bool withDiff = false;
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					string n = item.SubItems[IMAGE_HEIGHT_COLUMN].Text;
					if (n != h) {
						withDiff = true;
						break;
					}
				}
				if (withDiff) {
					imageHeight.Text = "";
					imageHeight.BackColor = SystemColors.InactiveCaption;
				} else {
					imageHeight.Text = h;
					imageHeight.BackColor = SystemColors.Window;
				}
			}

			// First level
			if (imagesListView.SelectedIndices.Count == 1) {
				// IndexOf gives -1 for text not in the list, which leaves the combo with no
				// selection.
				firstLevelExtensionCombo.SelectedIndex = firstLevelExtensionCombo.Items.IndexOf(imagesListView.SelectedItems[0].SubItems[FIRST_LEVEL_COLUMN].Text);
				firstLevelExtensionCombo.BackColor = SystemColors.Window;
				firstLevelExtensionCombo.Enabled = true;
			} else if (imagesListView.SelectedIndices.Count == 0) {
				// With no row selected the combo shows nothing and is disabled.
				firstLevelExtensionCombo.SelectedIndex = -1;
				firstLevelExtensionCombo.BackColor = SystemColors.InactiveBorder;
				firstLevelExtensionCombo.Enabled = false;
			} else {
				string fl = imagesListView.SelectedItems[0].SubItems[FIRST_LEVEL_COLUMN].Text;
				bool withDiff = false;
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					string n = item.SubItems[FIRST_LEVEL_COLUMN].Text;
					if (n != fl) {
						withDiff = true;
						break;
					}
				}
				if (withDiff) {
					firstLevelExtensionCombo.SelectedIndex = -1;
					firstLevelExtensionCombo.BackColor = SystemColors.InactiveCaption;
				} else {
					firstLevelExtensionCombo.SelectedIndex = firstLevelExtensionCombo.Items.IndexOf(fl);
					firstLevelExtensionCombo.BackColor = SystemColors.Window;
				}
			}

			// Other levels
			if (imagesListView.SelectedIndices.Count == 1) {
				// Same single, none and mixed handling as the first-level combo, on the
				// other-levels column.
				otherLevelsCombo.SelectedIndex = otherLevelsCombo.Items.IndexOf(imagesListView.SelectedItems[0].SubItems[OTHER_LEVEL_COLUMN].Text);
				otherLevelsCombo.BackColor = SystemColors.Window;
				otherLevelsCombo.Enabled = true;
			} else if (imagesListView.SelectedIndices.Count == 0) {
				otherLevelsCombo.SelectedIndex = -1;
				otherLevelsCombo.BackColor = SystemColors.InactiveBorder;
				otherLevelsCombo.Enabled = false;
			} else {
				string ol = imagesListView.SelectedItems[0].SubItems[OTHER_LEVEL_COLUMN].Text;
				bool withDiff = false;
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					string n = item.SubItems[OTHER_LEVEL_COLUMN].Text;
					if (n != ol) {
						withDiff = true;
						break;
					}
				}
				if (withDiff) {
					otherLevelsCombo.SelectedIndex = -1;
					otherLevelsCombo.BackColor = SystemColors.InactiveCaption;
				} else {
					otherLevelsCombo.SelectedIndex = otherLevelsCombo.Items.IndexOf(ol);
					otherLevelsCombo.BackColor = SystemColors.Window;
				}
			}

			// Packaging
			if (imagesListView.SelectedIndices.Count == 1) {
				// Matching uses the full display text, so the row's packaging text must equal a
				// combo item exactly to be shown as selected.
				packagingCombo.SelectedIndex = packagingCombo.Items.IndexOf(imagesListView.SelectedItems[0].SubItems[PACKAGING_COLUMN].Text);
				packagingCombo.BackColor = SystemColors.Window;
				packagingCombo.Enabled = true;
			} else if (imagesListView.SelectedIndices.Count == 0) {
				packagingCombo.SelectedIndex = -1;
				packagingCombo.BackColor = SystemColors.InactiveBorder;
				packagingCombo.Enabled = false;
			} else {
				string p = imagesListView.SelectedItems[0].SubItems[PACKAGING_COLUMN].Text;
				bool withDiff = false;
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					string n = item.SubItems[PACKAGING_COLUMN].Text;
					if (n != p) {
						withDiff = true;
						break;
					}
				}
				if (withDiff) {
					packagingCombo.SelectedIndex = -1;
					packagingCombo.BackColor = SystemColors.InactiveCaption;
				} else {
					packagingCombo.SelectedIndex = packagingCombo.Items.IndexOf(p);
					packagingCombo.BackColor = SystemColors.Window;
				}
			}
		}

		/// <summary>
		/// Also runs when SelectedIndex is set in code, which is why the mixed colour is assigned
		/// after the index in imagesListView_SelectedIndexChanged.
		/// </summary>
		private void firstLevelExtensionCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			firstLevelExtensionCombo.BackColor = SystemColors.Window;
		}

		private void packagingCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
			packagingCombo.BackColor = SystemColors.Window;
		}

		private void imageWidth_TextChanged(object sender, System.EventArgs e) {
			imageWidth.BackColor = SystemColors.Window;
		}

		private void imageHeight_TextChanged(object sender, System.EventArgs e) {
			imageHeight.BackColor = SystemColors.Window;
		}

		private void mapName_TextChanged(object sender, System.EventArgs e) {
			mapName.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// Blank text or no combo selection means "leave unchanged", so mixed fields keep each
		/// row's own value.
		/// </summary>
		private void applyChangesButton_Click(object sender, System.EventArgs e) {
			// With nothing selected the button does nothing.
			if (imagesListView.SelectedIndices.Count > 0) {
				foreach (ListViewItem item in imagesListView.SelectedItems) {
					// Enabled only while exactly one row is selected, so applying to several rows
					// never renames them.
					if (mapName.Enabled) {
						// An empty name is ignored so no map gets an empty folder name.
						if (mapName.Text != "") {
							item.SubItems[MAP_NAME_COLUMN].Text = mapName.Text;
						}
					}
					// Any typed text is stored, for example "abc"; processButton_Click rejects it
					// later with an error message.
					if (imageWidth.Text != "") {
						item.SubItems[IMAGE_WIDTH_COLUMN].Text = imageWidth.Text;
					}
					if (imageHeight.Text != "") {
						item.SubItems[IMAGE_HEIGHT_COLUMN].Text = imageHeight.Text;
					}
					// An index other than -1 means SelectedItem is set, so ToString has an object
					// to work on.
					if (firstLevelExtensionCombo.SelectedIndex != -1) {
						item.SubItems[FIRST_LEVEL_COLUMN].Text = firstLevelExtensionCombo.SelectedItem.ToString();
					}
					if (otherLevelsCombo.SelectedIndex != -1) {
						item.SubItems[OTHER_LEVEL_COLUMN].Text = otherLevelsCombo.SelectedItem.ToString();
					}
					if (packagingCombo.SelectedIndex != -1) {
						item.SubItems[PACKAGING_COLUMN].Text = packagingCombo.SelectedItem.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Processes every row, not just the selected ones, one image at a time through five steps
		/// that depend on each other's folders.
		/// </summary>
		private void processButton_Click(object sender, System.EventArgs e) {
			// Each stage reads the tile size as a number, so a row whose size isn't one stops the
			// run before any image is processed.
			foreach (ListViewItem item in imagesListView.Items) {
				int size;
				// Both parses write to the same variable and only success matters: "256" passes,
				// while "256px" or an empty cell stops the run.
				if (!Int32.TryParse(item.SubItems[IMAGE_WIDTH_COLUMN].Text, out size) || !Int32.TryParse(item.SubItems[IMAGE_HEIGHT_COLUMN].Text, out size)) {
					// This return happens before the progress dialog exists, so there is nothing
					// to close.
					MessageBox.Show("The sub-image size of " + item.Text + " is not a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Created with the number of rows; SetAction is called on it once per step for each
			// row.
			ImportMapProgressDlg progressDlg = new ImportMapProgressDlg(imagesListView.Items.Count, this);

			// Drops one trailing backslash because a separator is added again when building each
			// output path.
			if (destinationFolder.Text.EndsWith("\\")) {
				// Only one backslash is removed: "C:\out\" becomes "C:\out".
				destinationFolder.Text = destinationFolder.Text.Substring(0, destinationFolder.Text.Length - 1);
			}

			// Rows are handled one at a time; all steps of one row finish before the next row
			// starts.
			foreach (ListViewItem item in imagesListView.Items) {
				// chopper
				progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.Chopper, item.SubItems[MAP_NAME_COLUMN].Text);
				// Debug.WriteLine only produces output in builds with DEBUG defined and has no
				// effect on the steps.
				System.Diagnostics.Debug.WriteLine("Calling process_chopper " + item.SubItems[MAP_FILENAME_COLUMN].Text);
				// Cuts the image into tiles under temporaryDir + name + "_orig\1". temporaryDir is
				// joined to names directly, so it has to end with a separator.
				map.process_chopper_fce(item.SubItems[MAP_FILENAME_COLUMN].Text, map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig\\1", Int32.Parse(item.SubItems[IMAGE_WIDTH_COLUMN].Text), Int32.Parse(item.SubItems[IMAGE_HEIGHT_COLUMN].Text));
				// Cancel is only checked between steps, so the running step always finishes.
				// Cancelling closes the progress window and skips the remaining images but leaves
				// this dialog open.
				if (progressDlg.Canceled) { progressDlg.Close(); return; }
				// mipmap
				progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.MipMap, item.SubItems[MAP_NAME_COLUMN].Text);
				// The path here is the parent of the "\1" folder the chopper just wrote to.
				System.Diagnostics.Debug.WriteLine("Calling process_mipmap " + (map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig"));
				// Works on the "_orig" folder that the chopper filled.
				map.process_mipmap_fce(map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig", Int32.Parse(item.SubItems[IMAGE_WIDTH_COLUMN].Text), Int32.Parse(item.SubItems[IMAGE_HEIGHT_COLUMN].Text));
				// On cancel the cleaning step is not called for the current row; closing the
				// progress window is the only action taken.
				if (progressDlg.Canceled) { progressDlg.Close(); return; }
				// compression
				progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.Compression, item.SubItems[MAP_NAME_COLUMN].Text);
				// Both the "_orig" folder and the plain map-name folder sit directly under
				// temporaryDir, so two rows with the same map name would use the same folders.
				System.Diagnostics.Debug.WriteLine("Calling process_compression( " + (map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig"));
				// Reads tiles from "_orig" and writes them to temporaryDir + name, using the
				// first-level and other-levels formats.
				map.process_compression_fce(map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig", map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text, item.SubItems[FIRST_LEVEL_COLUMN].Text, item.SubItems[OTHER_LEVEL_COLUMN].Text);
				// Each check follows a step that has already returned, so a cancel takes effect
				// only once that step has run to its end.
				if (progressDlg.Canceled) { progressDlg.Close(); return; }
				// packaging
				progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.Packaging, item.SubItems[MAP_NAME_COLUMN].Text);
				// The list view stores packaging as display text, so it is turned back into an
				// index by matching packagingCombo items: the first gives 0, the second 1,
				// anything else 2. Reordering the combo items changes this mapping.
				map.process_packaging_fce(
					map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text, 
					destinationFolder.Text + "\\" + item.SubItems[MAP_NAME_COLUMN].Text, 
					Int32.Parse(item.SubItems[IMAGE_WIDTH_COLUMN].Text), 
					Int32.Parse(item.SubItems[IMAGE_HEIGHT_COLUMN].Text), 
					item.SubItems[FIRST_LEVEL_COLUMN].Text, 
					item.SubItems[OTHER_LEVEL_COLUMN].Text, 
					(item.SubItems[PACKAGING_COLUMN].Text == packagingCombo.Items[0].ToString() ? 0 : 
					item.SubItems[PACKAGING_COLUMN].Text == packagingCombo.Items[1].ToString() ? 1 : 2)
				);
				// After packaging, this row's output is under destinationFolder plus a backslash
				// and the map name.
				if (progressDlg.Canceled) { progressDlg.Close(); return; }
				// cleaning
				progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.Cleaning, item.SubItems[MAP_NAME_COLUMN].Text);
				// The last argument is temporaryDir without its final separator, for example
				// "C:\tmp\" gives "C:\tmp".
				map.process_cleaning_fce(map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text + "_orig", map.temporaryDir + item.SubItems[MAP_NAME_COLUMN].Text, map.temporaryDir.Substring(0, map.temporaryDir.Length - 1));
				// Last check for this row; the next row starts again with the chopper.
				if (progressDlg.Canceled) { progressDlg.Close(); return; }
			}

			// Reached only when no step was cancelled; this dialog closes after the last image.
			progressDlg.SetAction(ImportMapProgressDlg.ImportMapActions.Chopper, "");
			// Closes this dialog once every row is done; no DialogResult is assigned in this
			// method.
			Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// True when called through Dispose(); only then is the components container released.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// Always reached, so the base form releases its own resources whether or not disposing
			// is true.
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support. Do not change
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.imagesListView = new System.Windows.Forms.ListView();
			this.mapNameColumn = new System.Windows.Forms.ColumnHeader();
			this.filenameColumn = new System.Windows.Forms.ColumnHeader();
			this.widthColumn = new System.Windows.Forms.ColumnHeader();
			this.heightColumn = new System.Windows.Forms.ColumnHeader();
			this.firstLevelColumn = new System.Windows.Forms.ColumnHeader();
			this.otherLevelsColumn = new System.Windows.Forms.ColumnHeader();
			this.packagingColumn = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.destinationFolder = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.folderSelectionButton = new System.Windows.Forms.Button();
			this.packagingCombo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.firstLevelExtensionCombo = new System.Windows.Forms.ComboBox();
			this.otherLevelsCombo = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.addImagesButton = new System.Windows.Forms.Button();
			this.applyChangesButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.imageHeight = new System.Windows.Forms.TextBox();
			this.imageWidth = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.processButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.folderSelectionDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.addImagesDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.mapName = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// imagesListView
			// 
			this.imagesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.imagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mapNameColumn,
            this.filenameColumn,
            this.widthColumn,
            this.heightColumn,
            this.firstLevelColumn,
            this.otherLevelsColumn,
            this.packagingColumn});
			this.imagesListView.FullRowSelect = true;
			this.imagesListView.GridLines = true;
			this.imagesListView.HideSelection = false;
			this.imagesListView.Location = new System.Drawing.Point(12, 64);
			this.imagesListView.Name = "imagesListView";
			this.imagesListView.Size = new System.Drawing.Size(450, 155);
			this.imagesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.imagesListView.TabIndex = 0;
			this.imagesListView.UseCompatibleStateImageBehavior = false;
			this.imagesListView.View = System.Windows.Forms.View.Details;
			this.imagesListView.SelectedIndexChanged += new System.EventHandler(this.imagesListView_SelectedIndexChanged);
			// 
			// mapNameColumn
			// 
			this.mapNameColumn.Text = "Map name";
			this.mapNameColumn.Width = 62;
			// 
			// filenameColumn
			// 
			this.filenameColumn.Text = "Filename";
			this.filenameColumn.Width = 150;
			// 
			// widthColumn
			// 
			this.widthColumn.Text = "Width";
			this.widthColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.widthColumn.Width = 50;
			// 
			// heightColumn
			// 
			this.heightColumn.Text = "Height";
			this.heightColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.heightColumn.Width = 50;
			// 
			// firstLevelColumn
			// 
			this.firstLevelColumn.Text = "First level";
			this.firstLevelColumn.Width = 50;
			// 
			// otherLevelsColumn
			// 
			this.otherLevelsColumn.Text = "Other levels";
			this.otherLevelsColumn.Width = 50;
			// 
			// packagingColumn
			// 
			this.packagingColumn.Text = "Packaging";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(178, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Source raster images for processing:";
			// 
			// destinationFolder
			// 
			this.destinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.destinationFolder.Location = new System.Drawing.Point(12, 25);
			this.destinationFolder.Name = "destinationFolder";
			this.destinationFolder.Size = new System.Drawing.Size(401, 20);
			this.destinationFolder.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(174, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Destination folder for created maps:";
			// 
			// folderSelectionButton
			// 
			this.folderSelectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.folderSelectionButton.Location = new System.Drawing.Point(419, 23);
			this.folderSelectionButton.Name = "folderSelectionButton";
			this.folderSelectionButton.Size = new System.Drawing.Size(43, 23);
			this.folderSelectionButton.TabIndex = 4;
			this.folderSelectionButton.Text = "...";
			this.folderSelectionButton.UseVisualStyleBackColor = true;
			this.folderSelectionButton.Click += new System.EventHandler(this.folderSelectionButton_Click);
			// 
			// packagingCombo
			// 
			this.packagingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.packagingCombo.FormattingEnabled = true;
			this.packagingCombo.Items.AddRange(new object[] {
            "Let in many image files (typically too much files)",
            "ZIP every row (not so many files - good for PDA)",
            "ZIP to one big file (slow on PDA)"});
			this.packagingCombo.Location = new System.Drawing.Point(6, 19);
			this.packagingCombo.Name = "packagingCombo";
			this.packagingCombo.Size = new System.Drawing.Size(140, 21);
			this.packagingCombo.TabIndex = 9;
			this.packagingCombo.SelectedIndexChanged += new System.EventHandler(this.packagingCombo_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "First level:";
			// 
			// firstLevelExtensionCombo
			// 
			this.firstLevelExtensionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.firstLevelExtensionCombo.FormattingEnabled = true;
			this.firstLevelExtensionCombo.Items.AddRange(new object[] {
            ".png",
            ".jpg"});
			this.firstLevelExtensionCombo.Location = new System.Drawing.Point(6, 32);
			this.firstLevelExtensionCombo.Name = "firstLevelExtensionCombo";
			this.firstLevelExtensionCombo.Size = new System.Drawing.Size(60, 21);
			this.firstLevelExtensionCombo.TabIndex = 11;
			this.firstLevelExtensionCombo.SelectedIndexChanged += new System.EventHandler(this.firstLevelExtensionCombo_SelectedIndexChanged);
			// 
			// otherLevelsCombo
			// 
			this.otherLevelsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.otherLevelsCombo.FormattingEnabled = true;
			this.otherLevelsCombo.Items.AddRange(new object[] {
            ".png",
            ".jpg"});
			this.otherLevelsCombo.Location = new System.Drawing.Point(72, 32);
			this.otherLevelsCombo.Name = "otherLevelsCombo";
			this.otherLevelsCombo.Size = new System.Drawing.Size(60, 21);
			this.otherLevelsCombo.TabIndex = 13;
			this.otherLevelsCombo.SelectedIndexChanged += new System.EventHandler(this.otherLevelsCombo_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(69, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Other levels:";
			// 
			// addImagesButton
			// 
			this.addImagesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.addImagesButton.Location = new System.Drawing.Point(316, 280);
			this.addImagesButton.Name = "addImagesButton";
			this.addImagesButton.Size = new System.Drawing.Size(146, 23);
			this.addImagesButton.TabIndex = 14;
			this.addImagesButton.Text = "Add raster images";
			this.addImagesButton.UseVisualStyleBackColor = true;
			this.addImagesButton.Click += new System.EventHandler(this.addImagesButton_Click);
			// 
			// applyChangesButton
			// 
			this.applyChangesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.applyChangesButton.Location = new System.Drawing.Point(316, 309);
			this.applyChangesButton.Name = "applyChangesButton";
			this.applyChangesButton.Size = new System.Drawing.Size(146, 23);
			this.applyChangesButton.TabIndex = 15;
			this.applyChangesButton.Text = "Apply on selected";
			this.applyChangesButton.UseVisualStyleBackColor = true;
			this.applyChangesButton.Click += new System.EventHandler(this.applyChangesButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.imageHeight);
			this.groupBox1.Controls.Add(this.imageWidth);
			this.groupBox1.Location = new System.Drawing.Point(12, 275);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(152, 50);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sub-image size (pixels):";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(66, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 13);
			this.label7.TabIndex = 20;
			this.label7.Text = "x";
			// 
			// imageHeight
			// 
			this.imageHeight.Location = new System.Drawing.Point(84, 19);
			this.imageHeight.Name = "imageHeight";
			this.imageHeight.Size = new System.Drawing.Size(54, 20);
			this.imageHeight.TabIndex = 19;
			this.imageHeight.Text = "256";
			this.imageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.imageHeight.TextChanged += new System.EventHandler(this.imageHeight_TextChanged);
			// 
			// imageWidth
			// 
			this.imageWidth.Location = new System.Drawing.Point(6, 19);
			this.imageWidth.Name = "imageWidth";
			this.imageWidth.Size = new System.Drawing.Size(54, 20);
			this.imageWidth.TabIndex = 18;
			this.imageWidth.Text = "256";
			this.imageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.imageWidth.TextChanged += new System.EventHandler(this.imageWidth_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.Add(this.firstLevelExtensionCombo);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.otherLevelsCombo);
			this.groupBox2.Location = new System.Drawing.Point(170, 275);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(140, 62);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Sub-image extensions:";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox3.Controls.Add(this.packagingCombo);
			this.groupBox3.Location = new System.Drawing.Point(12, 331);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(152, 50);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Packaging:";
			// 
			// processButton
			// 
			this.processButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.processButton.Location = new System.Drawing.Point(170, 348);
			this.processButton.Name = "processButton";
			this.processButton.Size = new System.Drawing.Size(140, 23);
			this.processButton.TabIndex = 20;
			this.processButton.Text = "&Process images";
			this.processButton.UseVisualStyleBackColor = true;
			this.processButton.Click += new System.EventHandler(this.processButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(316, 348);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(146, 23);
			this.cancelButton.TabIndex = 21;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// folderSelectionDialog
			// 
			this.folderSelectionDialog.Description = "Select folder for created maps...";
			// 
			// addImagesDialog
			// 
			this.addImagesDialog.FileName = "Select raster map files...";
			this.addImagesDialog.Filter = "Jpeg files|*.jpg|Png files|*.png|Bmp files|*.bmp|All files|*.*";
			this.addImagesDialog.Multiselect = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.mapName);
			this.groupBox4.Location = new System.Drawing.Point(12, 225);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(450, 46);
			this.groupBox4.TabIndex = 22;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Result name of the selected map:";
			// 
			// mapName
			// 
			this.mapName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mapName.BackColor = System.Drawing.SystemColors.Window;
			this.mapName.Location = new System.Drawing.Point(6, 19);
			this.mapName.Name = "mapName";
			this.mapName.Size = new System.Drawing.Size(438, 20);
			this.mapName.TabIndex = 0;
			this.mapName.TextChanged += new System.EventHandler(this.mapName_TextChanged);
			// 
			// ImportMapDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(474, 388);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.processButton);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.applyChangesButton);
			this.Controls.Add(this.addImagesButton);
			this.Controls.Add(this.folderSelectionButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.destinationFolder);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imagesListView);
			this.Name = "ImportMapDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import maps from raster images...";
			this.Load += new System.EventHandler(this.ImportMapDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
