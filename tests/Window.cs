/*
 * Test harness that opens the real main window on a Mono registry kept in a fresh temporary folder
 * and reloaded from a sample tree before each test. Actions that may open modal boxes run through
 * Modal, whose timer answers each new window in turn and records its title. Helpers find controls
 * by name, read and write values under SOFTWARE\VELVERO and call protected On* methods by
 * reflection. Parallel runs are disabled because all tests share that registry, the log file and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
//---------------------------------------------
namespace SetAiscoServer.Tests
{
	/// <summary>
	/// Главное окно, показанное как в Program.cs, на реестре из образца stubs/registry.
	/// Модальные окна (MessageBox, диалоги) отвечаются по очереди из таймера.
	/// </summary>
	public class Window : IDisposable
	{
		/// <summary>
		/// Setting DialogResult on a modal form closes it with that result.
		/// </summary>
		public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
		public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

		public readonly ServerParamForm Form = new ServerParamForm();
		// Заголовки модальных окон, показанных при открытии
		public readonly List<string> Shown;

		//---------------------------------------------
		static Window()
		{
			// Реестр Mono для тестов - в новой временной папке
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
		}

		//---------------------------------------------
		public Window(params Action<Form>[] answers)
		{
			// Show runs under Modal so boxes raised while the form loads are answered instead of
			// blocking the test.
			Shown = Modal(Form.Show, answers);
		}

		//-------------------------------------------------------------------------
		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
			// Application.Exit при отказе оставляет сообщение выхода в очереди: снять его
			Application.DoEvents();
		}

		//-------------------------------------------------------------------------
		// Вернуть ветку SOFTWARE\VELVERO к образцу
		public static void Reset()
		{
			Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\VELVERO", false);
			Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry/LocalMachine/software/velvero"), "SOFTWARE\\VELVERO");
		}

		private static void Load(string Dir, string KeyName)
		{
			using (RegistryKey Key = Registry.LocalMachine.CreateSubKey(KeyName))
			{
				string Values = Path.Combine(Dir, "values.xml");
				// Each values.xml element sets one value from its name attribute, as an int when
				// type is 'int' and as a string otherwise; each subfolder becomes a subkey of the
				// same name.
				if (File.Exists(Values))
					foreach (XElement Val in XDocument.Load(Values).Root.Elements())
						Key.SetValue((string)Val.Attribute("name"), (string)Val.Attribute("type") == "int" ? (object)int.Parse(Val.Value) : Val.Value);
			}
			foreach (string Sub in Directory.GetDirectories(Dir))
				Load(Sub, KeyName + "\\" + Path.GetFileName(Sub));
		}

		//-------------------------------------------------------------------------
		// Журнал программы SetAiscoServer.log
		public static string Log
		{
			get { return File.ReadAllText(Path.ChangeExtension(typeof(ServerParamForm).Assembly.Location, ".log")); }
		}

		public static object Value(string KeyName, string Name)
		{
			RegistryKey Key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\VELVERO\\" + KeyName);
			// Returns null when the key or the value is missing, which the delete tests rely on.
			return Key == null ? null : Key.GetValue(Name);
		}

		public static void SetValue(string KeyName, string Name, object Val)
		{
			using (RegistryKey Key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\VELVERO\\" + KeyName))
				Key.SetValue(Name, Val);
		}

		//-------------------------------------------------------------------------
		// Выполнить действие, отвечая модальным окнам по очереди (сверх ответов - OK);
		// вернуть их заголовки
		public static List<string> Modal(Action Act, params Action<Form>[] answers)
		{
			List<string> shown = new List<string>();
			List<Form> done = new List<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			// The timer ticks on the UI thread while the modal loop inside Act pumps messages.
			// done keeps a form from being answered twice; answers are used by position, so with
			// answers NewSrv and OK and three windows, the third gets the default OK.
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!(f is ServerParamForm) && f.Visible && !done.Contains(f))
					{
						done.Add(f);
						shown.Add(f.Text);
						(shown.Count <= answers.Length ? answers[shown.Count - 1] : OK)(f);
					}
				}
			};
			timer.Start();
			try
			{
				Act();
			}
			finally
			{
				// Disposed in finally so a throwing action leaves no timer answering later
				// windows.
				timer.Dispose();
			}
			return shown;
		}

		//-------------------------------------------------------------------------
		public static T Find<T>(Form Owner, string Name) where T : Control
		{
			// Searches nested controls too and takes the first match; a missing name throws.
			return (T)Owner.Controls.Find(Name, true)[0];
		}

		public T Find<T>(string Name) where T : Control
		{
			return Find<T>(Form, Name);
		}

		public string Text(string Name)
		{
			return Find<Control>(Name).Text;
		}

		public ListView List
		{
			get { return Find<ListView>("ListView_Servers"); }
		}

		// Маршруты списка: имя, признак активного и сервер
		public string[] Routes
		{
			// Each row reads as name, active marker and server, e.g. 'KB_MQ* SERVER01'.
			get { return List.Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray(); }
		}

		//-------------------------------------------------------------------------
		// Выбрать маршрут в списке, как это делает сама программа
		public void Select(int Index)
		{
			List.Items[Index].Focused = true;
			List.Items[Index].Selected = true;
		}

		public List<string> Click(string Name, params Action<Form>[] answers)
		{
			return Modal(Find<Button>(Name).PerformClick, answers);
		}

		public List<string> Key(Keys KeyData, params Action<Form>[] answers)
		{
			// Calls OnKeyDown on the form directly, so no focus or real keyboard is needed.
			return Modal(() => Raise(Form, "OnKeyDown", new KeyEventArgs(KeyData)), answers);
		}

		public static void Raise(Control Target, string Method, EventArgs e)
		{
			// Looks up the non-public method on Control, such as OnClick or OnKeyDown; invoking it
			// dispatches virtually, so overrides in CheckBox or TextBox run.
			typeof(Control).GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Target, new object[] { e });
		}
	}
}
