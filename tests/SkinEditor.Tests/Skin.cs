using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TTmenu_OS_Skin_Editor {
	/// <summary>
	/// A small skin that the tests write themselves: each part a solid bitmap of its own colour,
	/// and two solid backgrounds.
	/// </summary>
	static class Skin {
		public static String[] parts = { "tableBtnOn", "tableBtnOff", "underLine", "BtnOn", "BtnOff", "arrowUp", "arrowDown", "scrollBarBg", "scrollBarOff", "scrollBarOn", "statusBar", "back", "save", "cancel", "chtOn", "chtOff", "comboBox", "folder", "icocheat", "icodmaread", "icodownplay", "icohavecheat", "icosoftreset", "nextbtn" };
		static Size[] sizes = { new Size(64, 20), new Size(64, 20), new Size(256, 2), new Size(100, 20), new Size(100, 20), new Size(12, 12), new Size(12, 12), new Size(12, 1), new Size(12, 16), new Size(12, 16), new Size(256, 16), new Size(40, 16), new Size(40, 16), new Size(40, 16), new Size(12, 12), new Size(12, 12), new Size(20, 19), new Size(14, 12), new Size(16, 16), new Size(16, 16), new Size(16, 16), new Size(16, 16), new Size(16, 16), new Size(16, 16) };
		public static Color upperBackground = Color.FromArgb(10, 20, 30);
		public static Color lowerBackground = Color.FromArgb(40, 50, 60);
		public static Color grey = Color.FromArgb(128, 128, 128);
		public static Color red = Color.FromArgb(255, 0, 0);

		public static Color colour(String part) {
			int i = Array.IndexOf(parts, part);
			return Color.FromArgb(20 + 9 * i, 230 - 8 * i, 60 + 7 * i);
		}

		static void write(String path, Size size, Color color) {
			using (Bitmap b = new Bitmap(size.Width, size.Height)) {
				using (Graphics g = Graphics.FromImage(b))
					g.Clear(color);
				b.Save(path);
			}
		}

		/// <summary>
		/// Writes a skin folder with every part but those left out, and returns its path.
		/// </summary>
		public static String make(params String[] leftOut) {
			String dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			for (int i = 0; i < parts.Length; i++)
				if (!leftOut.Contains(parts[i]))
					write(Path.Combine(dir, parts[i] + ".bmp"), sizes[i], colour(parts[i]));
			write(Path.Combine(dir, "upper.png"), new Size(256, 192), upperBackground);
			write(Path.Combine(dir, "lower.png"), new Size(256, 192), lowerBackground);
			return dir;
		}

		/// <summary>
		/// A DrawMenu with English texts, the given parts folder and the skin's two backgrounds,
		/// and the selection drawn in plain red.
		/// </summary>
		public static DrawMenu menu(String dir) {
			DrawMenu d = new DrawMenu();
			d.classLanguage.languageEng();
			d.setFilePath(dir);
			d.changeSkin("Upper", Path.Combine(dir, "upper.png"));
			d.changeSkin("Lower", Path.Combine(dir, "lower.png"));
			d.classInfo.SEL_RECT_RGB = "FF0000";
			d.classInfo.TITLE_BAR_ALPHA = "FF";
			return d;
		}

		/// <summary>
		/// Draws both screens once and returns them, upper first.
		/// </summary>
		public static Bitmap[] draw(DrawMenu d) {
			Bitmap upper = new Bitmap(256, 192);
			Bitmap lower = new Bitmap(256, 192);
			d.drawingPicture(Graphics.FromImage(upper), Graphics.FromImage(lower));
			return new Bitmap[] { upper, lower };
		}

		public static bool same(Bitmap a, Bitmap b, Rectangle r) {
			for (int x = r.Left; x < r.Right; x++)
				for (int y = r.Top; y < r.Bottom; y++)
					if (a.GetPixel(x, y) != b.GetPixel(x, y))
						return false;
			return true;
		}

		/// <summary>
		/// Runs the action and closes each modal window it opens; returns how many there were.
		/// </summary>
		public static int closeMessages(Action action) {
			HashSet<Form> seen = new HashSet<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) {
					seen.Add(f);
					f.Close();
				}
			};
			timer.Start();
			action();
			timer.Stop();
			return seen.Count;
		}
	}
}
