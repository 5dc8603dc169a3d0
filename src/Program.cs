using System;
using System.Windows.Forms;

namespace TTmenu_OS_Skin_Editor {
	static class Program {
		/// <summary>
		/// Opens the editor's main window.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
