/*
 * Sets the IIS transport that every DataClient shares, then opens the test form.
 */
using System;
using System.Windows.Forms;
using BrasaRex.Client;
using BrasaRex.IIS;

namespace TalreNo {
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			DataClient.BrasaRexClient = new BrasaRexClientIIS();
			Application.Run(new FormWSTest());
		}
	}
}
