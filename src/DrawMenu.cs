/*
 * Renders a preview of a two-screen menu skin into two caller-supplied Graphics surfaces, each 256
 * by 192 pixels. changeSkin and setFilePath record where the two backgrounds and the folder of
 * part bitmaps live. drawingPicture then loads every bitmap afresh, falls back to an embedded
 * image for a background it cannot load, and leaves out a missing part by catching the failed load
 * or draw. The caller sets the public mode and selection fields first; drawingPicture reads them
 * to choose one of five lower-screen layouts and an optional drop-down overlay. At the end it
 * disposes everything it loaded and both Graphics it was given.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

namespace TTmenu_OS_Skin_Editor {
	class DrawMenu {
		/// <summary>
		/// Folder holding the part bitmaps, set through setFilePath before drawingPicture runs.
		/// While it is null, Path.Combine throws ArgumentNullException, each load's catch swallows
		/// it, and every part is left out of the preview.
		/// </summary>
		private String filePath;
		/// <summary>
		/// Zero makes drawingPicture paint both screens once; any other value keeps its do-while
		/// loop redrawing until the field reads 0 at the end of a pass. Bitmaps are loaded only
		/// once, before that loop, so skin or file changes made meanwhile show only on the next
		/// call.
		/// </summary>
		public int Emulate = 0;
		/// <summary>
		/// When 1, a failed load of one of the grouped parts (scroll bar, back, save, cancel,
		/// buttons) pops a MessageBox naming it; otherwise such failures pass silently.
		/// </summary>
		public int showError = 0;
		/// <summary>
		/// Chooses the lower layout in drawingPicture: 0 the four romname rows, 1 the _SYS_OPTION
		/// page with its buttons, 2 the three rominfo_tmp option rows, 3 the cheat folder entry, 4
		/// the cheat rows. Any other value leaves just the background and underline.
		/// </summary>
		public int menuMode;
		public int menu_cheat_selected;
		/// <summary>
		/// Index of the highlighted row in mode 0 and of the entry shown in the upper panel and in
		/// modes 3 and 4. It also sets the mode 0 scroll thumb offset and the counter, which shows
		/// selected_rom + 1.
		/// </summary>
		public int selected_rom;
		/// <summary>
		/// Index of the cheat row framed in red in mode 4; it also sets that mode's scroll thumb
		/// offset.
		/// </summary>
		public int seleted_cheat;
		/// <summary>
		/// Highlighted option row in mode 2 (0 to 2), and the row the open drop-down hangs from
		/// there. Drawing mode 1 resets it to 0.
		/// </summary>
		public int selected_comboBox;
		/// <summary>
		/// When 1, a two-entry drop-down is painted over modes 1 and 2 after the layout; in mode 1
		/// it also hides the first button, which lies under the drop-down's box.
		/// </summary>
		public int show_comboBox;
		/// <summary>
		/// Which drop-down entry is highlighted: 0 is the _ON entry on top, 1 the _OFF entry below
		/// it.
		/// </summary>
		public int selected_show_comboBox;
		/// <summary>
		/// 1 makes the mode 1 value field show _OFF; any other value shows _ON.
		/// </summary>
		public int setting_ResetDefault = 0;

		/// <summary>
		/// Background image paths read and written by getSkinPath and changeSkin. A null or
		/// unreadable path makes drawingPicture use the embedded bgerror.bmp instead.
		/// </summary>
		private String bgUpper;
		private String bgLower;

		/// <summary>
		/// drawingPicture sets each of these to 1 once its part group has loaded, and nothing in
		/// this class sets them back to 0, so they report whether that group has loaded in any call
		/// so far.
		/// </summary>
		public int sys_optwork = 0;
		public int cheatwork = 0;
		public int backwork = 0;
		public int savework = 0;
		public int cancelwork = 0;

		/// <summary>
		/// Used here for label strings, their font sizes and their positions; each position array
		/// is read as [x, y].
		/// </summary>
		public language classLanguage = new language();
		/// <summary>
		/// Used here for colour settings, turned by colorConvert into [r, g, b] and by
		/// colorConvert_Alpha into an alpha, and for per-entry data: romname, romunit, the rominfo
		/// flag table, rominfo_tmp, cheat_enable, cheat_max and romsize.
		/// </summary>
		public info classInfo = new info();

		private String Version = "V1.07";
		/// <summary>
		/// Pause in milliseconds after each screen is copied out, so each pass of the drawing loop
		/// waits twice.
		/// </summary>
		private int sleep = 10;

		public DrawMenu() {
		}

		/// <summary>
		/// Takes effect on the next drawingPicture call, which reads the folder only while loading
		/// parts.
		/// </summary>
		public void setFilePath(String s) {
			filePath = s;
		}
		/// <summary>
		/// Matches the exact, case-sensitive keys "Upper" and "Lower"; any other key returns null.
		/// </summary>
		public String getSkinPath(String point) {
			switch (point) {
				case "Upper":
					return bgUpper;
				case "Lower":
					return bgLower;
			}
			return null;
		}
		/// <summary>
		/// Any key other than "Upper" or "Lower" is ignored. The path is not checked here;
		/// drawingPicture falls back to bgerror.bmp when it cannot load it.
		/// </summary>
		public void changeSkin(String point, String path) {
			switch (point) {
				case "Upper":
					bgUpper = path;
					break;
				case "Lower":
					bgLower = path;
					break;
			}
		}

		/// <summary>
		/// Paints the upper screen into graUpper and the chosen lower layout into graLower, then
		/// disposes both. Callers must pass Graphics they are done with and must not draw on them
		/// afterwards. Draw failures that escape the local catches end the method, but the finally
		/// block still releases everything.
		/// </summary>
		public void drawingPicture(Graphics graUpper, Graphics graLower) {

			// The embedded icon loads before the try/finally and has no catch, so a missing
			// resource ends the method here, before anything is disposed.
			Bitmap icon = new Bitmap(GetType(), "Icon1.bmp");
			Bitmap bitTop = null;
			Bitmap bitBottom = null;

			// new Bitmap throws for a null path as well as for a missing or unreadable file, so
			// both cases land on the embedded fallback.
			try {
				bitTop = new Bitmap(bgUpper);
			} catch {
				bitTop = new Bitmap(GetType(), "bgerror.bmp");
			}
			try {
				bitBottom = new Bitmap(bgLower);
			} catch {
				bitBottom = new Bitmap(GetType(), "bgerror.bmp");
			}

			Bitmap arrowDown = null;
			Bitmap arrowUp = null;
			Bitmap backBtn = null;
			Bitmap saveBtn = null;
			Bitmap cancelBtn = null;
			Bitmap btnOff = null;
			Bitmap btnOn = null;
			Bitmap scrollBarBg = null;
			Bitmap scrollBarOff = null;
			Bitmap scrollBarOn = null;
			Bitmap tableBtnOff = null;
			Bitmap tableBtnOn = null;

			// These five load in sequence inside one try. If any one fails, cheatwork keeps its
			// old value, while the parts loaded before the failure stay assigned and are still
			// drawn and disposed.
			try {
				arrowDown = new Bitmap(Path.Combine(filePath, "arrowDown.bmp"));
				arrowUp = new Bitmap(Path.Combine(filePath, "arrowUp.bmp"));
				scrollBarBg = new Bitmap(Path.Combine(filePath, "scrollBarBg.bmp"));
				scrollBarOff = new Bitmap(Path.Combine(filePath, "scrollBarOff.bmp"));
				scrollBarOn = new Bitmap(Path.Combine(filePath, "scrollBarOn.bmp"));
				cheatwork = 1;
			} catch {
				if (showError == 1) {
					MessageBox.Show("Not Fount of << ScrollBar Parts >>, CheatMenu will not work.");
				}
			}

			try {
				backBtn = new Bitmap(Path.Combine(filePath, "back.bmp"));
				backwork = 1;
			} catch {
				if (showError == 1) {
					MessageBox.Show("Not Fount of << back.bmp >>, backButton will not work.");
				}
			}

			try {
				saveBtn = new Bitmap(Path.Combine(filePath, "save.bmp"));
				savework = 1;
			} catch {
				if (showError == 1) {
					MessageBox.Show("Not Fount of << save.bmp >>, saveButton will not work.");
				}
			}

			try {
				cancelBtn = new Bitmap(Path.Combine(filePath, "cancel.bmp"));
				cancelwork = 1;
			} catch {
				if (showError == 1) {
					MessageBox.Show("Not Fount of << cancel.bmp >>, cancelButton will not work.");
				}
			}

			// Same rule as the scroll bar group: sys_optwork is set only after all four button
			// bitmaps have loaded.
			try {
				tableBtnOff = new Bitmap(Path.Combine(filePath, "tableBtnOff.bmp"));
				tableBtnOn = new Bitmap(Path.Combine(filePath, "tableBtnOn.bmp"));
				btnOff = new Bitmap(Path.Combine(filePath, "BtnOff.bmp"));
				btnOn = new Bitmap(Path.Combine(filePath, "BtnOn.bmp"));
				sys_optwork = 1;
			} catch {
				if (showError == 1) {
					MessageBox.Show("Not Fount of << Button Parts >>, 'SysOptionButton, etc' will not work.");
				}
			}

			// The remaining parts are optional. A failed load leaves the variable null, and each
			// later draw of such a part sits in a catch or behind a null test, so it is just left
			// out.
			Bitmap chtOff = null;
			try {
				chtOff = new Bitmap(Path.Combine(filePath, "chtOff.bmp"));
			} catch {
			}
			Bitmap chtOn = null;
			try {
				chtOn = new Bitmap(Path.Combine(filePath, "chtOn.bmp"));
			} catch {
			}
			Bitmap closeBtn = null;
			try {
				closeBtn = new Bitmap(Path.Combine(filePath, "closebtn.bmp"));
			} catch {
			}
			Bitmap comboBox = null;
			try {
				comboBox = new Bitmap(Path.Combine(filePath, "comboBox.bmp"));
				// MakeTransparent turns every pixel of the given colour transparent: comboBox uses
				// magenta as its see-through key, icosoftreset white, and the radio and savebtn
				// images green.
				comboBox.MakeTransparent(Color.Magenta);
			} catch {
			}
			Bitmap folder = null;
			try {
				folder = new Bitmap(Path.Combine(filePath, "folder.bmp"));
			} catch {
			}
			Bitmap icocheat = null;
			try {
				icocheat = new Bitmap(Path.Combine(filePath, "icocheat.bmp"));
			} catch {
			}
			Bitmap icodmaread = null;
			try {
				icodmaread = new Bitmap(Path.Combine(filePath, "icodmaread.bmp"));
			} catch {
			}
			Bitmap icodownplay = null;
			try {
				icodownplay = new Bitmap(Path.Combine(filePath, "icodownplay.bmp"));
			} catch {
			}
			Bitmap icohavecheat = null;
			try {
				icohavecheat = new Bitmap(Path.Combine(filePath, "icohavecheat.bmp"));
			} catch {
			}
			Bitmap icosoftreset = null;
			try {
				icosoftreset = new Bitmap(Path.Combine(filePath, "icosoftreset.bmp"));
				icosoftreset.MakeTransparent(Color.White);
			} catch {
			}
			Bitmap nextbtn = null;
			try {
				nextbtn = new Bitmap(Path.Combine(filePath, "nextbtn.bmp"));
			} catch {
			}
			Bitmap radioOff = null;
			try {
				radioOff = new Bitmap(Path.Combine(filePath, "radioOff.bmp"));
				radioOff.MakeTransparent(Color.Green);
			} catch {
			}
			Bitmap radioOn = null;
			try {
				radioOn = new Bitmap(Path.Combine(filePath, "radioOn.bmp"));
				radioOn.MakeTransparent(Color.Green);
			} catch {
			}
			Bitmap savebtn = null;
			try {
				savebtn = new Bitmap(Path.Combine(filePath, "savebtn.bmp"));
				savebtn.MakeTransparent(Color.Green);
			} catch {
			}
			Bitmap sbSlip = null;
			try {
				sbSlip = new Bitmap(Path.Combine(filePath, "sbSlip.bmp"));
			} catch {
			}
			Bitmap start = null;
			try {
				start = new Bitmap(Path.Combine(filePath, "start.bmp"));
			} catch {
			}
			Bitmap statusBar = null;
			try {
				statusBar = new Bitmap(Path.Combine(filePath, "statusBar.bmp"));
			} catch {
			}
			Bitmap underLine = null;
			try {
				underLine = new Bitmap(Path.Combine(filePath, "underLine.bmp"));
			} catch {
			}

			// One 256 by 192 off-screen bitmap serves both screens. The upper screen is painted
			// and copied out first; then the lower background is drawn over it before the lower
			// layout.
			Bitmap Img = new Bitmap(256, 192);
			Graphics GraImg = Graphics.FromImage(Img);
			GraImg.SmoothingMode = SmoothingMode.AntiAlias;

			// lowerGraImg is a second Graphics on the same Img, so both write to the same pixels;
			// the split only keeps the upper and lower drawing calls apart.
			Graphics lowerGraImg = Graphics.FromImage(Img);
			GraImg.SmoothingMode = SmoothingMode.AntiAlias;

			Font titleFont = new Font("Times New Roman", 8);
			SolidBrush titleText = new SolidBrush(Color.Blue);

			// Scratch values reused throughout. rgb and alpha hold the last converted colour, and
			// stdfmt and sizef feed MeasureString for centring. titleFont and titleText are also
			// reassigned constantly, so each draw call uses whatever was set last.
			int[] rgb = new int[3];
			int alpha;
			StringFormat stdfmt = new StringFormat();
			SizeF sizef = new SizeF(0, 0);

			try {
				// A do-while, so one pass always runs; further passes repeat only while Emulate is
				// nonzero.
				do {
					GraImg.DrawImage(bitTop, new Rectangle(0, 0, bitTop.Width, bitTop.Height));
					rgb = classInfo.colorConvert(classInfo.MSG_RECT_BG_RGB);
					alpha = classInfo.colorConvert_Alpha(classInfo.MSG_RECT_BG_ALPHA);

					titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
					// Two translucent panels sit behind the upper text, both from x 15 to 241: one
					// from y 15 to 135, the other from y 140 to 180. Both use the MSG_RECT_BG
					// colour and alpha.
					GraImg.FillRectangle(titleText, new Rectangle(15, 15, 226, 120));
					GraImg.FillRectangle(titleText, new Rectangle(15, 140, 226, 40));

					GraImg.DrawImage(icon, new Rectangle(19, 19, 32, 32));

					titleFont = new Font("Times New Roman", (float) classLanguage._FILE_NAME_UPPER_FontSize);
					rgb = classInfo.colorConvert(classInfo.MSG_RECT_TEXT_RGB);
					titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
					// selected_rom must index romname, rominfo and romunit. An index out of range
					// throws here, outside any catch.
					GraImg.DrawString(classLanguage._FILE_NAME + " : " + classInfo.romname[selected_rom], titleFont, titleText, classLanguage._FILE_NAME_UPPER_POS[0], classLanguage._FILE_NAME_UPPER_POS[1]);
					titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_UPPER_FontSize);
					GraImg.DrawString(classLanguage._FILE_SIZE + " : " + classInfo.rominfo[selected_rom, 5] + " " + classInfo.romunit[selected_rom], titleFont, titleText, classLanguage._FILE_SIZE_UPPER_POS[0], classLanguage._FILE_SIZE_UPPER_POS[1]);
					titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_UPPER_FontSize);
					GraImg.DrawString(classLanguage._SAVE_TIME + " : ", titleFont, titleText, classLanguage._SAVE_TIME_POS[0], classLanguage._SAVE_TIME_POS[1]);
					titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_UPPER_FontSize);
					GraImg.DrawString(classLanguage._MANU_CODE + " : ", titleFont, titleText, classLanguage._MANU_CODE_POS[0], classLanguage._MANU_CODE_POS[1]);

					// Footer text sits 13 px above the bottom edge, at y 179; the version string
					// starts 32 px from the right edge, at x 224.
					titleFont = new Font("Times New Roman", 8);
					GraImg.DrawString("WWW.SKINVENDOR.EXAMPLE", titleFont, titleText, 0, Img.Height - 13);
					titleFont = new Font("Times New Roman", 8);
					GraImg.DrawString(Version, titleFont, titleText, Img.Width - 32, Img.Height - 13);
					// The upper screen is copied out here, before the lower background overwrites
					// the shared bitmap.
					graUpper.DrawImage(Img, 0, 0);
					Thread.Sleep(sleep);
					lowerGraImg.DrawImage(bitBottom, new Rectangle(0, 0, bitTop.Width, bitTop.Height));

					// The underline's bottom edge is placed on the bottom of the tab bitmap;
					// without tableBtnOn or underLine the expression throws and the line is
					// skipped.
					try {
						lowerGraImg.DrawImage(underLine, new Rectangle(0, tableBtnOn.Height - underLine.Height, underLine.Width, underLine.Height));
					} catch {
					}
					// Each case draws its tabs, rows and buttons. Most image draws sit in their
					// own try, so one missing part hides only that element.
					switch (menuMode) {
						case 0:
							try {
								lowerGraImg.DrawImage(tableBtnOn, new Rectangle(0, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._SYS_OPTION_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._SYS_OPTION, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._SYS_OPTION, titleFont, titleText, tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._SYS_OPTION_POS[1]);
							} catch {
							}
							// Exactly four rows are drawn, whatever romsize says, each 34 px tall
							// from y 40: row 0 at 40, row 3 at 142. romname, rominfo and romunit
							// need at least four entries, because these text draws have no catch;
							// an index error leaves the method after the finally block.
							for (int i = 0; i < 4; i++) {
								if (selected_rom == i) {
									rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
									alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
									titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
									lowerGraImg.FillRectangle(titleText, new Rectangle(1, 40 + 34 * i, 240, 34));
									rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
									titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
									lowerGraImg.DrawString(classInfo.romname[i], titleFont, titleText, 43, 42 + 34 * i);
									// titleFont switches to the file size font here and is not
									// restored, so each following row's name uses this font; row
									// 0's name uses whatever font was set before the loop.
									titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_FontSize);
									lowerGraImg.DrawString(classInfo.rominfo[i, 5] + " " + classInfo.romunit[i], titleFont, titleText, 195, 42 + 34 * i);
								} else {
									rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
									titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
									lowerGraImg.DrawString(classInfo.romname[i], titleFont, titleText, 43, 42 + 34 * i);
									titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_FontSize);
									lowerGraImg.DrawString(classInfo.rominfo[i, 5] + " " + classInfo.romunit[i], titleFont, titleText, 195, 42 + 34 * i);
								}

								lowerGraImg.DrawImage(icon, new Rectangle(2, 41 + 34 * i, 32, 32));

								int row = 0;
								// Status icons are placed in 20 px slots from x 44, filled in order by
								// flag: x 44, 64, 84, 104. Every slot takes its size from
								// icosoftreset and its y from tableBtnOn; without both, no icon shows.
								try {
									if (classInfo.rominfo[i, 1] == 1 && icosoftreset != null) {
										lowerGraImg.DrawImage(icosoftreset, new Rectangle(44, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
										row++;
									}
									// When flag 2 is also set, icocheat is painted in the same
									// slot on top of icohavecheat, and the slot counter advances
									// once for the pair. Example: flags 1, 3 and 0 set on a row
									// put icons at x 44, 64 and 84.
									if (classInfo.rominfo[i, 3] == 1 && icohavecheat != null) {
										lowerGraImg.DrawImage(icohavecheat, new Rectangle(44 + 20 * row, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
										if (classInfo.rominfo[i, 2] == 1 && icocheat != null) {
											lowerGraImg.DrawImage(icocheat, new Rectangle(44 + 20 * row, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
										}
										row++;
									}
									if (classInfo.rominfo[i, 4] == 1 && icodownplay != null) {
										lowerGraImg.DrawImage(icodownplay, new Rectangle(44 + 20 * row, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
										row++;
									}
									if (classInfo.rominfo[i, 0] == 1 && icodmaread != null) {
										lowerGraImg.DrawImage(icodmaread, new Rectangle(44 + 20 * row, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
										row++;
									}
									// The highlighted row's marker goes at a fixed x of 210,
									// outside the flag slots.
									if (selected_rom == i && nextbtn != null) {
										lowerGraImg.DrawImage(nextbtn, new Rectangle(210, tableBtnOn.Height + 37 + 34 * i, icosoftreset.Width, icosoftreset.Height));
									}
								} catch {
								}
							}

							titleFont = new Font("Times New Roman", (float) classLanguage._FILE_ICON_FontSize);
							rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
							titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
							sizef = lowerGraImg.MeasureString(classLanguage._FILE_ICON, titleFont, 1000, stdfmt);
							lowerGraImg.DrawString(classLanguage._FILE_ICON, titleFont, titleText, 2, classLanguage._FILE_ICON_POS[1]);
							titleFont = new Font("Times New Roman", (float) classLanguage._FILE_ICON_FontSize);
							sizef = lowerGraImg.MeasureString(classLanguage._FILE_NAME, titleFont, 1000, stdfmt);
							// _FILE_ICON starts at x 2. _FILE_NAME is centred on x 128 and
							// _FILE_SIZE on x 210 by subtracting half the measured width, so a 40
							// px wide name heading starts at x 108.
							lowerGraImg.DrawString(classLanguage._FILE_NAME, titleFont, titleText, 128 - (int) sizef.Width / 2, classLanguage._FILE_NAME_POS[1]);
							titleFont = new Font("Times New Roman", (float) classLanguage._FILE_SIZE_FontSize);
							sizef = lowerGraImg.MeasureString(classLanguage._FILE_SIZE, titleFont, 1000, stdfmt);
							lowerGraImg.DrawString(classLanguage._FILE_SIZE, titleFont, titleText, 210 - (int) sizef.Width / 2, classLanguage._FILE_SIZE_POS[1]);
							titleFont = new Font("Times New Roman", (float) classLanguage._FILE_CNT_FontSize);
							// The counter is right-aligned to x 252. With selected_rom 1 and
							// romsize 7 it ends in "[2/7]", and a 50 px wide result starts at x
							// 202.
							sizef = lowerGraImg.MeasureString(classLanguage._FILE_CNT + "[" + Convert.ToString(selected_rom + 1) + "/" + classInfo.romsize.ToString() + "]", titleFont, 1000, stdfmt);
							lowerGraImg.DrawString(classLanguage._FILE_CNT + "[" + Convert.ToString(selected_rom + 1) + "/" + classInfo.romsize.ToString() + "]", titleFont, titleText, 252 - (int) sizef.Width, classLanguage._FILE_CNT_POS[1]);

							try {
								lowerGraImg.DrawImage(arrowUp, new Rectangle(Img.Width - arrowUp.Width, 40, arrowUp.Width, arrowUp.Height));
							} catch {
							}
							try {
								// The track is tiled in 2 px steps, each tile drawn at 8 times its
								// bitmap height so neighbours overlap. With a 16 px statusBar and
								// 12 px arrows, the loop runs (192 - 16 - 12 - 40 - 12) / 2 = 56
								// times, starting at y 52.
								for (int i = 0; i < (Img.Height - statusBar.Height - arrowDown.Height - 40 - arrowUp.Height) / 2; i++) {
									lowerGraImg.DrawImage(scrollBarBg, new Rectangle(Img.Width - arrowUp.Width, 40 + arrowUp.Height + i * 2, scrollBarBg.Width, scrollBarBg.Height * 8));
								}
							} catch {
							}
							try {
								// The thumb offset is selected_rom times an integer step. With the
								// same sizes and romsize 4 the step is (192 - 16 - 12 - 30 - 12) /
								// 4 = 30, so selected_rom 2 puts the thumb at y 40 + 12 + 60 =
								// 112. A romsize of 0 throws DivideByZeroException; it is caught
								// here, and no thumb is drawn.
								lowerGraImg.DrawImage(scrollBarOff, new Rectangle(Img.Width - arrowUp.Width, 40 + arrowUp.Height + selected_rom * ((Img.Height - statusBar.Height - arrowDown.Height - 30 - arrowUp.Height) / classInfo.romsize), scrollBarOff.Width, scrollBarOff.Height));
							} catch {
							}
							try {
								lowerGraImg.DrawImage(arrowDown, new Rectangle(Img.Width - arrowDown.Width, Img.Height - statusBar.Height - arrowDown.Height, arrowDown.Width, arrowDown.Height));
							} catch {
							}
							try {
								lowerGraImg.DrawImage(statusBar, new Rectangle(0, Img.Height - statusBar.Height, statusBar.Width, statusBar.Height));
							} catch {
							}
							break;
						case 1:
							// Drawing this layout writes selected_comboBox, setting it to 0 on
							// every pass; callers see that value after the call.
							selected_comboBox = 0;
							try {
								lowerGraImg.DrawImage(tableBtnOff, new Rectangle(0, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._SYS_OPTION_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._SYS_OPTION, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._SYS_OPTION, titleFont, titleText, tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._SYS_OPTION_POS[1]);
							} catch {
							}

							titleFont = new Font("Times New Roman", (float) classLanguage._SOFTRSTDEF_FontSize);
							rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
							titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
							sizef = lowerGraImg.MeasureString(classLanguage._SOFTRSTDEF, titleFont, 1000, stdfmt);
							lowerGraImg.DrawString(classLanguage._SOFTRSTDEF, titleFont, titleText, 55 - (int) sizef.Width / 2, classLanguage._SOFTRSTDEF_POS[1]);

							try {
								// The combo box image is right-aligned to x 108, where the 95 by
								// 19 px highlighted value field begins.
								lowerGraImg.DrawImage(comboBox, new Rectangle(108 - comboBox.Width, 40, comboBox.Width, comboBox.Height));
							} catch {
							}
							rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
							alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
							titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
							lowerGraImg.FillRectangle(titleText, 108, 40, 95, 19);
							rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
							titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
							// 1 displays _OFF; anything else, 0 included, displays _ON.
							if (setting_ResetDefault == 1) {
								titleFont = new Font("Times New Roman", (float) classLanguage._OFF_FontSize);
								lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, classLanguage._OFF_SYS_OPT_POS[0], classLanguage._OFF_SYS_OPT_POS[1]);
							} else {
								titleFont = new Font("Times New Roman", (float) classLanguage._ON_FontSize);
								lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, classLanguage._ON_SYS_OPT_POS[0], classLanguage._ON_SYS_OPT_POS[1]);
							}
							// Four buttons stack at x 108, 25 px apart from y 65: at 65, 90, 115
							// and 140. Each label is centred on the button's width.
							for (int i = 0; i < 4; i++) {
								titleText = new SolidBrush(Color.Black);
								switch (i) {
									case 0:
										// While the drop-down is open its box spans y 59 to 93 and
										// covers this first button, so the button is skipped.
										// continue here moves on to the next loop pass, not just
										// out of the switch.
										if (show_comboBox != 0) {
											continue;
										}
										try {
											lowerGraImg.DrawImage(btnOn, new Rectangle(108, 65 + 25 * i, btnOn.Width, btnOn.Height));
											titleFont = new Font("Times New Roman", (float) classLanguage._PASSME_MODE_FontSize);
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
											titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
											sizef = lowerGraImg.MeasureString(classLanguage._PASSME_MODE, titleFont, 1000, stdfmt);
											lowerGraImg.DrawString(classLanguage._PASSME_MODE, titleFont, titleText, 108 + btnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._PASSME_MODE_POS[1]);
										} catch {
										}
										break;
									case 1:
										try {
											lowerGraImg.DrawImage(btnOn, new Rectangle(108, 65 + 25 * i, btnOn.Width, btnOn.Height));
											titleFont = new Font("Times New Roman", (float) classLanguage._GBA_MODE_FontSize);
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
											titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
											sizef = lowerGraImg.MeasureString(classLanguage._GBA_MODE, titleFont, 1000, stdfmt);
											lowerGraImg.DrawString(classLanguage._GBA_MODE, titleFont, titleText, 108 + btnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._GBA_MODE_POS[1]);
										} catch {
										}
										break;
									case 2:
										try {
											lowerGraImg.DrawImage(btnOn, new Rectangle(108, 65 + 25 * i, btnOn.Width, btnOn.Height));
											titleFont = new Font("Times New Roman", (float) classLanguage._TURN_OFF_FontSize);
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
											titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
											sizef = lowerGraImg.MeasureString(classLanguage._TURN_OFF, titleFont, 1000, stdfmt);
											lowerGraImg.DrawString(classLanguage._TURN_OFF, titleFont, titleText, 108 + btnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._TURN_OFF_POS[1]);
										} catch {
										}
										break;
									case 3:
										try {
											lowerGraImg.DrawImage(btnOn, new Rectangle(108, 65 + 25 * i, btnOn.Width, btnOn.Height));
											titleFont = new Font("Times New Roman", (float) classLanguage._LIGHT_MODE_FontSize);
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
											titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
											sizef = lowerGraImg.MeasureString(classLanguage._LIGHT_MODE, titleFont, 1000, stdfmt);
											lowerGraImg.DrawString(classLanguage._LIGHT_MODE, titleFont, titleText, 108 + btnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._LIGHT_MODE_POS[1]);
										} catch {
										}
										break;
								}
							}
							try {
								lowerGraImg.DrawImage(backBtn, new Rectangle(Img.Width - backBtn.Width, Img.Height - backBtn.Height, backBtn.Width, backBtn.Height));
							} catch {
							}
							break;
						// Two tabs sit side by side: tableBtnOff at x 0 with the _OPTION label,
						// and tableBtnOn at x tableBtnOn.Width with the _CHEAT label. Each label
						// is centred on its own tab.
						case 2:
							try {
								lowerGraImg.DrawImage(tableBtnOff, new Rectangle(0, 0, tableBtnOn.Width, tableBtnOn.Height));
								lowerGraImg.DrawImage(tableBtnOn, new Rectangle(tableBtnOn.Width, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._SYS_OPTION_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._OPTION, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._OPTION, titleFont, titleText, tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._OPTION_POS[1]);

								titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._CHEAT, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._CHEAT, titleFont, titleText, tableBtnOn.Width + 1 + tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._CHEAT_POS[1]);
							} catch {
							}
							for (int i = 0; i < 3; i++) {
								// Three option rows sit 31 px apart from y 41. While the drop-down
								// hangs from row k, the row below it (i == k + 1) loses its combo
								// image and value text so the drop-down shows over it; its
								// left-hand label still draws. Example: with row 0 open, row 1's
								// box at y 72 is hidden.
								if (show_comboBox != 1 || selected_comboBox != i - 1) {
									try {
										lowerGraImg.DrawImage(comboBox, new Rectangle(86 - comboBox.Width, 41 + 31 * i, comboBox.Width, comboBox.Height));
									} catch {
									}
								}
								// The selected row's highlight is 95 by 19 px at x 85, at y 40, 71
								// or 102.
								if (selected_comboBox == i) {
									rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
									alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
									titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
									lowerGraImg.FillRectangle(titleText, 85, 40 + 31 * i, 95, 19);
								}
								titleText = new SolidBrush(Color.Black);
								switch (i) {
									case 0:
										// Row labels are right-aligned by subtracting their full
										// measured width: to x 70 for rows 0 and 2, and to x 71
										// for row 1.
										titleFont = new Font("Times New Roman", (float) classLanguage._DMA_READ_FontSize);
										rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										sizef = lowerGraImg.MeasureString(classLanguage._DMA_READ, titleFont, 1000, stdfmt);
										lowerGraImg.DrawString(classLanguage._DMA_READ, titleFont, titleText, 70 - (int) sizef.Width, classLanguage._DMA_READ_POS[1]);
										if (show_comboBox == 1 && selected_comboBox == i - 1) {
											break;
										}
										if (selected_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
										} else {
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										}
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										// rominfo_tmp holds one flag per row: 1 shows _OFF,
										// anything else _ON, drawn at the language position moved
										// down 31 px per row.
										if (classInfo.rominfo_tmp[0] == 1) {
											lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, classLanguage._OFF_ROM_OPT_POS[0], classLanguage._OFF_ROM_OPT_POS[1] + 31 * i);
										} else {
											lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, classLanguage._ON_ROM_OPT_POS[0], classLanguage._ON_ROM_OPT_POS[1] + 31 * i);
										}
										break;
									case 1:
										titleFont = new Font("Times New Roman", (float) classLanguage._SOFTRESET_FontSize);
										rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										sizef = lowerGraImg.MeasureString(classLanguage._SOFTRESET, titleFont, 1000, stdfmt);
										lowerGraImg.DrawString(classLanguage._SOFTRESET, titleFont, titleText, 71 - (int) sizef.Width, classLanguage._SOFTRESET_POS[1]);
										if (show_comboBox == 1 && selected_comboBox == i - 1) {
											break;
										}
										if (selected_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
										} else {
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										}
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										if (classInfo.rominfo_tmp[1] == 1) {
											lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, classLanguage._OFF_ROM_OPT_POS[0], classLanguage._OFF_ROM_OPT_POS[1] + 31 * i);
										} else {
											lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, classLanguage._ON_ROM_OPT_POS[0], classLanguage._ON_ROM_OPT_POS[1] + 31 * i);
										}
										break;
									case 2:
										titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_OPT_FontSize);
										rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										sizef = lowerGraImg.MeasureString(classLanguage._CHEAT, titleFont, 1000, stdfmt);
										lowerGraImg.DrawString(classLanguage._CHEAT, titleFont, titleText, 70 - (int) sizef.Width, classLanguage._CHEAT_OPT_POS[1]);
										// Row 2 uses the inverted test instead of an early break,
										// with the same effect: the value is skipped only while
										// the drop-down of row 1 is open.
										if (show_comboBox != 1 || selected_comboBox != i - 1) {
											if (selected_comboBox == i) {
												rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
											} else {
												rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
											}
											titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
											if (classInfo.rominfo_tmp[2] == 1) {
												lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, classLanguage._OFF_ROM_OPT_POS[0], classLanguage._OFF_ROM_OPT_POS[1] + 31 * i);
											} else {
												lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, classLanguage._ON_ROM_OPT_POS[0], classLanguage._ON_ROM_OPT_POS[1] + 31 * i);
											}
										}
										break;
								}
							}
							// Save goes bottom-left and cancel bottom-right, each sized by its own
							// bitmap.
							try {
								lowerGraImg.DrawImage(saveBtn, new Rectangle(0, Img.Height - saveBtn.Height, saveBtn.Width, saveBtn.Height));
							} catch {
							}
							try {
								lowerGraImg.DrawImage(cancelBtn, new Rectangle(Img.Width - cancelBtn.Width, Img.Height - cancelBtn.Height, cancelBtn.Width, cancelBtn.Height));
							} catch {
							}
							break;
						case 3:
							try {
								lowerGraImg.DrawImage(tableBtnOn, new Rectangle(0, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._SYS_OPTION_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._OPTION, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._OPTION, titleFont, titleText, tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._OPTION_POS[1]);
							} catch {
							}
							try {
								lowerGraImg.DrawImage(tableBtnOff, new Rectangle(tableBtnOn.Width, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._CHEAT, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._CHEAT, titleFont, titleText, tableBtnOn.Width + 1 + tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._CHEAT_POS[1]);
							} catch {
							}
							// Flag 3 of the selected entry gates the whole folder view; without it
							// only the tabs and the save and cancel buttons show.
							if (classInfo.rominfo[selected_rom, 3] == 1) { //cheat_available
								try {
									lowerGraImg.DrawImage(folder, new Rectangle(10, 31, folder.Width, folder.Height));
								} catch {
								}
								titleText = new SolidBrush(Color.Red);
								// The red frame, 210 by 16 px at (27, 29), marks the single folder
								// entry, whose name is drawn at (30, 30).
								lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(27, 29, 210, 16));
								titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								lowerGraImg.DrawString(classInfo.romname[selected_rom], titleFont, titleText, 30, 30);
								try {
									lowerGraImg.DrawImage(arrowUp, new Rectangle(Img.Width - arrowUp.Width, 30, arrowUp.Width, arrowUp.Height));
								} catch {
								}
								rgb = classInfo.colorConvert(classInfo.SCROLL_BAR_RGB);
								alpha = classInfo.colorConvert_Alpha(classInfo.SCROLL_BAR_ALPHA);
								titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
								try {
									// The fill starts just below the up arrow and is Img.Height -
									// statusBar.Height - arrowDown.Height tall, which is 164 px
									// with the sizes above. The tile loop then runs (192 - 16 - 12
									// - 30 - 12) / 2 = 61 times.
									lowerGraImg.FillRectangle(titleText, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height, arrowUp.Width, Img.Height - statusBar.Height - arrowDown.Height));
									for (int i = 0; i < (Img.Height - statusBar.Height - arrowDown.Height - 30 - arrowUp.Height) / 2; i++) {
										try {
											lowerGraImg.DrawImage(scrollBarBg, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height + i * 2, scrollBarBg.Width, scrollBarBg.Height * 8));
										} catch {
										}
									}
								} catch {
								}
								try {
									// Here the thumb is fixed at the top of the track; unlike the
									// list views it has no selection offset.
									lowerGraImg.DrawImage(scrollBarOff, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height, scrollBarOff.Width, scrollBarOff.Height));
								} catch {
								}
								try {
									lowerGraImg.DrawImage(arrowDown, new Rectangle(Img.Width - arrowDown.Width, Img.Height - statusBar.Height - arrowDown.Height, arrowDown.Width, arrowDown.Height));
								} catch {
								}
							}
							try {
								lowerGraImg.DrawImage(saveBtn, new Rectangle(0, Img.Height - saveBtn.Height, saveBtn.Width, saveBtn.Height));
							} catch {
							}
							try {
								lowerGraImg.DrawImage(cancelBtn, new Rectangle(Img.Width - cancelBtn.Width, Img.Height - cancelBtn.Height, cancelBtn.Width, cancelBtn.Height));
							} catch {
							}
							break;
						case 4:
							try {
								lowerGraImg.DrawImage(tableBtnOn, new Rectangle(0, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._SYS_OPTION_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._OPTION, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._OPTION, titleFont, titleText, tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._OPTION_POS[1]);
							} catch {
							}
							try {
								lowerGraImg.DrawImage(tableBtnOff, new Rectangle(tableBtnOn.Width, 0, tableBtnOn.Width, tableBtnOn.Height));
								titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_FontSize);
								rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
								titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
								sizef = lowerGraImg.MeasureString(classLanguage._CHEAT, titleFont, 1000, stdfmt);
								lowerGraImg.DrawString(classLanguage._CHEAT, titleFont, titleText, tableBtnOn.Width + 1 + tableBtnOn.Width / 2 - (int) sizef.Width / 2, classLanguage._CHEAT_POS[1]);
							} catch {
							}

							if (classInfo.rominfo[selected_rom, 3] == 1) {
								// One row is drawn per cheat up to cheat_max, 17 px apart: for i =
								// 2 the state icon sits at y 66, the red frame at y 63 and the
								// label at y 64. cheat_enable is read inside the try, so an index
								// error hides only that icon and the label still draws.
								for (int i = 0; i < classInfo.cheat_max; i++) {
									try {
										if (classInfo.cheat_enable[selected_rom, i] == 1) {
											lowerGraImg.DrawImage(chtOn, new Rectangle(10, 32 + 17 * i, chtOn.Width, chtOn.Height));
										} else {
											lowerGraImg.DrawImage(chtOff, new Rectangle(10, 32 + 17 * i, chtOff.Width, chtOff.Height));
										}
									} catch {
									}
									if (seleted_cheat == i) {
										titleText = new SolidBrush(Color.Red);
										lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(27, 29 + 17 * i, 210, 16));
									}
									titleFont = new Font("Times New Roman", (float) classLanguage._CHEAT_FontSize);
									rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
									titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
									// Labels are built as "cheat" plus a 1-based number and are
									// not read from any data.
									lowerGraImg.DrawString("cheat" + Convert.ToString(i + 1), titleFont, titleText, 30, 28 + 17 * i + 2);
								}

								try {
									lowerGraImg.DrawImage(arrowUp, new Rectangle(Img.Width - arrowUp.Width, 30, arrowUp.Width, arrowUp.Height));
								} catch {
								}
								rgb = classInfo.colorConvert(classInfo.SCROLL_BAR_RGB);
								alpha = classInfo.colorConvert_Alpha(classInfo.SCROLL_BAR_ALPHA);
								titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
								try {
									lowerGraImg.FillRectangle(titleText, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height, arrowUp.Width, Img.Height - statusBar.Height - arrowDown.Height));
									for (int i = 0; i < (Img.Height - statusBar.Height - arrowDown.Height - 30 - arrowUp.Height) / 2; i++) {
										try {
											lowerGraImg.DrawImage(scrollBarBg, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height + i * 2, scrollBarBg.Width, scrollBarBg.Height * 8));
										} catch {
										}
									}
								} catch {
								}
								try {
									// The thumb step divides by a fixed 3, not by cheat_max. With
									// the sizes above it is (192 - 16 - 12 - 1 - 12) / 3 = 50, so
									// seleted_cheat 2 puts the thumb at y 30 + 12 + 100 = 142.
									lowerGraImg.DrawImage(scrollBarOff, new Rectangle(Img.Width - arrowUp.Width, 30 + arrowUp.Height + seleted_cheat * ((Img.Height - statusBar.Height - arrowDown.Height - 1 - arrowUp.Height) / 3), scrollBarOff.Width, scrollBarOff.Height));
								} catch {
								}
								try {
									lowerGraImg.DrawImage(arrowDown, new Rectangle(Img.Width - arrowDown.Width, Img.Height - statusBar.Height - arrowDown.Height, arrowDown.Width, arrowDown.Height));
								} catch {
								}
							}
							try {
								lowerGraImg.DrawImage(saveBtn, new Rectangle(0, Img.Height - saveBtn.Height, saveBtn.Width, saveBtn.Height));
							} catch {
							}
							try {
								lowerGraImg.DrawImage(backBtn, new Rectangle(Img.Width - backBtn.Width, Img.Height - backBtn.Height, backBtn.Width, backBtn.Height));
							} catch {
							}
							break;
					}

					// The overlay is drawn after the layout so it covers it, and only modes 1 and
					// 2 have one. Both list _ON above _OFF in 16 px entries, and the text uses
					// whatever titleFont the layout left set.
					if (show_comboBox == 1) {
						titleText = new SolidBrush(Color.Black);
						switch (menuMode) {
							case 1:
								// Mode 1's box is fixed at (92, 59), 127 by 34 px, beside the
								// single value field, and its highlight uses SEL_RECT_ALPHA.
								lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(92, 59, 127, 34));
								for (int i = 0; i < 2; i++) {
									if (selected_show_comboBox == i) {
										rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
										alpha = classInfo.colorConvert_Alpha(classInfo.SEL_RECT_ALPHA);
										titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
										lowerGraImg.FillRectangle(titleText, 93, 60 + 16 * i, 125, 16);
										rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
									} else {
										rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
									}
									titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
									if (i == 0) {
										lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, 93, 60);
									}
									if (i == 1) {
										lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, 93, 76);
									}
								}
								break;
							case 2:
								// In mode 2 the box follows the open row: its top is at y 59, 90
								// or 121 for selected_comboBox 0, 1 or 2, 31 px apart like the
								// rows. Any other value draws no box. The highlight uses
								// TITLE_BAR_ALPHA.
								if (selected_comboBox == 0) {
									lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(69, 59, 127, 34));
									for (int i = 0; i < 2; i++) {
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
											alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
											titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
											lowerGraImg.FillRectangle(titleText, 69, 59 + 16 * i, 125, 16);
										}
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
										} else {
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										}
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										if (i == 0) {
											lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, 69, 60);
										}
										if (i == 1) {
											lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, 69, 76);
										}
									}
								} else if (selected_comboBox == 1) {
									lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(69, 90, 127, 34));
									for (int i = 0; i < 2; i++) {
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
											alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
											titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
											lowerGraImg.FillRectangle(titleText, 69, 90 + 16 * i, 125, 16);
										}
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
										} else {
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										}
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										if (i == 0) {
											lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, 69, 90);
										}
										if (i == 1) {
											lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, 69, 106);
										}
									}
								} else if (selected_comboBox == 2) {
									lowerGraImg.DrawRectangle(new Pen(titleText), new Rectangle(69, 121, 127, 34));
									for (int i = 0; i < 2; i++) {
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.SEL_RECT_RGB);
											alpha = classInfo.colorConvert_Alpha(classInfo.TITLE_BAR_ALPHA);
											titleText = new SolidBrush(Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]));
											lowerGraImg.FillRectangle(titleText, 69, 121 + 16 * i, 125, 16);
										}
										if (selected_show_comboBox == i) {
											rgb = classInfo.colorConvert(classInfo.TEXT_SEL_RGB);
										} else {
											rgb = classInfo.colorConvert(classInfo.TEXT_RGB);
										}
										titleText = new SolidBrush(Color.FromArgb(rgb[0], rgb[1], rgb[2]));
										if (i == 0) {
											lowerGraImg.DrawString(classLanguage._ON, titleFont, titleText, 69, 121);
										}
										if (i == 1) {
											lowerGraImg.DrawString(classLanguage._OFF, titleFont, titleText, 69, 137);
										}
									}
								}
								break;
						}
					}

					// The lower screen is copied out here; after the pause the loop runs again
					// only when Emulate is nonzero.
					graLower.DrawImage(Img, 0, 0);
					Thread.Sleep(sleep);
				} while (Emulate != 0);
			} finally {
				// Runs whether the loop ended normally or by an exception. It releases the
				// surfaces, each part that loaded, the icon and both backgrounds, and finally the
				// two Graphics the caller passed in.
				lowerGraImg.Dispose();
				GraImg.Dispose();
				Img.Dispose();

				if (underLine != null)
					underLine.Dispose();
				if (tableBtnOn != null)
					tableBtnOn.Dispose();
				if (tableBtnOff != null)
					tableBtnOff.Dispose();
				if (statusBar != null)
					statusBar.Dispose();
				if (start != null)
					start.Dispose();
				if (scrollBarOn != null)
					scrollBarOn.Dispose();
				if (scrollBarOff != null)
					scrollBarOff.Dispose();
				if (scrollBarBg != null)
					scrollBarBg.Dispose();
				if (sbSlip != null)
					sbSlip.Dispose();
				if (savebtn != null)
					savebtn.Dispose();
				if (saveBtn != null)
					saveBtn.Dispose();
				if (radioOn != null)
					radioOn.Dispose();
				if (radioOff != null)
					radioOff.Dispose();
				if (nextbtn != null)
					nextbtn.Dispose();
				if (icosoftreset != null)
					icosoftreset.Dispose();
				if (icohavecheat != null)
					icohavecheat.Dispose();
				if (icohavecheat != null)
					icohavecheat.Dispose();
				if (icodownplay != null)
					icodownplay.Dispose();
				if (icodmaread != null)
					icodmaread.Dispose();
				if (icocheat != null)
					icocheat.Dispose();
				if (folder != null)
					folder.Dispose();
				if (comboBox != null)
					comboBox.Dispose();
				if (closeBtn != null)
					closeBtn.Dispose();
				if (chtOn != null)
					chtOn.Dispose();
				if (chtOff != null)
					chtOff.Dispose();
				if (cancelBtn != null)
					cancelBtn.Dispose();
				if (btnOn != null)
					btnOn.Dispose();
				if (btnOff != null)
					btnOff.Dispose();
				if (backBtn != null)
					backBtn.Dispose();
				if (arrowUp != null)
					arrowUp.Dispose();
				if (arrowDown != null)
					arrowDown.Dispose();

				icon.Dispose();
				bitBottom.Dispose();
				bitTop.Dispose();
				graLower.Dispose();
				graUpper.Dispose();
			}
		}
	}
}
