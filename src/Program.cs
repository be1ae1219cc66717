/*
 * Entry point: runs the ServerParamForm main window on an STA thread, as Windows Forms requires.
 */
using System;
using System.Windows.Forms;
//---------------------------------------------
namespace SetAiscoServer
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ServerParamForm());
		}
	}
}
