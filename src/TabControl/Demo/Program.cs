/*
 * Starts the app by running the demo form until it closes.
 */
using System;
using System.Windows.Forms;

namespace TabControl.Demo
{
	static class Program
	{
		[MTAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
