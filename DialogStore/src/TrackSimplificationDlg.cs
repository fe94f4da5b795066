/*
 * Reads the track list it is given and never changes it. The constructor sums host distances over
 * consecutive points for the summary line. Each Simplify rebuilds simplified from one keep flag
 * per point. Save reads simplified, so it stays disabled until the first Simplify. A later
 * Simplify with another tolerance replaces the list before the next Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tools;

namespace DialogStore
{
	/// <summary>
	/// Shows the track's point count and length, simplifies it to a tolerance in metres and saves
	/// the simplified track as GPX. Every distance comes from the host's distance function.
	/// </summary>
	public class TrackSimplificationDlg : Form
	{
		private List<TrackItem> track;
		private GetDistance distance_fun;
		private List<TrackItem> simplified;

		private System.Windows.Forms.Label trackLabel;
		private System.Windows.Forms.Label toleranceLabel;
		private System.Windows.Forms.TextBox toleranceBox;
		private System.Windows.Forms.Button simplifyButton;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.SaveFileDialog saveGPXFileDialog;

		public TrackSimplificationDlg(List<TrackItem> track,GetDistance distance_fun)
		{
			this.track = track;
			this.distance_fun = distance_fun;
			InitializeComponent();
			double length = 0;
			for (int i = 1; i < track.Count; i++)
			{
				// A track of n points has n - 1 legs, so an empty or one-point track shows 0.0 m.
				length += distance_fun(track[i - 1].coord, track[i].coord);
			}
			trackLabel.Text = "Track: " + track.Count + " points, " + length.ToString("0.0") + " m";
		}

		/// <summary>
		/// The distance of the point from the segment a-b, worked out from the three distances
		/// between them: past either end it is the distance to that end, else the triangle's
		/// height over a-b (Heron's formula).
		/// </summary>
		private double DistanceToSegment(GeoCoord point,GeoCoord a,GeoCoord b)
		{
			double to_a = distance_fun(a, point);
			double to_b = distance_fun(point, b);
			double ab = distance_fun(a, b);
			// ab == 0 keeps the division below from dividing by zero. The squared tests are the
			// law of cosines: to_b² ≥ to_a² + ab² means the angle at a is 90° or more, so a is the
			// nearest point. For example, to_a 3, ab 4 and to_b 6 give 36 ≥ 25, and the method
			// returns 3.
			if (ab == 0 || to_b * to_b >= to_a * to_a + ab * ab) return to_a;
			if (to_a * to_a >= to_b * to_b + ab * ab) return to_b;
			double s = (to_a + to_b + ab) / 2;
			// Twice the area divided by the base ab is the height. For example, to_a 3, to_b 4 and
			// ab 5 give s 6, area √36 = 6 and height 2.4. Max(0, …) stops rounding from passing a
			// tiny negative to Sqrt, which would give NaN.
			return 2 * Math.Sqrt(Math.Max(0, s * (s - to_a) * (s - to_b) * (s - ab))) / ab;
		}

		/// <summary>
		/// Douglas-Peucker: between two kept points the farthest point stays when it lies farther
		/// than the tolerance from the segment between them, and both halves are split again.
		/// </summary>
		private void simplifyButton_Click(object sender,EventArgs e)
		{
			double tolerance;
			if (Tools.numeral_fce(toleranceBox.Text, out tolerance) != 0)
			{
				MessageBox.Show("The tolerance must be a number of metres.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			bool[] keep = new bool[track.Count];
			// Ranges go on the stack as first then last, so each pass pops last first, and the
			// stack takes the place of recursion. A one-point track pushes (0, 0), which adds
			// nothing.
			Stack<int> ranges = new Stack<int>();
			if (track.Count > 0)
			{
				keep[0] = keep[track.Count - 1] = true;
				ranges.Push(0);
				ranges.Push(track.Count - 1);
			}
			while (ranges.Count > 0)
			{
				int last = ranges.Pop();
				int first = ranges.Pop();
				int farthest = -1;
				// The maximum starts at the tolerance, so a point is kept only when it lies
				// strictly farther than the tolerance.
				double farthest_distance = tolerance;
				for (int i = first + 1; i < last; i++)
				{
					double distance = DistanceToSegment(track[i].coord, track[first].coord, track[last].coord);
					if (distance > farthest_distance)
					{
						farthest = i;
						farthest_distance = distance;
					}
				}
				if (farthest == -1) continue;
				keep[farthest] = true;
				// The farthest point ends the left range and starts the right one, so it serves as
				// an end point in both halves.
				ranges.Push(first);
				ranges.Push(farthest);
				ranges.Push(farthest);
				ranges.Push(last);
			}
			simplified = new List<TrackItem>();
			for (int i = 0; i < track.Count; i++)
			{
				if (keep[i]) simplified.Add(track[i]);
			}
			resultLabel.Text = simplified.Count + " points remain";
			saveButton.Enabled = true;
		}

		private void saveButton_Click(object sender,EventArgs e)
		{
			if (saveGPXFileDialog.ShowDialog(this) != DialogResult.OK) return;
			IExportGPX export = new ExportGPX();
			export.insert_waypoint_count(simplified.Count, 2);
			foreach (TrackItem item in simplified)
			{
				export.insert_waypoint(item.coord.lat, item.coord.lon, item.height, item.date, 0, 0, 0, 0, 0, 0, 0);
			}
			if (export.WriteGPX(saveGPXFileDialog.FileName) != 0)
			{
				MessageBox.Show("The file could not be written.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeComponent()
		{
			this.trackLabel = new System.Windows.Forms.Label();
			this.toleranceLabel = new System.Windows.Forms.Label();
			this.toleranceBox = new System.Windows.Forms.TextBox();
			this.simplifyButton = new System.Windows.Forms.Button();
			this.resultLabel = new System.Windows.Forms.Label();
			this.saveButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.saveGPXFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			this.trackLabel.AutoSize = true;
			this.trackLabel.Location = new System.Drawing.Point(12, 12);
			this.trackLabel.Name = "trackLabel";
			this.toleranceLabel.AutoSize = true;
			this.toleranceLabel.Location = new System.Drawing.Point(12, 42);
			this.toleranceLabel.Name = "toleranceLabel";
			this.toleranceLabel.Text = "Tolerance (m):";
			this.toleranceBox.Location = new System.Drawing.Point(100, 39);
			this.toleranceBox.Name = "toleranceBox";
			this.toleranceBox.Size = new System.Drawing.Size(80, 20);
			this.toleranceBox.TabIndex = 0;
			this.toleranceBox.Text = "10";
			this.simplifyButton.Location = new System.Drawing.Point(190, 37);
			this.simplifyButton.Name = "simplifyButton";
			this.simplifyButton.Size = new System.Drawing.Size(90, 23);
			this.simplifyButton.TabIndex = 1;
			this.simplifyButton.Text = "&Simplify";
			this.simplifyButton.Click += new System.EventHandler(this.simplifyButton_Click);
			this.resultLabel.AutoSize = true;
			this.resultLabel.Location = new System.Drawing.Point(12, 72);
			this.resultLabel.Name = "resultLabel";
			this.saveButton.Enabled = false;
			this.saveButton.Location = new System.Drawing.Point(12, 97);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(110, 23);
			this.saveButton.TabIndex = 2;
			this.saveButton.Text = "Save as &GPX...";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(205, 97);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "Close";
			this.saveGPXFileDialog.DefaultExt = "gpx";
			this.saveGPXFileDialog.Filter = "GPX files|*.gpx|All files|*";
			this.AcceptButton = this.simplifyButton;
			this.CancelButton = this.closeButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 132);
			this.Controls.Add(this.trackLabel);
			this.Controls.Add(this.toleranceLabel);
			this.Controls.Add(this.toleranceBox);
			this.Controls.Add(this.simplifyButton);
			this.Controls.Add(this.resultLabel);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrackSimplificationDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Track simplification";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
