/*
 * Drives a shown MainForm. The constructor shows it and pumps messages so the controls have
 * handles and the pictures hold their first drawing. Dispose closes the form, which also stops a
 * running Emulate thread. Tests set controls or call public methods, then read the picture
 * bitmaps, the DrawMenu fields and the language texts. Tests that rewrite or move language.ini
 * beside the program restore it in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TTmenu_OS_Skin_Editor {
	public class MainFormTests : IDisposable {
		MainForm form = new MainForm();
		String dir = Skin.make();
		String ini = Path.Combine(Application.StartupPath, "language.ini");

		public MainFormTests() {
			form.Show();
			Application.DoEvents();
		}

		public void Dispose() {
			form.Close();
			form.Dispose();
		}

		Bitmap lower() {
			return (Bitmap) form.pictureLower.Image;
		}

		[Fact]
		public void startShowsBothScreensOfTheCurrentSkin() {
			Bitmap upper = (Bitmap) form.pictureUpper.Image;
			Assert.Equal(Skin.grey, upper.GetPixel(250, 5));
			// With no skin chosen, the default colour 000080 at alpha 80 hex (128) over grey
			// blends to 128·127/255 ≈ 64 for red and green, and 128·128/255 + 128·127/255 = 128
			// for blue.
			Assert.Equal(Color.FromArgb(64, 64, 128), upper.GetPixel(200, 30));
			Assert.Equal(Skin.grey, lower().GetPixel(150, 10));
			Assert.NotEqual(Skin.grey, lower().GetPixel(150, 70));
		}

		[Fact]
		public void controlsReachDrawMenuAndRedrawTheScreens() {
			form.setFolder(dir);
			form.setBackground("Upper", Path.Combine(dir, "upper.png"));
			Assert.Equal(Path.Combine(dir, "upper.png"), form.labelUpper.Text);
			Assert.Equal(Skin.upperBackground, ((Bitmap) form.pictureUpper.Image).GetPixel(250, 5));
			Assert.Equal(Skin.colour("tableBtnOn"), lower().GetPixel(62, 1));

			// Setting SelectedIndex fires stateChanged, which copies the page into menuMode and
			// redraws the bitmap at once.
			form.comboMode.SelectedIndex = 1;
			Assert.Equal(1, form.classDraw.menuMode);
			Assert.Equal(Skin.colour("BtnOn"), lower().GetPixel(205, 67));
			form.checkShowComboBox.Checked = true;
			Assert.Equal(1, form.classDraw.show_comboBox);
			Assert.NotEqual(Skin.colour("BtnOn"), lower().GetPixel(205, 67));
		}

		[Fact]
		public void emulateShowsChangesByItselfUntilTurnedOff() {
			Color highlight = lower().GetPixel(150, 70);
			form.checkEmulate.Checked = true;
			Thread loop = form.emulateThread;
			Assert.True(loop.IsAlive);
			// While the loop runs, redraw skips the bitmap, so the change reaches only the window.
			// The sleep gives the loop time to draw it, and CopyFromScreen reads what is actually
			// shown.
			form.numericRom.Value = 1;
			Thread.Sleep(300);
			Bitmap screen = new Bitmap(256, 192);
			using (Graphics g = Graphics.FromImage(screen))
				g.CopyFromScreen(form.pictureLower.PointToScreen(Point.Empty), Point.Empty, screen.Size);
			Assert.Equal(highlight, screen.GetPixel(150, 104));
			Assert.NotEqual(highlight, screen.GetPixel(150, 70));
			// The bitmap still holds the highlight on row 0.
			Assert.Equal(highlight, lower().GetPixel(150, 70));

			form.checkEmulate.Checked = false;
			// Unchecking joins the thread before returning, and the redraw that follows moves the
			// bitmap's highlight to row 1.
			Assert.False(loop.IsAlive);
			Assert.Equal(highlight, lower().GetPixel(150, 104));

			form.checkEmulate.Checked = true;
			loop = form.emulateThread;
			// Closing while the loop runs must end it through OnFormClosing.
			form.Close();
			Assert.False(loop.IsAlive);
		}

		[Fact]
		public void languageIniReplacesTheTextsItNames() {
			String kept = File.ReadAllText(ini);
			try {
				// FILE_NAMES, the empty key before =ON and BOGUS must change no text, and FILE_CNT
				// is expected to yield Fichier. Texts the file doesn't name, like FILE_SIZE, keep
				// their English value.
				File.WriteAllText(ini, "FILE_NAME=Nom\nFILE_NAMES=Wrong\nFILE_CNT=Fichier[%d/%d]\n=ON=Wrong\nBOGUS=Wrong\nOFF=Non");
				Bitmap before = (Bitmap) lower().Clone();
				form.comboLanguage.SelectedIndex = 2;
				language l = form.classDraw.classLanguage;
				Assert.Equal("Nom", l._FILE_NAME);
				Assert.Equal("Fichier", l._FILE_CNT);
				Assert.Equal("On", l._ON);
				Assert.Equal("Non", l._OFF);
				Assert.Equal("Size", l._FILE_SIZE);
				Assert.False(Skin.same(before, lower(), new Rectangle(0, 0, 256, 40)));
			} finally {
				File.WriteAllText(ini, kept);
			}
		}

		[Fact]
		public void missingLanguageIniKeepsTheTextsAndSaysSo() {
			form.comboLanguage.SelectedIndex = 1;
			File.Move(ini, ini + ".kept");
			try {
				// Choosing language.ini with the file gone must show one message and keep the
				// Japanese texts set by index 1.
				Assert.Equal(1, Skin.closeMessages(() => form.comboLanguage.SelectedIndex = 2));
				Assert.Equal("ファイル名", form.classDraw.classLanguage._FILE_NAME);
			} finally {
				File.Move(ini + ".kept", ini);
			}
		}

		[Fact]
		public void eachLayoutSetsItsOwnPositions() {
			int[] option = { -8, 14, 18, 18, 10 };
			// Counting down from 4 moves away from the starting layout 1, so each assignment is a
			// real change that fires SelectedIndexChanged. The loop ends on custom.
			for (int i = 4; i >= 0; i--) {
				form.comboLayout.SelectedIndex = i;
				Assert.Equal(option[i], form.classDraw.classLanguage._OPTION_POS[0]);
			}
			Assert.Equal(-29, form.classDraw.classLanguage._SYS_OPTION_POS[0]);
			Bitmap custom = (Bitmap) lower().Clone();
			form.comboLayout.SelectedIndex = 4;
			Assert.Equal(0, form.classDraw.classLanguage._FILE_CNT_POS[1]);
			// The Japanese positions must change the top strip of the lower screen compared with
			// custom.
			Assert.False(Skin.same(custom, lower(), new Rectangle(0, 0, 256, 40)));
		}
	}
}
