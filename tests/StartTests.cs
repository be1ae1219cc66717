/*
 * Checks what the main window does on opening: the route list with the active one starred, the
 * first row's fields, the start and finish log lines, and the prompts when no active route is
 * recorded.
 */
using System;
using Xunit;
//---------------------------------------------
namespace SetAiscoServer.Tests
{
	public class StartTests
	{
		public StartTests()
		{
			Window.Reset();
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Start_ListsRoutesMarksActiveAndFillsFirst()
		{
			using (Window w = new Window())
			{
				Assert.Empty(w.Shown);
				Assert.Equal(new[] { "KB_MQ* SERVER01", "KB_MQ2 SERVER02" }, w.Routes);
				Assert.True(w.List.Items[0].Selected);
				Assert.Equal("KB_MQ", w.Text("groupBox_KBMQ"));
				Assert.Equal("SERVER01.QM", w.Text("textBox_MQMgr"));
				Assert.Equal("NODE1.CHL", w.Text("textBox_ChlName"));
				Assert.Equal("1", w.Text("textBox_IP4"));
			}
			string Log = Window.Log;
			Assert.Contains("SetAISCOServer запущен", Log);
			// Closing the form in Dispose writes the finish line, which must be the last one in
			// the log.
			Assert.EndsWith("SetAISCOServer закончил работу" + Environment.NewLine, Log);
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Start_WithoutActiveRoute_AsksAndMakesKB_MQActive()
		{
			Window.SetValue("Router\\KB", "Path", "");
			using (Window w = new Window(Window.OK, Window.OK))
			{
				// An empty Path brings two prompts, both answered OK, after which KB_MQ is made
				// active.
				Assert.Equal(new[] { "Чтение активного сервера", "Чтение списка серверов" }, w.Shown);
				Assert.Equal(":KB_MQ", Window.Value("Router\\KB", "Path"));
				Assert.Equal("KB_MQ* SERVER01", w.Routes[0]);
			}
			// Без раздела Router\KB - то же предложение, без исключения
			Microsoft.Win32.Registry.LocalMachine.DeleteSubKey("SOFTWARE\\VELVERO\\Router\\KB");
			// Here the second prompt is answered Cancel; the test only requires both prompts to
			// appear.
			using (Window w = new Window(Window.OK, Window.Cancel))
				Assert.Equal(new[] { "Чтение активного сервера", "Чтение списка серверов" }, w.Shown);
		}
	}
}
