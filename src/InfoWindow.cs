/*
 * Fixed tool window whose "Current Light" group pairs caption labels with value labels that start
 * as "-". Within this class, only the ID value is changed, through SetID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LightMapperForms
{
	public class InfoWindow : Form
	{
		private Label label4;
		private Label info_ID;
		private Label label2;
		private Label label1;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label info_Z;
		private Label info_Y;
		private Label info_X;
		private Label info_MapID;
		private Label info_OuterRadius;
		private Label info_innerRadius;

		private GroupBox groupBox1;

		private Container components;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception is
		/// rethrown.
		/// </summary>
		public InfoWindow()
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
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.info_ID = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.info_MapID = new Label();
			this.info_X = new Label();
			this.info_Y = new Label();
			this.info_Z = new Label();
			this.info_innerRadius = new Label();
			this.info_OuterRadius = new Label();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.info_OuterRadius);
			this.groupBox1.Controls.Add(this.info_innerRadius);
			this.groupBox1.Controls.Add(this.info_Z);
			this.groupBox1.Controls.Add(this.info_Y);
			this.groupBox1.Controls.Add(this.info_X);
			this.groupBox1.Controls.Add(this.info_MapID);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.info_ID);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(150, 122);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Light";
			this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(0x39, 0x10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x15, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "ID:";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(0x24, 0x1d);
			this.label2.Name = "label2";
			this.label2.Size = new Size(0x2a, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "MapID:";
			this.info_ID.AutoSize = true;
			this.info_ID.Location = new Point(0x54, 0x10);
			this.info_ID.Name = "info_ID";
			this.info_ID.Size = new Size(10, 13);
			this.info_ID.TabIndex = 2;
			this.info_ID.Text = "-";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(0x3d, 0x2a);
			this.label4.Name = "label4";
			this.label4.Size = new Size(0x11, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "X:";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(0x3d, 0x37);
			this.label5.Name = "label5";
			this.label5.Size = new Size(0x11, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Y:";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(0x3d, 0x44);
			this.label6.Name = "label6";
			this.label6.Size = new Size(0x11, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Z:";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(8, 0x51);
			this.label7.Name = "label7";
			this.label7.Size = new Size(70, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Inner Radius:";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(6, 0x5e);
			this.label8.Name = "label8";
			this.label8.Size = new Size(0x48, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Outer Radius:";
			this.info_MapID.AutoSize = true;
			this.info_MapID.Location = new Point(0x54, 0x1d);
			this.info_MapID.Name = "info_MapID";
			this.info_MapID.Size = new Size(10, 13);
			this.info_MapID.TabIndex = 8;
			this.info_MapID.Text = "-";
			this.info_X.AutoSize = true;
			this.info_X.Location = new Point(0x54, 0x2a);
			this.info_X.Name = "info_X";
			this.info_X.Size = new Size(10, 13);
			this.info_X.TabIndex = 9;
			this.info_X.Text = "-";
			this.info_Y.AutoSize = true;
			this.info_Y.Location = new Point(0x54, 0x37);
			this.info_Y.Name = "info_Y";
			this.info_Y.Size = new Size(10, 13);
			this.info_Y.TabIndex = 10;
			this.info_Y.Text = "-";
			this.info_Z.AutoSize = true;
			this.info_Z.Location = new Point(0x54, 0x44);
			this.info_Z.Name = "info_Z";
			this.info_Z.Size = new Size(10, 13);
			this.info_Z.TabIndex = 11;
			this.info_Z.Text = "-";
			this.info_innerRadius.AutoSize = true;
			this.info_innerRadius.Location = new Point(0x54, 0x51);
			this.info_innerRadius.Name = "info_innerRadius";
			this.info_innerRadius.Size = new Size(10, 13);
			this.info_innerRadius.TabIndex = 12;
			this.info_innerRadius.Text = "-";
			this.info_OuterRadius.AutoSize = true;
			this.info_OuterRadius.Location = new Point(0x54, 0x5e);
			this.info_OuterRadius.Name = "info_OuterRadius";
			this.info_OuterRadius.Size = new Size(10, 13);
			this.info_OuterRadius.TabIndex = 13;
			this.info_OuterRadius.Text = "-";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(0x11c, 0x108);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "InfoWindow";
			base.ShowIcon = false;
			this.Text = "Info";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A true reset puts back the "-" placeholder and ignores id; otherwise id is shown as
		/// text, so SetID(7, false) shows "7".
		/// </summary>
		public void SetID(int id, bool reset)
		{
			if (!reset)
			{
				this.info_ID.Text = id.ToString();
				return;
			}
			this.info_ID.Text = "-";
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
