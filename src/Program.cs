/*
 * Runs the main Syn window as the application's message loop.
 */
using System;
using System.Windows.Forms;

namespace Syn {
	static class Program {
		[STAThread]
		static void Main() => Application.Run(new Syn());
	}
}
