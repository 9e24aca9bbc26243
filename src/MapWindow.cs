/*
 * Draws lights as black outer and red inner circles fitted to the window, and on each pointer move
 * passes the ID of the light under the pointer to an owned info window. Painting and hit-testing
 * share one mapping: the outer-circle bounding box found in the constructor, scaled by the factor
 * from Scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LightMapperForms
{
	public class MapWindow : Form
	{
		private InfoWindow infoWindow;

		private List<Light> lights;

		// The area that all lights' outer circles take, in map units; it is scaled to fit the window.
		private float left;

		private float top;

		private float width = 1f;

		private float height = 1f;

		public MapWindow(List<Light> lights)
		{
			this.lights = lights;
			// With no lights the box stays at 0,0 and 1 by 1, so Scale never divides by zero.
			if (lights.Count > 0)
			{
				this.left = lights.Min(light => light.X - light.OuterRadius);
				this.top = lights.Min(light => light.Y - light.OuterRadius);
				this.width = lights.Max(light => light.X + light.OuterRadius) - this.left;
				this.height = lights.Max(light => light.Y + light.OuterRadius) - this.top;
			}
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.infoWindow = new InfoWindow();
			this.infoWindow.StartPosition = FormStartPosition.Manual;
			base.ClientSize = new Size(400, 400);
			base.Name = "MapWindow";
			base.ResizeRedraw = true;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Paint += new PaintEventHandler(this.MapWindow_Paint);
			base.MouseMove += new MouseEventHandler(this.MapWindow_MouseMove);
			base.Shown += new EventHandler(this.MapWindow_Shown);
		}

		private float Scale()
		{
			// Takes the smaller axis factor so the whole box fits and circles stay round; a 400 by
			// 400 client and a 30 by 20 box give 13.33.
			return Math.Min(base.ClientSize.Width / this.width, base.ClientSize.Height / this.height);
		}

		private void MapWindow_Shown(object sender, EventArgs e)
		{
			this.infoWindow.Location = new Point(base.Right, base.Top);
			this.infoWindow.Show(this);
		}

		private void MapWindow_Paint(object sender, PaintEventArgs e)
		{
			foreach (Light light in this.lights)
			{
				this.DrawCircle(e.Graphics, Pens.Black, light, light.OuterRadius);
				this.DrawCircle(e.Graphics, Pens.Red, light, light.InnerRadius);
			}
		}

		private void DrawCircle(Graphics graphics, Pen pen, Light light, float radius)
		{
			float scale = this.Scale();
			graphics.DrawEllipse(pen, (light.X - radius - this.left) * scale, (light.Y - radius - this.top) * scale, 2f * radius * scale, 2f * radius * scale);
		}

		private void MapWindow_MouseMove(object sender, MouseEventArgs e)
		{
			// The light under the pointer is the one whose centre is nearest, of those whose outer
			// circle holds the pointer.
			float scale = this.Scale();
			// Inverts the mapping in DrawCircle, turning pixels back into map units.
			float x = e.X / scale + this.left;
			float y = e.Y / scale + this.top;
			Light nearest = null;
			double nearestDistance = double.MaxValue;
			foreach (Light light in this.lights)
			{
				double distance = Math.Sqrt((x - light.X) * (x - light.X) + (y - light.Y) * (y - light.Y));
				// Strict less-than keeps the earlier light on an exact tie.
				if (distance <= light.OuterRadius && distance < nearestDistance)
				{
					nearest = light;
					nearestDistance = distance;
				}
			}
			this.infoWindow.SetID(nearest == null ? 0 : nearest.ID, nearest == null);
		}
	}
}
