/*
 * Shows map entries read from maps.txt next to the executable. Choosing one by double-click or
 * Enter hides this form, loads that map's lights from lights.txt on a background worker, and then
 * opens a MapWindow titled with the map name. Closing that window shows the list again, and Escape
 * closes the list. The fields selected and selectedNameString carry the choice from the UI handler
 * to the worker and to its completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LightMapperForms
{
	public partial class Form1 : Form
	{
		private BackgroundWorker backgroundWorker1;

		private ListBox mapList;

		private Container components;

		private int selected;

		private string selectedNameString;

		public Form1()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form1));
			this.backgroundWorker1 = new BackgroundWorker();
			this.mapList = new ListBox();
			base.SuspendLayout();
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.mapList.FormattingEnabled = true;
			this.mapList.Location = new Point(0, 0);
			this.mapList.Name = "mapList";
			this.mapList.Size = new Size(197, 277);
			this.mapList.TabIndex = 1;
			this.mapList.DoubleClick += new EventHandler(this.mapList_DoubleClick);
			this.mapList.KeyDown += new KeyEventHandler(this.mapList_KeyDown);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(197, 277);
			base.Controls.Add(this.mapList);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "Form1";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Select Map...";
			base.Load += new EventHandler(this.Form1_Load);
			base.ResumeLayout(false);
		}

		private void mapList_DoubleClick(object sender, EventArgs e)
		{
			if (this.mapList.SelectedIndex != -1)
			{
				string item = this.mapList.SelectedItem.ToString();
				if (item != "")
				{
					string idString = "";
					this.selectedNameString = "";
					int index = 0;
					// Text before the first tab is the numeric ID and the rest is the name, so
					// "12\tForest" gives selected 12 and the title "Forest".
					while (item[index] != '\t')
					{
						idString += item[index];
						index++;
					}
					for (index++; index < item.Length; index++)
					{
						this.selectedNameString += item[index];
					}
					this.selected = int.Parse(idString);
					// The form stays hidden until mapWindow_FormClosed shows it again.
					base.Hide();
					this.backgroundWorker1.RunWorkerAsync();
				}
			}
		}

		private void mapList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter goes through the double-click path, so it applies the same selection and
				// empty-item checks.
				this.mapList_DoubleClick(sender, e);
				return;
			}
			if (e.KeyCode == Keys.Escape)
			{
				base.Close();
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			this.mapList.Items.AddRange(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "maps.txt")));
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Each line of lights.txt reads "ID MapID X Y Z InnerRadius OuterRadius", tab-separated.
			List<Light> lights = new List<Light>();
			foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lights.txt")))
			{
				// Every field is parsed as a float with the invariant culture, so "." is the
				// decimal point whatever the system locale is.
				float[] values = Array.ConvertAll(line.Split('\t'), value => float.Parse(value, CultureInfo.InvariantCulture));
				if (values[1] == this.selected)
				{
					lights.Add(new Light { ID = (int)values[0], X = values[2], Y = values[3], InnerRadius = values[5], OuterRadius = values[6] });
				}
			}
			e.Result = lights;
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// RunWorkerCompleted is raised on the UI thread, so the window can be created here,
			// and e.Result is the list that DoWork built.
			MapWindow mapWindow = new MapWindow((List<Light>)e.Result);
			mapWindow.Text = this.selectedNameString;
			mapWindow.FormClosed += new FormClosedEventHandler(this.mapWindow_FormClosed);
			mapWindow.Show();
		}

		private void mapWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			base.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
