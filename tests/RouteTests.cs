/*
 * Drives the main window against the reset sample registry: viewing a route fills the edit fields,
 * saving writes them back, deleting and activating touch the companion keys, F5 rereads the list
 * and the key and click handlers enforce the input rules. Each test names the modal boxes it
 * expects by title, answering them with OK unless told otherwise, then checks the registry
 * directly through Window.Value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
//---------------------------------------------
namespace SetAiscoServer.Tests
{
	/// <summary>
	/// Просмотр, сохранение, удаление маршрута, активный сервер, F5 и правила ввода
	/// </summary>
	public class RouteTests
	{
		public RouteTests()
		{
			Window.Reset();
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void View_FillsFieldsAndWarnsOnBadAddress()
		{
			using (Window w = new Window())
			{
				w.Select(1);
				Assert.Equal("KB_MQ2", w.Text("groupBox_KBMQ"));
				Assert.Equal(new[] { "127", "0", "0", "2", "1414" }, new[] { "textBox_IP1", "textBox_IP2", "textBox_IP3", "textBox_IP4", "textBox_Port" }.Select(w.Text));
				Assert.Equal("NODE1.CHL2", w.Text("textBox_ChlName"));
				Assert.Equal("SERVER02.QM", w.Text("textBox_MQMgr"));
				Assert.Equal("Резервный сервер", w.Text("textBox_Descr"));
				Assert.True(w.Find<CheckBox>("checkBox_Auth").Checked);
				Assert.True(w.Find<CheckBox>("checkBox_Crypt").Checked);
				Assert.False(w.Find<CheckBox>("checkBox_Zip").Checked);
				// Merely viewing a route leaves the save button disabled.
				Assert.False(w.Find<Button>("but_SaveServerData").Enabled);

				Window.SetValue("Router\\KB_MQ2", "ConnectionName", "server2(1414)");
				w.Select(0);
				// The address is changed behind the window to a host name; leaving and reselecting
				// the row rereads it and warns, and Distinct lets the check pass whether the box
				// appears once or more.
				Assert.Equal(new[] { "Чтение параметров сервера" }, Window.Modal(() => w.Select(1)).Distinct());
			}
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Save_RebuildsRouteFromFieldsAndTemplate()
		{
			using (Window w = new Window())
			{
				w.Select(1);
				w.Find<TextBox>("textBox_IP4").Text = "9";
				w.Find<TextBox>("textBox_ChlName").Text = "node1.chl7";
				// CheckBox has no PerformClick, so its protected OnClick is invoked to toggle
				// Crypt as a user click would.
				Window.Raise(w.Find<CheckBox>("checkBox_Crypt"), "OnClick", EventArgs.Empty);
				Assert.Equal(new[] { "Сохранение параметров сервера" }, w.Click("but_SaveServerData"));
			}
			Assert.Equal("127.0.0.9(1414)", Window.Value("Router\\KB_MQ2", "ConnectionName"));
			Assert.Equal("NODE1.CHL7", Window.Value("Router\\KB_MQ2", "ChannelName"));
			// Exact MQTransportType expected once Crypt is cleared with Auth still set.
			Assert.Equal(-2147483646, Window.Value("Router\\KB_MQ2", "MQTransportType"));
			Assert.Equal("KB.REQUEST", Window.Value("Router\\KB_MQ2", "PutQueue"));
			// PutQueue and WaitInterval are not on the form and are expected from the template
			// route.
			Assert.Equal(30000, Window.Value("Router\\KB_MQ2", "WaitInterval"));
			Assert.Contains("Изменены настройки маршрута KB_MQ2. (Сервер SERVER02)", Window.Log);
		}

		[Fact]
		public void Save_RefusesBadAddressOrChannel()
		{
			using (Window w = new Window())
			{
				w.Select(1);
				w.Find<TextBox>("textBox_IP1").Text = "256";
				// An octet of 256 is refused with one message box, and so is the channel name
				// NODE1 below; the registry keeps both old values.
				Assert.Equal(new[] { "Сохранение параметров сервера" }, w.Click("but_SaveServerData"));
				w.Find<TextBox>("textBox_IP1").Text = "127";
				w.Find<TextBox>("textBox_ChlName").Text = "NODE1";
				Assert.Equal(new[] { "Сохранение параметров сервера" }, w.Click("but_SaveServerData"));
			}
			Assert.Equal("127.0.0.2(1414)", Window.Value("Router\\KB_MQ2", "ConnectionName"));
			Assert.Equal("NODE1.CHL2", Window.Value("Router\\KB_MQ2", "ChannelName"));
		}

		[Fact]
		public void Save_ActiveRoute_AsksAndReappliesIt()
		{
			using (Window w = new Window())
			{
				w.Find<TextBox>("textBox_IP4").Text = "5";
				// With nothing selected, row 0, the active KB_MQ, is shown; saving it brings two
				// boxes with the same title, both answered OK, and the new address also reaches
				// KB_SERVER_ROUTING.
				Assert.Equal(new[] { "Сохранение параметров сервера", "Сохранение параметров сервера" }, w.Click("but_SaveServerData"));
			}
			Assert.Equal("127.0.0.5(1414)", Window.Value("Router\\KB_MQ", "ConnectionName"));
			Assert.Equal("127.0.0.5(1414)", Window.Value("Router\\KB_SERVER_ROUTING", "ConnectionName"));
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Delete_RemovesRouteAndCompanionKeys()
		{
			using (Window w = new Window())
			{
				w.Select(1);
				Assert.Equal(new[] { "Удаление маршрута" }, w.Click("but_Del"));
				// Only the template row remains, still marked active.
				Assert.Equal(new[] { "KB_MQ* SERVER01" }, w.Routes);
			}
			Assert.Null(Window.Value("Router\\KB_MQ2", "QueueManager"));
			Assert.Null(Window.Value("Router\\RegAuth_SERVER02", "ServID"));
			Assert.Null(Window.Value("Router\\DefaultChlType_SERVER02", "ChlType"));
			// Companion keys of other servers stay in place.
			Assert.Equal("SERVER01", Window.Value("Router\\RegAuth_SERVER01", "ServID"));
		}

		[Fact]
		public void Delete_RefusesTemplateAndActiveRoute()
		{
			Window.SetValue("Router\\KB", "Path", ":KB_MQ2");
			using (Window w = new Window())
			{
				// Here row 0 is the template KB_MQ and row 1 the active KB_MQ2; both deletions are
				// refused with one box each and the list is unchanged.
				Assert.Equal(new[] { "Удаление маршрута" }, w.Click("but_Del"));
				w.Select(1);
				Assert.Equal(new[] { "Удаление маршрута" }, w.Click("but_Del"));
				Assert.Equal(new[] { "KB_MQ SERVER01", "KB_MQ2* SERVER02" }, w.Routes);
			}
			Assert.NotNull(Window.Value("Router\\KB_MQ", "QueueManager"));
			Assert.NotNull(Window.Value("Router\\KB_MQ2", "QueueManager"));
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void MakeActive_WritesServerToDependentKeys()
		{
			using (Window w = new Window())
			{
				w.Select(1);
				Assert.Equal(new[] { "Установка активного сервера" }, w.Click("but_Active"));
				Assert.Equal(new[] { "KB_MQ SERVER01", "KB_MQ2* SERVER02" }, w.Routes);
			}
			// Activation writes the route with its leading colon to both Router\KB and
			// Router\UPDATE_SERVER.
			Assert.Equal(":KB_MQ2", Window.Value("Router\\KB", "Path"));
			Assert.Equal(":KB_MQ2", Window.Value("Router\\UPDATE_SERVER", "Path"));
			Assert.Equal("SERVER02", Window.Value("AISCO\\RegAuth", "ServID"));
			Assert.Equal("NODE1", Window.Value("AISCO\\RegAuth", "NodeID"));
			foreach (string Serv in new[] { "KB_SERVER_ROUTING", "KeyMgr_REMOTE", "KeyMgrCN" })
			{
				Assert.Equal("SERVER02.QM", Window.Value("Router\\" + Serv, "QueueManager"));
				Assert.Equal("NODE1.CHL2", Window.Value("Router\\" + Serv, "ChannelName"));
				Assert.Equal("127.0.0.2(1414)", Window.Value("Router\\" + Serv, "ConnectionName"));
			}
			Assert.Equal("SERVER02.KEYMGR.IN", Window.Value("Router\\KeyMgr_REMOTE", "PutQueue"));
			// KeyMgr_REMOTE gets a PutQueue named after the new server, while KB_SERVER_ROUTING
			// keeps its SERVER01 queue.
			Assert.Equal("SERVER01.ROUTING.IN", Window.Value("Router\\KB_SERVER_ROUTING", "PutQueue"));
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void Refresh_F5ListsRouteAddedBehindTheWindow()
		{
			using (Window w = new Window())
			{
				Window.SetValue("Router\\KB_MQ4", "QueueManager", "SERVER04.QM");
				// F5 shows no boxes, yet the list now includes the key written straight into the
				// registry.
				Assert.Empty(w.Key(Keys.F5));
				Assert.Contains("KB_MQ4 SERVER04", w.Routes);
			}
		}

		//-------------------------------------------------------------------------
		[Fact]
		public void EditRules_DigitsOnlyChainedSecurityAndFilledAddress()
		{
			using (Window w = new Window())
			{
				KeyPressEventArgs Letter = new KeyPressEventArgs('a');
				KeyPressEventArgs Digit = new KeyPressEventArgs('7');
				Window.Raise(w.Find<TextBox>("textBox_IP2"), "OnKeyPress", Letter);
				Window.Raise(w.Find<TextBox>("textBox_Port"), "OnKeyPress", Digit);
				// A non-digit is cancelled by replacing KeyChar with '\0'; digits pass unchanged.
				Assert.Equal('\0', Letter.KeyChar);
				Assert.Equal('7', Digit.KeyChar);

				Window.Raise(w.Find<CheckBox>("checkBox_Auth"), "OnClick", EventArgs.Empty);
				// Clearing Auth also clears and locks Crypt and locks Zip, and counts as an edit
				// that enables saving.
				Assert.False(w.Find<CheckBox>("checkBox_Crypt").Checked);
				Assert.False(w.Find<CheckBox>("checkBox_Crypt").Enabled);
				Assert.False(w.Find<CheckBox>("checkBox_Zip").Enabled);
				Assert.True(w.Find<Button>("but_SaveServerData").Enabled);

				w.Find<TextBox>("textBox_IP3").Text = "";
				// An empty octet disables saving again.
				Assert.False(w.Find<Button>("but_SaveServerData").Enabled);
			}
		}
	}
}
