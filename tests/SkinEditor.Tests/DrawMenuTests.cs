/*
 * Checks DrawMenu's two screens pixel by pixel on skins that Skin.make writes. In those skins each
 * part is a solid block of its own colour, so a pixel's colour tells which part was drawn there.
 * Each test builds a DrawMenu through Skin.menu and sets the page and selection fields. It then
 * draws both screens with Skin.draw and checks single points, or compares whole regions with
 * Skin.same.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace TTmenu_OS_Skin_Editor {
	public class DrawMenuTests {
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own fresh temporary skin
		/// folder.
		/// </summary>
		String dir = Skin.make();

		[Fact]
		public void choosingTheSkinShowsItsBackgroundsAndParts() {
			DrawMenu d = Skin.menu(dir);
			Assert.Equal(Path.Combine(dir, "upper.png"), d.getSkinPath("Upper"));
			Assert.Equal(Path.Combine(dir, "lower.png"), d.getSkinPath("Lower"));
			Bitmap[] s = Skin.draw(d);
			Assert.Equal(Skin.upperBackground, s[0].GetPixel(250, 5));
			Assert.Equal(Skin.lowerBackground, s[1].GetPixel(120, 10));
			// tableBtnOn is index 0 of Skin.parts, so Skin.colour gives (20, 230, 60) here, and
			// this point lies in the first tab.
			Assert.Equal(Skin.colour("tableBtnOn"), s[1].GetPixel(62, 1));

			d.changeSkin("Upper", Path.Combine(dir, "missing.bmp"));
			d.changeSkin("Lower", Path.Combine(dir, "back.bmp"));
			// The backgrounds keep their own paths when the parts folder changes. The new folder
			// lacks every part, so the tab colour must go while the lower background, back.bmp
			// from the first folder, stays.
			d.setFilePath(Skin.make(Skin.parts));
			s = Skin.draw(d);
			// An upper background that can't be read must leave the screen grey.
			Assert.Equal(Skin.grey, s[0].GetPixel(250, 5));
			Assert.Equal(Skin.colour("back"), s[1].GetPixel(120, 10));
			Assert.NotEqual(Skin.colour("tableBtnOn"), s[1].GetPixel(62, 1));
		}

		[Fact]
		public void upperScreenShowsPanelsInSkinColoursAndTheSelectedRom() {
			DrawMenu d = Skin.menu(dir);
			d.classInfo.MSG_RECT_BG_RGB = "FF0000";
			d.classInfo.MSG_RECT_BG_ALPHA = "FF";
			Bitmap first = Skin.draw(d)[0];
			Assert.Equal(Skin.red, first.GetPixel(200, 30));
			Assert.Equal(Skin.red, first.GetPixel(200, 150));
			Assert.Equal(Skin.upperBackground, first.GetPixel(200, 137));
			Assert.Equal(Color.FromArgb(255, 255, 255), first.GetPixel(30, 30));
			// The bottom strip must differ from the one a DrawMenu with no skin or texts set
			// draws.
			Assert.False(Skin.same(first, Skin.draw(new DrawMenu())[0], new Rectangle(0, 179, 256, 13)));

			d.selected_rom = 1;
			Bitmap second = Skin.draw(d)[0];
			// The band from y 65 to 95 follows the selected ROM, and the band below it must stay
			// as it was.
			Assert.False(Skin.same(first, second, new Rectangle(20, 65, 200, 30)));
			Assert.True(Skin.same(first, second, new Rectangle(20, 105, 200, 30)));

			d.classInfo.MSG_RECT_BG_ALPHA = "80";
			// Alpha 80 hex is 128, so red over the upper background (10, 20, 30) blends to
			// 255·128/255 + 10·127/255 ≈ 133, 20·127/255 ≈ 10 and 30·127/255 ≈ 15.
			Assert.Equal(Color.FromArgb(133, 10, 15), Skin.draw(d)[0].GetPixel(200, 30));
		}

		[Fact]
		public void fileListHighlightsTheSelectedRowWithItsIconsAndScrollThumb() {
			DrawMenu d = Skin.menu(dir);
			Bitmap first = Skin.draw(d)[1];
			Assert.Equal(Skin.red, first.GetPixel(150, 70));
			// ROM 0 sets DMA read, soft reset, cheat on and has cheats, so its row shows the soft
			// reset, cheat and DMA read icons at x 50, 70 and 90. ROM 1 sets has cheats and
			// download play, so its row, 34 pixels lower, starts with those two.
			Assert.Equal(Skin.colour("icosoftreset"), first.GetPixel(50, 65));
			Assert.Equal(Skin.colour("icocheat"), first.GetPixel(70, 65));
			Assert.Equal(Skin.colour("icodmaread"), first.GetPixel(90, 65));
			Assert.Equal(Skin.colour("icohavecheat"), first.GetPixel(50, 99));
			Assert.Equal(Skin.colour("icodownplay"), first.GetPixel(70, 99));
			Assert.Equal(Skin.colour("nextbtn"), first.GetPixel(215, 65));
			Assert.Equal(Skin.colour("scrollBarOff"), first.GetPixel(250, 60));
			Assert.Equal(Skin.colour("statusBar"), first.GetPixel(100, 185));

			d.selected_rom = 1;
			Bitmap second = Skin.draw(d)[1];
			Assert.NotEqual(Skin.red, second.GetPixel(150, 70));
			Assert.Equal(Skin.red, second.GetPixel(150, 104));
			Assert.Equal(Skin.colour("nextbtn"), second.GetPixel(215, 99));
			// The scroll thumb moves down from the y 60 spot to the y 90 spot when ROM 1 is
			// selected.
			Assert.NotEqual(Skin.colour("scrollBarOff"), second.GetPixel(250, 60));
			Assert.Equal(Skin.colour("scrollBarOff"), second.GetPixel(250, 90));
			// The top right corner of the lower screen changes with the selected ROM.
			Assert.False(Skin.same(first, second, new Rectangle(200, 0, 56, 17)));
		}

		[Fact]
		public void systemOptionsShowResetDefaultButtonsAndDropDown() {
			DrawMenu d = Skin.menu(dir);
			d.menuMode = 1;
			Bitmap on = Skin.draw(d)[1];
			// The four reset default buttons lie 25 pixels apart, at y 67, 92, 117 and 142.
			for (int i = 0; i < 4; i++)
				Assert.Equal(Skin.colour("BtnOn"), on.GetPixel(205, 67 + 25 * i));
			Assert.Equal(Skin.lowerBackground, on.GetPixel(92, 75));
			Assert.Equal(Skin.colour("back"), on.GetPixel(250, 190));

			d.setting_ResetDefault = 1;
			Bitmap off = Skin.draw(d)[1];
			Assert.False(Skin.same(on, off, new Rectangle(108, 40, 95, 19)));

			d.show_comboBox = 1;
			Bitmap open = Skin.draw(d)[1];
			// The open drop-down covers (92, 75), which was lower background, with black. It hides
			// the first button but not the third.
			Assert.Equal(Color.FromArgb(0, 0, 0), open.GetPixel(92, 75));
			Assert.NotEqual(Skin.colour("BtnOn"), open.GetPixel(205, 67));
			Assert.Equal(Skin.colour("BtnOn"), open.GetPixel(205, 117));
		}

		[Fact]
		public void gameOptionsShowOnOffTheSelectedRowAndItsDropDown() {
			DrawMenu d = Skin.menu(dir);
			d.menuMode = 2;
			d.selected_comboBox = 1;
			Bitmap closed = Skin.draw(d)[1];
			// Option rows start at y 40, 71 and 102, 31 pixels apart. With selected_comboBox set
			// to 1, only the second row takes the red selection.
			Assert.Equal(Skin.red, closed.GetPixel(175, 75));
			Assert.NotEqual(Skin.red, closed.GetPixel(175, 44));
			Assert.NotEqual(Color.FromArgb(0, 0, 0), closed.GetPixel(69, 110));
			Assert.Equal(Skin.colour("save"), closed.GetPixel(2, 190));
			Assert.Equal(Skin.colour("cancel"), closed.GetPixel(250, 190));

			d.classInfo.rominfo_tmp[0] = 1;
			d.classInfo.rominfo_tmp[1] = 0;
			Bitmap flipped = Skin.draw(d)[1];
			// rominfo_tmp holds the three options' ON/OFF states, so flipping the first two must
			// change only those two rows.
			Assert.False(Skin.same(closed, flipped, new Rectangle(86, 40, 94, 19)));
			Assert.False(Skin.same(closed, flipped, new Rectangle(86, 71, 94, 19)));
			Assert.True(Skin.same(closed, flipped, new Rectangle(86, 102, 94, 19)));

			d.show_comboBox = 1;
			Bitmap open = Skin.draw(d)[1];
			Assert.Equal(Color.FromArgb(0, 0, 0), open.GetPixel(69, 110));
		}

		[Fact]
		public void cheatFolderShowsFolderLineOnlyForRomsWithCheats() {
			DrawMenu d = Skin.menu(dir);
			d.menuMode = 3;
			Bitmap cheats = Skin.draw(d)[1];
			// Tabs are 64 pixels wide, so x 62 lies in the first tab and x 126 in the second. The
			// cheat folder page shows the first as on.
			Assert.Equal(Skin.colour("tableBtnOn"), cheats.GetPixel(62, 1));
			Assert.Equal(Skin.colour("tableBtnOff"), cheats.GetPixel(126, 1));
			Assert.Equal(Skin.red, cheats.GetPixel(27, 37));
			Assert.Equal(Skin.colour("folder"), cheats.GetPixel(15, 35));
			Assert.Equal(Skin.colour("scrollBarOff"), cheats.GetPixel(250, 50));
			Assert.Equal(Skin.colour("save"), cheats.GetPixel(2, 190));
			Assert.Equal(Skin.colour("cancel"), cheats.GetPixel(250, 190));

			// ROM 2 has flag 3 (has cheats) clear in rominfo, so its folder line, selection and
			// scroll thumb must be absent.
			d.selected_rom = 2;
			Bitmap none = Skin.draw(d)[1];
			Assert.NotEqual(Skin.red, none.GetPixel(27, 37));
			Assert.NotEqual(Skin.colour("folder"), none.GetPixel(15, 35));
			Assert.NotEqual(Skin.colour("scrollBarOff"), none.GetPixel(250, 50));
		}

		[Fact]
		public void cheatListShowsEachCheatAndFramesTheSelectedOne() {
			DrawMenu d = Skin.menu(dir);
			d.menuMode = 4;
			d.seleted_cheat = 1;
			Bitmap b = Skin.draw(d)[1];
			// Cheat rows are 17 pixels apart. ROM 0's cheat_enable row is {1, 0, 1}, giving on,
			// off, on, and the red frame follows seleted_cheat 1 to the second row.
			Assert.Equal(Skin.colour("chtOn"), b.GetPixel(15, 36));
			Assert.Equal(Skin.colour("chtOff"), b.GetPixel(15, 53));
			Assert.Equal(Skin.colour("chtOn"), b.GetPixel(15, 70));
			Assert.Equal(Skin.red, b.GetPixel(27, 52));
			Assert.NotEqual(Skin.red, b.GetPixel(27, 35));
			Assert.Equal(Skin.colour("scrollBarOff"), b.GetPixel(250, 100));
			Assert.Equal(Skin.colour("save"), b.GetPixel(2, 190));
			Assert.Equal(Skin.colour("back"), b.GetPixel(250, 190));
		}

		[Fact]
		public void missingPartsAreSkippedWithoutShowError() {
			String[][] groups = {
				new String[] { "arrowDown", "arrowUp", "scrollBarBg", "scrollBarOff", "scrollBarOn" },
				new String[] { "back" }, new String[] { "save" }, new String[] { "cancel" },
				new String[] { "tableBtnOff", "tableBtnOn", "BtnOff", "BtnOn" },
				new String[] { "icosoftreset" }, Skin.parts
			};
			foreach (String[] group in groups) {
				DrawMenu d = Skin.menu(Skin.make(group));
				// menuMode itself is the loop counter, so pages 0 to 4 are each drawn for every
				// group.
				for (d.menuMode = 0; d.menuMode < 5; d.menuMode++) {
					Bitmap lower = Skin.draw(d)[1];
					Assert.Equal(Skin.lowerBackground, lower.GetPixel(150, 10));
					// With any group left out, the lower background must still show. No left-out
					// part's colour may appear at the bottom right, where back or cancel sit.
					foreach (String part in group)
						Assert.NotEqual(Skin.colour(part), lower.GetPixel(250, 190));
				}
			}
		}

		[Fact]
		public void showErrorGivesOneMessageForEachMissingGroup() {
			DrawMenu d = Skin.menu(Skin.make(Skin.parts));
			d.showError = 1;
			// With every part missing and showError on, drawing must open five modal messages.
			// closeMessages closes each one so the draw can finish, and counts them.
			Assert.Equal(5, Skin.closeMessages(() => Skin.draw(d)));
		}

		[Fact]
		public void builtInLanguagesChangeTheTexts() {
			DrawMenu d = Skin.menu(dir);
			Bitmap[] english = Skin.draw(d);
			d.classLanguage.languageJap();
			Bitmap[] japanese = Skin.draw(d);
			Assert.False(Skin.same(english[0], japanese[0], new Rectangle(20, 65, 100, 14)));
			Assert.False(Skin.same(english[1], japanese[1], new Rectangle(0, 20, 256, 20)));
			d.classLanguage.languageEng();
			// Switching back to English must restore the whole lower screen pixel for pixel.
			Assert.True(Skin.same(english[1], Skin.draw(d)[1], new Rectangle(0, 0, 256, 192)));
		}
	}
}
