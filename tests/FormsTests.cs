/*
 * These tests drive the list form and the map window through handlers raised by reflection, then
 * read the info window's ID text. Choose is the path to a map: it selects a list entry, raises the
 * given input handler, and waits until a MapWindow is open and owns its info window. That wait is
 * needed because the info window is shown only from the map's Shown handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LightMapperForms.Tests
{
	// Goes through the forms as the program wires them: the list's and the map window's own
	// handlers are raised as a user's key, double-click or pointer would raise them.
	public class FormsTests
	{
		private static void Raise(Control control, string method, EventArgs e)
		{
			// Looks up the protected On... method by name on the runtime type and calls it, which
			// raises the event to the control's own handlers.
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		private static void WaitFor(Func<bool> condition)
		{
			// Pumps messages for up to 500 rounds of 10 ms, about five seconds, then fails if the
			// condition still does not hold.
			for (int i = 0; i < 500 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(condition());
		}

		private static Form1 ShowList()
		{
			Form1 list = new Form1();
			list.Show();
			return list;
		}

		private static MapWindow Choose(Form1 list, int index, string method, EventArgs e)
		{
			ListBox mapList = (ListBox)list.Controls["mapList"];
			mapList.SelectedIndex = index;
			Raise(mapList, method, e);
			MapWindow map = null;
			WaitFor(() => (map = Application.OpenForms.OfType<MapWindow>().FirstOrDefault()) != null && map.OwnedForms.Length > 0);
			return map;
		}

		// Moves the pointer to a point of the Forest map, whose lights' outer circles span
		// x -10..20 and y -10..10, and gives what Info shows in "ID:".
		private static string IDAt(MapWindow map, float x, float y)
		{
			// Repeats MapWindow's Scale for a 30 by 20 box, so map point (0,0) at a 400 by 400
			// client lands at pixel (133,133) after truncation.
			float scale = Math.Min(map.ClientSize.Width / 30f, map.ClientSize.Height / 20f);
			Raise(map, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)((x + 10f) * scale), (int)((y + 10f) * scale), 0));
			return map.OwnedForms[0].Controls.Find("info_ID", true)[0].Text;
		}

		[Fact]
		public void Start_ListsTheMapsOfMapsTxt()
		{
			using (Form1 list = ShowList())
			{
				string[] maps = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "maps.txt"));
				Assert.Equal(maps, ((ListBox)list.Controls["mapList"]).Items.Cast<string>());
			}
		}

		[Fact]
		public void EnterOnAMap_HidesTheListAndShowsItsLightUnderThePointer()
		{
			using (Form1 list = ShowList())
			{
				Raise(list.Controls["mapList"], "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.True(list.Visible);
				MapWindow map = Choose(list, 0, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.False(list.Visible);
				Assert.Equal("Forest", map.Text);
				Assert.Equal("101", IDAt(map, 0f, 0f));
				Assert.Equal("102", IDAt(map, 10f, 0f));
				// A point outside every outer circle shows a dash.
				Assert.Equal("-", IDAt(map, -9f, 9f));
				map.Close();
			}
		}

		[Fact]
		public void OverlappingLights_TheNearestCentreWins()
		{
			using (Form1 list = ShowList())
			{
				MapWindow map = Choose(list, 0, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.Equal("101", IDAt(map, 4f, 0f));
				Assert.Equal("102", IDAt(map, 6f, 0f));
				map.Close();
			}
		}

		[Fact]
		public void ClosingTheMapWindow_ShowsTheListAgain_AndEscapeEndsIt()
		{
			using (Form1 list = ShowList())
			{
				MapWindow map = Choose(list, 3, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal("Empty Hall", map.Text);
				map.Close();
				Assert.True(list.Visible);
				Raise(list.Controls["mapList"], "OnKeyDown", new KeyEventArgs(Keys.Escape));
				// Escape on the list is expected to dispose the form.
				Assert.True(list.IsDisposed);
			}
		}
	}
}
