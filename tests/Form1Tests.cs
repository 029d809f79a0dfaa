/*
 * Runs Form1 by clicking its first control, then checks the ZPL lines written to a port file in
 * the directory named by ZPL_PORT_DIR. When that variable is not set, it checks instead that a
 * message box comes up.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZPL_DEMO.Tests
{
	public class Form1Tests
	{
		// Shows Form1 as Program.Main builds it and clicks TEST; true when a message box came up
		static bool ClickTest()
		{
			bool messageShown = false;
			Form1 form = new Form1();
			form.Show();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 500;
			// Fires while PerformClick is still running, because a modal dialog keeps pumping
			// messages, and closes every open form other than Form1, recording that one was shown.
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
				{
					messageShown = true;
					open.Close();
				}
			};
			timer.Start();
			((System.Windows.Forms.Button)form.Controls[0]).PerformClick();
			timer.Stop();
			form.Close();
			return messageShown;
		}

		[Fact]
		public void TestPrintsTheDemoLabel()
		{
			string portDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(portDir);
			Environment.SetEnvironmentVariable("ZPL_PORT_DIR", portDir);

			Assert.False(ClickTest());

			string[] lines = File.ReadAllLines(Path.Combine(portDir, "001583C332C4"));
			byte[] image = File.ReadAllBytes(Path.Combine("Program Files", "ZPL_DEMO", "1.bmp"));
			string[] expected = {
				"~DYR:1,A,B," + image.Length + ",0," + BitConverter.ToString(image).Replace("-", "") + "^FO100,50^IMR:1.BMP^FS",
				"^FO100,150^BY2^B7N,20,2,5,5,N^FD0010101101^FS",
				"^FO100,900^AGN,40,40^FD你好^FS",
				"^FO500,1000^GD50,50,20,B,R^FS",
				"^FO100,1200^GB100,100,60,B,3^FS",
			};
			Assert.Equal("^XA", lines.First());
			Assert.Equal("^XZ", lines.Last());
			// The filter keeps only the expected lines, so other commands may sit between them,
			// but these must each appear once and in this order.
			Assert.Equal(expected, lines.Where(expected.Contains));
		}

		[Fact]
		public void TestWithoutPortShowsMessageAndWritesNothing()
		{
			Environment.SetEnvironmentVariable("ZPL_PORT_DIR", null);

			Assert.True(ClickTest());
			Assert.False(File.Exists("001583C332C4"));
		}
	}
}
