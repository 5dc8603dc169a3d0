using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TTmenu_OS_Skin_Editor {
	/// <summary>
	/// The editor's window: the upper and lower screens of the preview, and the controls that
	/// choose the skin, the texts and the layout and set each page's state on one DrawMenu.
	/// </summary>
	class MainForm : Form {
		public DrawMenu classDraw = new DrawMenu();
		public PictureBox pictureUpper = new PictureBox();
		public PictureBox pictureLower = new PictureBox();
		public Label labelFolder = new Label();
		public Label labelUpper = new Label();
		public Label labelLower = new Label();
		public ComboBox comboMode = new ComboBox();
		public ComboBox comboLanguage = new ComboBox();
		public ComboBox comboLayout = new ComboBox();
		public NumericUpDown numericRom = new NumericUpDown();
		public NumericUpDown numericCheat = new NumericUpDown();
		public NumericUpDown numericComboBox = new NumericUpDown();
		public NumericUpDown numericShowComboBox = new NumericUpDown();
		public CheckBox checkShowComboBox = new CheckBox();
		public CheckBox checkResetDefault = new CheckBox();
		public CheckBox checkShowError = new CheckBox();
		public CheckBox checkEmulate = new CheckBox();
		/// <summary>
		/// The thread that runs drawingPicture while Emulate is on, null otherwise.
		/// </summary>
		public Thread emulateThread;

		private int rowY = 10;

		public MainForm() {
			Text = "Skin Editor";
			ClientSize = new Size(760, 434);
			pictureUpper.SetBounds(10, 10, 256, 192);
			pictureLower.SetBounds(10, 212, 256, 192);
			pictureUpper.Image = new Bitmap(256, 192);
			pictureLower.Image = new Bitmap(256, 192);
			Controls.Add(pictureUpper);
			Controls.Add(pictureLower);

			Button buttonFolder = new Button();
			buttonFolder.Text = "Parts folder...";
			buttonFolder.Click += delegate {
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				if (dialog.ShowDialog() == DialogResult.OK)
					setFolder(dialog.SelectedPath);
			};
			addRow(buttonFolder, labelFolder);
			Button buttonUpper = new Button();
			buttonUpper.Text = "Upper background...";
			buttonUpper.Click += delegate {
				chooseBackground("Upper");
			};
			addRow(buttonUpper, labelUpper);
			Button buttonLower = new Button();
			buttonLower.Text = "Lower background...";
			buttonLower.Click += delegate {
				chooseBackground("Lower");
			};
			addRow(buttonLower, labelLower);

			comboMode.DropDownStyle = ComboBoxStyle.DropDownList;
			comboMode.Items.AddRange(new Object[] { "File list", "System options", "Game options", "Cheat folder", "Cheat list" });
			addRow("Page", comboMode);
			numericRom.Maximum = classDraw.classInfo.romsize - 1;
			addRow("Selected ROM", numericRom);
			numericCheat.Maximum = classDraw.classInfo.cheat_max - 1;
			addRow("Selected cheat", numericCheat);
			numericComboBox.Maximum = 2;
			addRow("Selected option", numericComboBox);
			numericShowComboBox.Maximum = 1;
			addRow("Selected ON/OFF", numericShowComboBox);
			addRow("Drop-down open", checkShowComboBox);
			addRow("Soft reset default OFF", checkResetDefault);
			addRow("Show errors", checkShowError);
			addRow("Emulate", checkEmulate);
			comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			comboLanguage.Items.AddRange(new Object[] { "English", "Japanese", "language.ini" });
			addRow("Language", comboLanguage);
			comboLayout.DropDownStyle = ComboBoxStyle.DropDownList;
			comboLayout.Items.AddRange(new Object[] { "Custom", "English", "Simplified Chinese", "Traditional Chinese", "Japanese" });
			addRow("Layout", comboLayout);

			classDraw.classLanguage.languageEng();
			comboLanguage.SelectedIndex = 0;
			comboLayout.SelectedIndex = 1;
			comboMode.SelectedIndex = 0;
			comboMode.SelectedIndexChanged += stateChanged;
			numericRom.ValueChanged += stateChanged;
			numericCheat.ValueChanged += stateChanged;
			numericComboBox.ValueChanged += stateChanged;
			numericShowComboBox.ValueChanged += stateChanged;
			checkShowComboBox.CheckedChanged += stateChanged;
			checkResetDefault.CheckedChanged += stateChanged;
			checkShowError.CheckedChanged += stateChanged;
			checkEmulate.CheckedChanged += delegate {
				setEmulate(checkEmulate.Checked);
			};
			comboLanguage.SelectedIndexChanged += delegate {
				setLanguage(comboLanguage.SelectedIndex);
			};
			comboLayout.SelectedIndexChanged += delegate {
				setLayout(comboLayout.SelectedIndex);
			};
			stateChanged(null, null);
		}

		private void addRow(String text, Control control) {
			Label label = new Label();
			label.Text = text;
			addRow(label, control);
		}

		private void addRow(Control left, Control right) {
			left.SetBounds(276, rowY, 140, 24);
			right.SetBounds(424, rowY, 326, 24);
			Controls.Add(left);
			Controls.Add(right);
			rowY += 30;
		}

		private void chooseBackground(String point) {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Bitmaps (*.bmp)|*.bmp|All files (*.*)|*.*";
			if (dialog.ShowDialog() == DialogResult.OK)
				setBackground(point, dialog.FileName);
		}

		/// <summary>
		/// Sets the folder of the skin's parts and shows them.
		/// </summary>
		public void setFolder(String path) {
			classDraw.setFilePath(path);
			labelFolder.Text = path;
			setEmulate(checkEmulate.Checked);
		}

		/// <summary>
		/// Sets the "Upper" or "Lower" background, shows the path DrawMenu holds, and the screen.
		/// </summary>
		public void setBackground(String point, String path) {
			classDraw.changeSkin(point, path);
			(point == "Upper" ? labelUpper : labelLower).Text = classDraw.getSkinPath(point);
			setEmulate(checkEmulate.Checked);
		}

		/// <summary>
		/// 0 English, 1 Japanese, 2 language.ini beside the program. When language.ini can't be
		/// read, a message says so and the texts stay as they were.
		/// </summary>
		public void setLanguage(int index) {
			try {
				switch (index) {
					case 0:
						classDraw.classLanguage.languageEng();
						break;
					case 1:
						classDraw.classLanguage.languageJap();
						break;
					case 2:
						classDraw.classLanguage.loadLanguage();
						break;
				}
			} catch (Exception e) {
				MessageBox.Show("language.ini could not be read: " + e.Message);
			}
			redraw();
		}

		/// <summary>
		/// 0 custom, 1 English, 2 Simplified Chinese, 3 Traditional Chinese, 4 Japanese positions.
		/// </summary>
		public void setLayout(int index) {
			switch (index) {
				case 0:
					classDraw.classLanguage.language_value();
					break;
				case 1:
					classDraw.classLanguage.languageEng_value();
					break;
				case 2:
					classDraw.classLanguage.languageChs_value();
					break;
				case 3:
					classDraw.classLanguage.languageCht_value();
					break;
				case 4:
					classDraw.classLanguage.languageJap_value();
					break;
			}
			redraw();
		}

		private void stateChanged(Object sender, EventArgs e) {
			classDraw.menuMode = comboMode.SelectedIndex;
			classDraw.selected_rom = (int) numericRom.Value;
			classDraw.seleted_cheat = (int) numericCheat.Value;
			classDraw.selected_comboBox = (int) numericComboBox.Value;
			classDraw.selected_show_comboBox = (int) numericShowComboBox.Value;
			classDraw.show_comboBox = checkShowComboBox.Checked ? 1 : 0;
			classDraw.setting_ResetDefault = checkResetDefault.Checked ? 1 : 0;
			classDraw.showError = checkShowError.Checked ? 1 : 0;
			redraw();
		}

		/// <summary>
		/// Draws both screens once into the pictures, which keep them when the window repaints.
		/// While Emulate runs, its loop shows each change by itself.
		/// </summary>
		public void redraw() {
			if (emulateThread != null)
				return;
			classDraw.drawingPicture(Graphics.FromImage(pictureUpper.Image), Graphics.FromImage(pictureLower.Image));
			pictureUpper.Invalidate();
			pictureLower.Invalidate();
		}

		/// <summary>
		/// Ends a running Emulate loop, then either starts it again on a new thread, drawing
		/// straight onto the two screens, or draws both screens once.
		/// </summary>
		public void setEmulate(bool on) {
			stopEmulate();
			if (!on) {
				redraw();
				return;
			}
			classDraw.Emulate = 1;
			Graphics upper = pictureUpper.CreateGraphics();
			Graphics lower = pictureLower.CreateGraphics();
			emulateThread = new Thread(delegate() {
				classDraw.drawingPicture(upper, lower);
			});
			emulateThread.IsBackground = true;
			emulateThread.Start();
		}

		private void stopEmulate() {
			classDraw.Emulate = 0;
			if (emulateThread != null)
				emulateThread.Join();
			emulateThread = null;
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			stopEmulate();
			base.OnFormClosing(e);
		}
	}
}
