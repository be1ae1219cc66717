/*
 * Checks adding a route through the main window's but_Add button and its Form_NewSRV dialog, and
 * the Ctrl+M window of active route values. Every test starts from a freshly reset registry, since
 * xUnit builds a new class instance for each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
//---------------------------------------------
namespace SetAiscoServer.Tests
{
	/// <summary>
	/// Добавление маршрута (Form_NewSRV) и окно параметров MQ (Ctrl+M)
	/// </summary>
	public class AddTests
	{
		public AddTests()
		{
			Window.Reset();
		}

		// Ответ диалогу Form_NewSRV: номер и адрес, затем OK
		private static Action<Form> NewSrv(string Num, string IP)
		{
			// The OK button must still be disabled after only the number is typed; setting Text
			// raises TextChanged, which enables it once the address follows.
			return f =>
			{
				Button OK = Window.Find<Button>(f, "but_OK");
				Window.Find<TextBox>(f, "textBox_Num").Text = Num;
				Assert.False(OK.Enabled);
				Window.Find<TextBox>(f, "textBox_IPAd").Text = IP;
				OK.PerformClick();
			};
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Add_MakesRouteAndCompanionKeysFromTemplate()
		{
			using (Window w = new Window())
			{
				// Server number 3 yields route KB_MQ3 on SERVER03, placed third in the list and
				// selected.
				Assert.Equal(new[] { "Новый маршрут" }, w.Click("but_Add", NewSrv("3", "127.0.0.3")));
				Assert.Equal("KB_MQ3 SERVER03", w.Routes[2]);
				Assert.True(w.List.Items[2].Selected);
			}
			foreach (string Key in new[] { "Router\\KB_MQ3", "Router\\RegAuth_SERVER03" })
			{
				Assert.Equal("SERVER03.QM", Window.Value(Key, "QueueManager"));
				Assert.Equal("NODE1.CHL3", Window.Value(Key, "ChannelName"));
				Assert.Equal("127.0.0.3(1414)", Window.Value(Key, "ConnectionName"));
			}
			Assert.Equal("KB.REQUEST", Window.Value("Router\\KB_MQ3", "PutQueue"));
			Assert.Equal("SERVER01", Window.Value("Router\\RegAuth_SERVER03", "ServID"));
			// PutQueue and the RegAuth ServID are expected from the template route rather than
			// from the entered number.
			Assert.Equal(2, Window.Value("Router\\DefaultChlType_SERVER03", "ChlType"));
		}

		[Fact]
		public void Add_NeverReplacesActiveRoute()
		{
			Window.SetValue("Router\\KB", "Path", ":KB_MQ2");
			using (Window w = new Window())
			{
				// Number 2 names the existing active route KB_MQ2: the dialog gets NewSrv, the
				// first follow-up box gets OK and the second the default OK, and afterwards KB_MQ2
				// keeps its address and description.
				Assert.Equal(new[] { "Новый маршрут", "Создание нового маршрута", "Создание нового маршрута" }, w.Click("but_Add", NewSrv("2", "127.0.0.9"), Window.OK));
			}
			Assert.Equal("127.0.0.2(1414)", Window.Value("Router\\KB_MQ2", "ConnectionName"));
			Assert.Equal("Резервный сервер", Window.Value("Router\\KB_MQ2", ""));
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void CtrlM_ShowsActiveRouteValues()
		{
			Window.SetValue("Router\\KB", "Path", ":KB_MQ2");
			using (Window w = new Window())
			{
				string[] Values = null;
				Assert.Equal(new[] { "Параметры MQ" }, w.Key(Keys.Control | Keys.M, f =>
				{
					Values = Window.Find<ListView>(f, "ListView_Params").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
					f.Close();
				}));
				Assert.Contains("QueueManager=SERVER02.QM", Values);
				Assert.Contains("ConnectionName=127.0.0.2(1414)", Values);
			}
		}
	}
}
