using System;
using System.Globalization;

namespace TTmenu_OS_Skin_Editor {
	/// <summary>
	/// The skin's colours, kept as the text a skin's settings hold (hex RRGGBB for a colour, hex
	/// 00 to FF for an alpha), and the sample ROM list that the preview draws.
	/// </summary>
	class info {
		public String MSG_RECT_BG_RGB = "000080";
		public String MSG_RECT_BG_ALPHA = "80";
		public String MSG_RECT_TEXT_RGB = "FFFFFF";
		public String TEXT_RGB = "000000";
		public String TEXT_SEL_RGB = "FFFFFF";
		public String SEL_RECT_RGB = "0000FF";
		public String SEL_RECT_ALPHA = "C0";
		public String TITLE_BAR_ALPHA = "A0";
		public String SCROLL_BAR_RGB = "808080";
		public String SCROLL_BAR_ALPHA = "80";

		public int romsize = 4;
		public String[] romname = { "Sample Game A", "Sample Game B", "Sample Game C", "Sample Game D" };
		public String[] romunit = { "Mb", "Mb", "Mb", "Kb" };
		/// <summary>
		/// Flags per ROM, 1 meaning set: 0 DMA read, 1 soft reset, 2 cheat on, 3 has cheats, 4
		/// download play. Index 5 is the size number shown before romunit.
		/// </summary>
		public int[,] rominfo = {
			{ 1, 1, 1, 1, 0, 128 },
			{ 0, 0, 0, 1, 1, 64 },
			{ 0, 1, 0, 0, 0, 32 },
			{ 1, 0, 0, 0, 1, 512 }
		};
		public int cheat_max = 3;
		public int[,] cheat_enable = {
			{ 1, 0, 1 },
			{ 0, 1, 0 },
			{ 0, 0, 0 },
			{ 0, 0, 0 }
		};
		/// <summary>
		/// The three game options of page 2: DMA read, soft reset and cheat. 1 shows OFF.
		/// </summary>
		public int[] rominfo_tmp = { 0, 1, 0 };

		public info() {
		}

		/// <summary>
		/// Turns hex RRGGBB text into red, green and blue, each 0 to 255.
		/// </summary>
		public int[] colorConvert(String s) {
			int rgb = Int32.Parse(s, NumberStyles.HexNumber);
			return new int[] { (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF };
		}
		/// <summary>
		/// Turns hex 00 to FF text into an alpha from 0 to 255.
		/// </summary>
		public int colorConvert_Alpha(String s) {
			return Int32.Parse(s, NumberStyles.HexNumber);
		}
	}
}
