/*
 * Edits the list of message-queue routes stored as subkeys of the Router branch under
 * HKEY_LOCAL_MACHINE, and picks which route is the active server. On load the form reads the KB_MQ
 * route into MQTP1 as a template. It then lists every subkey whose upper-cased name starts with
 * KB_MQ, marking the one whose name with a colon in front equals the KB key's Path value.
 * Selecting a row fills the edit panel. Save rewrites the route key, Add clones the template under
 * a new number, Delete removes a route and its per-service keys, and making a route active copies
 * its channel, queue manager and connection into the KB, UPDATE_SERVER, RegAuth and key-manager
 * keys. The fields Router and KB_MQ are reused as scratch registry handles by many methods in
 * turn.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Windows.Forms;
using System.Text;

using FITS.Interop;
using FITS;
//---------------------------------------------
namespace SetAiscoServer
{
    /// <summary>
    /// Summary description for ServerParamForm.
    /// </summary>
    public class ServerParamForm : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Root HKEY_LOCAL_MACHINE handle set in the constructor; every registry path in this form
        /// is opened relative to it.
        /// </summary>
        Microsoft.Win32.RegistryKey localMachineKey;
        
        // Параметры регистрации
        public string[] ParamRegLauncher = new string[] { "Node_ID", "NodeType", "RegAuth", "Serv_ID", "RegFInd", "DefaultChlType" };
        // Реквизиты транспортной подсистемы
        
        Microsoft.Win32.RegistryKey Router;
        /// <summary>
        /// Scratch handle that most registry methods reassign to the route or service key they are
        /// working on, so its value between calls carries no meaning.
        /// </summary>
        Microsoft.Win32.RegistryKey KB_MQ;
		/// <summary>
		/// Template transport values read from the KB_MQ route by GetKB_MQ. NewSrv derives new
		/// routes from them, and SaveParam copies their queue, path, wait and type values into
		/// whatever route is being saved.
		/// </summary>
		public MQTransParam MQTP1;
		/// <summary>
		/// Path value of the KB key in the form colon plus route name, e.g. ":KB_MQ3"; list rows
		/// are matched against it by putting a colon in front of their name.
		/// </summary>
		public string ActiveServer;
		private System.Windows.Forms.Button but_Exit;
		private System.Windows.Forms.Button but_Add;
		private System.Windows.Forms.Button but_Del;
		private System.Windows.Forms.Button but_SaveServerData;
		private System.Windows.Forms.GroupBox groupBox_KBMQ;
		private System.Windows.Forms.ListView ListView_Servers;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ColumnHeader columnHeader1;
		public System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox_ChlName;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox_IP;
		public System.Windows.Forms.TextBox textBox_MQMgr;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_Descr;
		private System.Windows.Forms.Button but_Active;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox_Servers;
		private System.Windows.Forms.CheckBox checkBox_Auth;
		private System.Windows.Forms.CheckBox checkBox_Crypt;
		private System.Windows.Forms.CheckBox checkBox_Zip;
		private System.Windows.Forms.TextBox textBox_IP1;
		private System.Windows.Forms.TextBox textBox_IP2;
		private System.Windows.Forms.TextBox textBox_IP3;
		private System.Windows.Forms.TextBox textBox_IP4;
		private System.Windows.Forms.TextBox textBox_Port;
		private System.Windows.Forms.Label d1;
		private System.Windows.Forms.Label d2;
		private System.Windows.Forms.Label d3;
		private System.Windows.Forms.Label sk1;
		private System.Windows.Forms.Label sk2;
		private System.ComponentModel.IContainer components;
		//---------------------------------------------
		// Символы, которые разрешается вводить в текстбоксах IP
		public char[] ValidChar = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', (char)8, (char)13 };
		private System.Windows.Forms.Label label11;

		//---------------------------------------------
		public ServerParamForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Kept for the life of the form; subkeys are opened from it on demand, writable where
			// values are changed.
			localMachineKey = Microsoft.Win32.Registry.LocalMachine;
		}

		//-------------------------------------------------------------------------
		private void but_Exit_Click(object sender, System.EventArgs e)
		{
			// Exits the whole application, not only this form.
			Application.Exit();
		}

		//-------------------------------------------------------------------------
		// Определить активный сервер
		private bool GetActiveServer()
		{
			// Cleared first so that a failed read leaves an empty name, which no list row matches
			// when FillTransportParam marks the active one.
			ActiveServer = "";
			string mescaption = "Чтение активного сервера";
			Microsoft.Win32.RegistryKey SubKey;
			try
			{
				// Opened writable although only read here; a null result for a missing key and an
				// exception are reported with the same message.
				SubKey = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\KB",true);
			}
			catch
			{
				MessageBox.Show("Не удается прочитать значение активного сервера (SOFTWARE\\VELVERO\\Router\\KB).", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (SubKey == null)
			{
				MessageBox.Show("Не удается прочитать значение активного сервера (SOFTWARE\\VELVERO\\Router\\KB).", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			try
			{
				// The "" fallback makes a missing Path read as empty, so it then fails the length
				// check below.
				ActiveServer = SubKey.GetValue("Path", "").ToString();
			}
			catch
			{
				MessageBox.Show("Не удается прочитать значение активного сервера (SOFTWARE\\VELVERO\\Router\\KB\\Path).", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				SubKey.Close();
				return false;
			}
			// An accepted value has at least five characters and the prefix ":KB", e.g. ":KB_MQ"
			// passes, while "KB_MQ" fails on the prefix.
			if (ActiveServer.Length<5)
			{
				MessageBox.Show("Слишком короткое имя активного сервера "+ActiveServer, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				SubKey.Close();
				return false;
			}
			if (ActiveServer.Substring(0,3)!=":KB")
			{
				MessageBox.Show("Некорректное имя активного сервера "+ActiveServer, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				SubKey.Close();
				return false;
			}
			SubKey.Close();
			return true;
		}

		//-------------------------------------------------------------------------
		// Чтение и уточнение параметров маршрута по умолчанию
		private bool GetKB_MQ()
		{
			string mescaption = "Чтение параметров маршрута KB_MQ";
			// Читаем настройки маршрута KB_MQ
			try
			{
				// This route is the template whose values fill MQTP1; when this method returns
				// false, MainForm_Load closes the application.
				KB_MQ = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\KB_MQ",true);
			}
			catch 
			{
				WriteLogShowMes("Не удалось открыть ветку SOFTWARE\\VELVERO\\Router\\KB_MQ. Программа не может продолжить работу и будет закрыта", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (KB_MQ == null)
			{
				WriteLogShowMes("Не удалось открыть ветку SOFTWARE\\VELVERO\\Router\\KB_MQ. Программа не может продолжить работу и будет закрыта", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			try
			{
				// The unnamed default value of the key serves as the description. QueueManager,
				// ConnectionName and ChannelName have no fallback, so a missing one yields null
				// and its ToString throws. A missing numeric value falls back to "", whose cast to
				// int also throws; either way the whole read is reported as failed.
				MQTP1.Descryption = KB_MQ.GetValue("", "").ToString();
				MQTP1.QueueManager = KB_MQ.GetValue("QueueManager").ToString();
				MQTP1.PutQueue = KB_MQ.GetValue("PutQueue", "" ).ToString();
				MQTP1.Path = KB_MQ.GetValue("Path", "").ToString();
				MQTP1.WaitInterval = (int)(KB_MQ.GetValue("WaitInterval", ""));
				MQTP1.MQTransportType = (int)(KB_MQ.GetValue("MQTransportType", ""));
				MQTP1.MQS_Type = (int)(KB_MQ.GetValue("MQSType", ""));
				MQTP1.GetQueue = KB_MQ.GetValue("GetQueue", "").ToString();
				MQTP1.ConnectionName = KB_MQ.GetValue("ConnectionName").ToString();
				MQTP1.ChannelName = KB_MQ.GetValue("ChannelName").ToString();
			}
			catch 
			{
				WriteLogShowMes("Не удалось прочитать все настройки ветки SOFTWARE\\VELVERO\\Router\\KB_MQ. Программа не может продолжить работу и будет закрыта", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			KB_MQ.Close();
			return true;
		}

		//-------------------------------------------------------------------------
		private bool FillTransportParam()
		{
			string mescaption="Чтение списка серверов";
			
			//---- Определить активный сервер
			if (GetActiveServer()==false)
			{
				// With no valid active route the user may accept KB_MQ as the default.
				// SetActiveServer writes it and refreshes ActiveServer. Cancel makes the method
				// fail, which closes the application when this runs at load time.
				if (MessageBox.Show("Не установлен активный сервер. Будет установлено значение по умолчанию KB_MQ", mescaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					if (SetActiveServer("KB_MQ") == false)
					{
						WriteLogShowMes("Не удалось установить активный сервер. Программа не может продолжить работу.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				else 
				{
					return false;
				}
			}
			//---- Прочитать маршруты на транспортные сервера
			//*****************************************
			try 
			{
				Router = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router",true);
			}
			catch 
			{
				WriteLogShowMes("Невозможно открыть раздел реестра HKEY_LOCAL_MACHINE\\SOFTWARE\\VELVERO\\Router. Программа не может продолжить работу.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Names are upper-cased so that the KB_MQ prefix test and the colon comparison with
			// ActiveServer do not depend on the case the registry reports.
			string[] KB_List = Router.GetSubKeyNames();
			// Mono возвращает имена разделов в нижнем регистре, имена маршрутов - в верхнем
			for (int i = 0; i < KB_List.Length; i++)
				KB_List[i] = KB_List[i].ToUpper();
			ListView_Servers.Items.Clear();
			// An empty Router branch counts as failure; at load time the caller then exits.
			if (Router.SubKeyCount == 0) 
			{
				return false;
			} 
			else 
			{
				ListViewItem item;
				// KB_List and SubKeyCount describe the same key, so the index runs over every name
				// fetched above.
				for (int i = 0; i < Router.SubKeyCount; i++) 
				{	
					// Names shorter than five characters are skipped before Substring(0,5) is
					// reached; any name beginning with KB_MQ is taken as a route, e.g. KB_MQ,
					// KB_MQ2 or KB_MQ10.
					if (KB_List[i].Length>4) 
					{
						if (KB_List[i].Substring(0,5)=="KB_MQ")
						{
							item = new ListViewItem("");
							try 
							{
								KB_MQ = Router.OpenSubKey(KB_List[i]);
								// The route name goes in column 0, which the designer gives zero
								// width, so the list shows only the marker and the queue manager
								// while code still reads the name from Text.
								item.Text = KB_List[i];
								// Column 1 holds "*" for the active route and "" otherwise.
								// ListView_Servers_SelectedIndexChanged passes its length, 1 or 0,
								// as the flag that disables the make-active button.
								if (":"+KB_List[i] == ActiveServer) 
								{
									item.SubItems.Add("*");
								} 
								else 
								{
									item.SubItems.Add("");
								}
								// Column 2 shows the first eight characters of QueueManager; a
								// shorter or missing value throws here and lands in the catch, so
								// that route gets no row.
								item.SubItems.Add(KB_MQ.GetValue("QueueManager").ToString().Substring(0,8));
								KB_MQ.Close();
								ListView_Servers.Items.Add(item);
							} 
							catch 
							{
								MessageBox.Show("Не удалось прочитать маршрут "+KB_List[i], mescaption,MessageBoxButtons.OK, MessageBoxIcon.Warning);
								// An unreadable KB_MQ template route aborts the whole refresh,
								// while any other unreadable route only loses its row.
								if (KB_List[i] == "KB_MQ") 
								{
									Router.Close();
									return false;
								}
							}
						}
					}
				}
				Router.Close();
				return true;
			}
		}

		//-------------------------------------------------------------------------
		// Установить подключение на KB серверу
		private bool SetActiveServer(string Path)
		{
			// Правим параметры для этих подсистем
			string[] KB_Router = {"KB_SERVER_ROUTING","KeyMgr_REMOTE","KeyMgrCN"};
			string mescaption="Установка активного сервера";
			//----------------------------------
			if ((KB_MQ=localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\"+Path,true))==null)
			{
				MessageBox.Show("Не удалось прочитать маршрут "+Path, mescaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// The four values to propagate are read first and the route key closed, so a route
			// lacking any of them changes nothing. MQTransportType must be a DWORD, since the cast
			// to int throws for other types.
			string ChannelName;
			string QueueManager;
			string ConnectionName;
			int MQTransportType;
			try
			{
				ChannelName = KB_MQ.GetValue("ChannelName").ToString();
				QueueManager = KB_MQ.GetValue("QueueManager").ToString();
				ConnectionName = KB_MQ.GetValue("ConnectionName").ToString();
				MQTransportType = (int)(KB_MQ.GetValue("MQTransportType"));
			}
			catch
			{
				KB_MQ.Close();
				MessageBox.Show("Не удалось прочитать параметры маршрута "+Path, mescaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			KB_MQ.Close();

			try
			{
			//---- назначить KB_сервер - активным
				KB_MQ = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\KB",true);
				// Path is written as colon plus route name, the form GetActiveServer checks and
				// FillTransportParam compares against. If the KB key is missing, OpenSubKey
				// returns null, this call throws and the catch reports it.
				KB_MQ.SetValue("Path",":"+Path);
				KB_MQ.Close();

				//---- Обновить сервер обновлений
				if ((KB_MQ=localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\UPDATE_SERVER",true))!=null)
				{
					// The update-server key is optional; when present it follows the active route
					// too.
					KB_MQ.SetValue("Path",":"+Path);
					KB_MQ.Close();
				}
				//---- Обновить параметры регистрации
				if (((KB_MQ=localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\AISCO\\RegAuth",true))!=null))
				{
					// ServID takes the first eight characters of the queue manager. NodeID takes
					// the channel name up to its first dot, e.g. NODE7.CHL gives NODE7. A channel
					// without a dot makes IndexOf return -1 and Substring throw, which fails the
					// step.
					KB_MQ.SetValue("ServID",QueueManager.Substring(0,8));
					KB_MQ.SetValue("NodeID",ChannelName.Substring(0,ChannelName.IndexOf(".")));
					KB_MQ.Close();
				}
				//-------- Обновить транспортные параметры других сервисов, обменивающихся с сервером
				foreach (string Serv in KB_Router)
				{
					// Each of the three service keys is updated only if it exists, and each gets
					// the same channel, connection, queue manager and transport type.
					if ((KB_MQ=localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\"+Serv,true))!=null)
					{
						KB_MQ.SetValue("ChannelName",ChannelName);
						KB_MQ.SetValue("ConnectionName",ConnectionName);
						KB_MQ.SetValue("QueueManager",QueueManager);
						KB_MQ.SetValue("MQTransportType",MQTransportType);
						 
						string Queue = KB_MQ.GetValue("PutQueue","").ToString();
						if (Queue!="")
						{
							if ((Serv=="KeyMgr_REMOTE")||(Serv=="KeyMgrCN"))
							{
								// For the two key-manager services the first eight characters of
								// PutQueue are replaced by the queue manager prefix, e.g.
								// QueueManager QM000002.X with PutQueue QM000001.REQ gives
								// QM000002.REQ. A PutQueue shorter than eight characters throws.
								Queue = QueueManager.Substring(0,8)+Queue.Substring(8,Queue.Length-8);
								KB_MQ.SetValue("PutQueue",Queue);	
							}
						}
						KB_MQ.Close();
					}
				}
			}
			catch
			{
				// Values written before the failure stay in the registry; only the open handle is
				// closed here.
				if (KB_MQ != null)
					KB_MQ.Close();
				MessageBox.Show("Не удалось установить активный сервер "+Path, mescaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Re-reads the KB key so that ActiveServer matches what was just written; its result
			// is not checked.
			GetActiveServer();
			Common.WriteLog( 0 , "Установлен активный сервер "+QueueManager.Substring(0,8));
			return true;
		}
		//-------------------------------------------------------------------------
		private DialogResult WriteLogShowMes(string LogMes, string CaptionText, MessageBoxButtons But, MessageBoxIcon TypeMes)
		{
			// Logs the text before showing it, and returns the button the user pressed.
			Common.WriteLog(0,LogMes);
			return MessageBox.Show(LogMes, CaptionText, But, TypeMes);
		}

		//-------------------------------------------------------------------------
		private void MainForm_Load(object sender, System.EventArgs e)
		{	
			Common.WriteLog(0,"SetAISCOServer запущен");
			// Заполняем транспортные параметры
			if (GetKB_MQ() == false)
			{
				// GetKB_MQ must succeed before the list is built, because MQTP1 is the template
				// that Add and Save rely on.
				Application.Exit();
				return;
			}

			// Заполняем список
			if (FillTransportParam() == true)
			{
				// Focus is set before selection because setting Selected raises
				// SelectedIndexChanged, whose handler fills the edit panel from FocusedItem.
				// Items[0] assumes the list holds at least one row.
				ListView_Servers.Select();
				ListView_Servers.Items[0].Focused = true;
				ListView_Servers.Items[0].Selected = true;
			}
			else 
				Application.Exit();
		}
		//-------------------------------------------------------------------------
		// Создать маршрут
		private bool NewSrv(string N, string IP)
		{
			// N is appended to KB_MQ to form the route name and is also patched into the template
			// queue manager. IP is the dotted address that replaces the address part of the
			// template connection.
			string mescaption = "Создание нового маршрута";
			// Проверим, нет ли уже такого сервера в ветке
			var regKey  = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\KB_MQ"+N, true);
			
			// An existing route of that name is replaced only after the user agrees, and only if
			// it is not the active route.
			if (regKey != null)
			{
                if (MessageBox.Show("Маршрут с именем KB_MQ" + N + " уже существует. Удалить?", mescaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				{
					regKey.Close();
					return false;
				}
				// Маршрут установлен как активный сервер. Удалять нельзя
				if (":KB_MQ" + N==ActiveServer)
				{
					regKey.Close();
					WriteLogShowMes("Маршрут KB_MQ" + N + " установлен как маршрут по умолчанию. Нельзя удалить маршрут по умолчанию", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				
				regKey.DeleteSubKey("",false);
				regKey.Close();
			}
			// Записать в ветку реестра настройки маршрута
			
			try 
			{
				// CreateSubKey opens the key if it still exists, so the values below overwrite any
				// of the same name.
				regKey = localMachineKey.CreateSubKey("SOFTWARE\\VELVERO\\Router\\KB_MQ"+N);
				regKey.SetValue("TransferType", 2);
				regKey.SetValue("WaitInterval", MQTP1.WaitInterval);
				regKey.SetValue("MQSType", MQTP1.MQS_Type);
				if (MQTP1.Path!="") 
					regKey.SetValue("Path", MQTP1.Path);
				if (MQTP1.PutQueue!="") 
					regKey.SetValue("PutQueue", MQTP1.PutQueue);
				if (MQTP1.GetQueue!="") 
					regKey.SetValue("GetQueue", MQTP1.GetQueue);
				regKey.SetValue("MQTransportType", MQTP1.MQTransportType);
				// The queue manager keeps the template's first seven characters, puts N in place
				// of the eighth and keeps the rest. For example, QM000001.X with N = 3 gives
				// QM000003.X; a longer N lengthens the name.
				if (MQTP1.QueueManager!="") 
					regKey.SetValue("QueueManager", MQTP1.QueueManager.Substring(0,7)+N+MQTP1.QueueManager.Substring(8));
				// The channel is the template channel with N appended, e.g. NODE.CHL with N = 3
				// gives NODE.CHL3.
				if (MQTP1.ChannelName!="") 
					regKey.SetValue("ChannelName", MQTP1.ChannelName + N);
				regKey.SetValue("ConnectionName", IP+MQTP1.ConnectionName.Substring(MQTP1.ConnectionName.IndexOf("(")));
			} 
			catch 
			{
				WriteLogShowMes("При создании маршрут с именем KB_MQ"+N+" произошла ошибка.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			regKey.Close();
            // The per-service copies below are made only when the UPDATE_LIST control subkey
            // exists; otherwise the method succeeds here with the route alone.
            regKey = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\UPDATE_LIST\\AISCO_SrvControl");
            // Дублировать настройки транспортной для  подсистем
			if (regKey==null)
				return true;
            regKey.Close();
            for (int i = 0; i <= ParamRegLauncher.Length - 1; i++) 
            {
                // Each service key is named after its parameter and a server prefix. For example,
                // Node_ID with template queue manager QM000001.X and N = 3 gives the new key
                // Node_ID_QM000003, filled from Node_ID_QM000001.
                string ParKeyName = "SOFTWARE\\VELVERO\\Router\\" + ParamRegLauncher[i] + "_" + MQTP1.QueueManager.Substring(0, 7) + N;
                if ((regKey=localMachineKey.CreateSubKey(ParKeyName))!=null)
                {
                    Microsoft.Win32.RegistryKey AppReg = null;
                    try
                    {
                        AppReg =localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\" + ParamRegLauncher[i] + "_" + MQTP1.QueueManager.Substring(0, 8), true);
                        var appValues = AppReg.GetValueNames();
                        for (int j = 0; j <= appValues.Length - 1; j++) 
                        {
                            // Non-empty values of the template's service key are copied unchanged;
                            // empty ones are left out.
                            if (AppReg.GetValue(appValues[j]).ToString() != "") 
                            {
                                regKey.SetValue(appValues[j], AppReg.GetValue(appValues[j]));
                            }
                        }
                        // Every parameter key except DefaultChlType then gets the new route's
                        // queue manager, channel and connection, computed the same way as for the
                        // route itself.
                        if (ParamRegLauncher[i] != "DefaultChlType") 
                        {
                            regKey.SetValue("QueueManager",     MQTP1.QueueManager.Substring(0,7) + N + MQTP1.QueueManager.Substring(8));
                            regKey.SetValue("ChannelName", MQTP1.ChannelName + N);
                            regKey.SetValue("ConnectionName", IP+ MQTP1.ConnectionName.Substring(MQTP1.ConnectionName.IndexOf("(")));
                        }
                        AppReg.Close();
                    } 
                    catch 
                    {
                        // A failure on one service key is reported and the loop moves on to the
                        // next, so the method still returns true.
                        if (AppReg != null)
                            AppReg.Close();
                        WriteLogShowMes("Не удалось сохранить параметры маршрута "+ParKeyName, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    regKey.Close();
                }
                else 
                {
                    WriteLogShowMes("Не удалось создать ветку реестра "+ParKeyName, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
			// Logging:
			Common.WriteLog(0,"Добавлен маршрут KB_MQ"+N+" (сервер "+MQTP1.QueueManager.Substring(0,7)+N+")");
			return true;
		}
		//-------------------------------------------------------------------------
		// Удалить маршрут
		private bool DeleteSrv(string KB_Name)
		{
			string mescaption = "Удаление маршрута";

			// Определить параметры маршрута
			var regKey  = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\"+KB_Name,true);
			// The first eight characters of the route's QueueManager name its per-service keys,
			// e.g. QM000003.X leads to Node_ID_QM000003 and the other five parameter keys.
			string QueueManagerName = regKey.GetValue("QueueManager").ToString();
			QueueManagerName=QueueManagerName.Substring(0,8);
			regKey.Close();
			// Удалить ветку реестра со службными настройками маршрута для КНЭ, PRR, ELG, KTS
			for (int i =0; i<=ParamRegLauncher.Length-1;i++)
			{
				try 
				{
					// Each deletion failure, including a key that does not exist, is ignored so
					// that the route itself is still removed.
					localMachineKey.DeleteSubKey("SOFTWARE\\VELVERO\\Router\\"+ParamRegLauncher[i] + "_" + QueueManagerName);
				} 
				catch {}
			}
					
			// Удалить ветку реестра с настройками маршрута
			try 
			{
				// DeleteSubKey refuses a key that has subkeys. If this step fails, the service
				// keys are already gone while the route stays.
				localMachineKey.DeleteSubKey("SOFTWARE\\VELVERO\\Router\\"+KB_Name);
			} 
			catch 
			{
				MessageBox.Show("Не удалось удалить ветку реестра SOFTWARE\\VELVERO\\Router\\"+KB_Name, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			//Logging
			Common.WriteLog( 0 , "Удален маршрут "+KB_Name+" (сервер "+QueueManagerName+")");

			return true;

		}
		//-------------------------------------------------------------------------
		private void but_Add_Click(object sender, System.EventArgs e)
		{
			// The focused row index is remembered so that selection can be restored after the list
			// is rebuilt.
			int item_index = 0;
			if (ListView_Servers.FocusedItem != null) 
				item_index = ListView_Servers.FocusedItem.Index;
			
			Form_NewSRV form = new Form_NewSRV();
			form.ShowDialog();
			if (form.DialogResult == DialogResult.OK) 
			{
				// Добавить новый маршрут
				if (NewSrv(Data.Num_new, Data.IPAd_new)) 
				{
					// The list is rebuilt first to find the new route's row by its name, KB_MQ
					// plus the number, so that it becomes the row to select.
					FillTransportParam();
					for (int i=0;i<ListView_Servers.Items.Count;i++)
					{
						if (ListView_Servers.Items[i].Text == "KB_MQ"+Data.Num_new) 
						{
							item_index=i;
						}
					}
				}
			}
			// Rebuilt again whatever the outcome. Focusing and selecting Items[item_index] then
			// refreshes the edit panel through SelectedIndexChanged.
			FillTransportParam();
			ListView_Servers.Items[item_index].Focused=true;
			ListView_Servers.Items[item_index].Selected=true;
			ListView_Servers.Select();
		}

		//-------------------------------------------------------------------------
		private void but_Active_Click(object sender, System.EventArgs e)
		{
			string caption = "Установка активного сервера";
			int item_index = 0;
			if (ListView_Servers.FocusedItem != null) 
				item_index = ListView_Servers.FocusedItem.Index;
			// An enabled Save button means the panel holds unsaved edits, so the user is offered a
			// save before the route becomes active.
			if (but_SaveServerData.Enabled == true) 
			{
				if (MessageBox.Show("Настройки сервера были изменены, сохранить? ", caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) 
				{
					but_Save_Click(null,null);
				}
			}
			// The route name comes from the group box caption, which FillServerParams sets to the
			// selected row's name.
			if (SetActiveServer(groupBox_KBMQ.Text)) 
			{
				MessageBox.Show("Установлен активный сервер "+groupBox_KBMQ.Text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			} 
			else 
			{
				MessageBox.Show("Сервер "+groupBox_KBMQ.Text+" не установлен как активный", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Rebuilt so that the "*" marker moves to the new active row.
			FillTransportParam();
			ListView_Servers.Select();
			ListView_Servers.Items[item_index].Focused=true;
			ListView_Servers.Items[item_index].Selected=true;
		}

		//-------------------------------------------------------------------------
		private void FillMQTransType(int val)
		{
			// The high byte of the stored value picks the checkboxes: 128 sets Auth only, 192 adds
			// Crypt, 224 adds Zip, and anything else clears all three. BitConverter follows
			// machine byte order, so index 3 is the high byte on little-endian hardware.
			byte[] Type = BitConverter.GetBytes(val);
			try
			{
				switch (Type[3])
				{
					// Each case sets Auth first and Zip last, because checking Auth or Crypt
					// raises its CheckStateChanged handler, which clears the boxes below it.
					case 128:
						checkBox_Auth.Checked = true;
						checkBox_Crypt.Checked = false;
						checkBox_Zip.Checked = false;
						break;
					case 192:
						checkBox_Auth.Checked = true;
						checkBox_Crypt.Checked = true;
						checkBox_Zip.Checked = false;
						break;
					case 224:
						checkBox_Auth.Checked = true;
						checkBox_Crypt.Checked = true;
						checkBox_Zip.Checked = true;
						break;
					default:
						checkBox_Auth.Checked = false;
						checkBox_Crypt.Checked = false;
						checkBox_Zip.Checked = false;
						break;
				}
				// Keeps the dependency chain: Zip needs Crypt and Crypt needs Auth, so a lower box
				// is unchecked and disabled while the one above it is clear.
				if (checkBox_Auth.Checked == false)
				{
					checkBox_Crypt.Checked = false;
					checkBox_Crypt.Enabled = false;
					checkBox_Zip.Checked = false;
					checkBox_Zip.Enabled = false;
				}
				if (checkBox_Crypt.Checked == false)
				{
					checkBox_Zip.Checked = false;
					checkBox_Zip.Enabled = false;
				}
			} 
			catch
			{
				checkBox_Auth.Checked = false;
				checkBox_Crypt.Checked = false;
				checkBox_Zip.Checked = false;
				checkBox_Crypt.Enabled = false;
				checkBox_Zip.Enabled = false;
			}
		}
		//-------------------------------------------------------------------------
		// Разбор строки ConnectionName
		private bool FillConnectionName(string ConnectionName)
		{
			string[] Temp = new string[5];// 4 части адреса + 1 порт
			bool Result=true;
			for(int i = 0; i < 5; i++)
			{
				Temp[i]="";
			}
			// ParseIP fills parts in order until it fails, so the boxes receive the parts it got
			// and empty strings for the rest.
			Result=ParseIP(ConnectionName,Temp);
			TextBox[] BoxIP = new TextBox[5]{textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4, textBox_Port};
			for (int i=0;i<5;i++)
			{
				// Each assignment raises TextChanged, which rebuilds textBox_IP from the boxes and
				// enables Save; FillServerParams disables Save again afterwards.
				BoxIP[i].Text=Temp[i];
			}
			return Result;
		}

		//-------------------------------------------------------------------------
		// Проверка имени канала
		private bool CheckChannelName(string s)
		{
			// Valid names have 5 to 13 characters, the most the channel box allows, and contain
			// .CHL in any case starting at index 0 to 8. For example, NODE7.CHL (index 5) passes
			// and NODE7CHL fails.
			if ((s.Length<5)||(s.Length>13))
				return false;
			s=s.ToUpper();
			int t=s.IndexOf(".CHL");
			if ((t<0)||(t>8))
				return false;
			return true;
		}
		//-------------------------------------------------------------------------
		// Заполняет поля для редактирования параметрами маршрута
		private bool FillServerParams(string SrvName, int Act)
		{
			// Act is the length of the row's marker column, nonzero only for the active route.
			string mescaption="Чтение параметров сервера";
			string mes="";
			// Определить параметры маршрута
			if ((KB_MQ=localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\"+SrvName,true))==null)
			{
				WriteLogShowMes("Невозможно открыть раздел реестра HKEY_LOCAL_MACHINE\\SOFTWARE\\VELVERO\\Router\\"+SrvName+". Программа не может продолжить работу.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// запретить/разрешить кнопку "сделать активным"
			if (Act!=0) 
			{
				// The active route cannot be made active again, so its button is disabled.
				but_Active.Enabled=false;
			} 
			else 
			{
				but_Active.Enabled=true;
			}
			groupBox_KBMQ.Text = SrvName;
			// textBox_IP is hidden. It holds the full connection string that SaveParam writes, and
			// it is rebuilt from the five boxes whenever one of them changes.
			textBox_IP.Text = KB_MQ.GetValue("ConnectionName", "").ToString();
			string Temp = KB_MQ.GetValue("ConnectionName", "").ToString();
			// Address and channel problems are gathered into one warning; the values are still
			// shown so the user can correct them.
			if (FillConnectionName(Temp)==false)
				mes="Некорректный IP-адрес "+Temp+".\n";
			textBox_ChlName.Text = KB_MQ.GetValue("ChannelName", "").ToString();
			if (CheckChannelName(textBox_ChlName.Text)==false)
				mes=mes+"Некорректное имя канала "+textBox_ChlName.Text+".\n";
			if (mes!="")
				MessageBox.Show(mes, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			textBox_MQMgr.Text = KB_MQ.GetValue("QueueManager", "").ToString();
			textBox_Descr.Text = KB_MQ.GetValue("", "").ToString();
			int MQTransportType = (int)(KB_MQ.GetValue("MQTransportType"));
			FillMQTransType(MQTransportType);
			KB_MQ.Close();
			// Every assignment above raises a change handler that enables Save, so Save is turned
			// off last to show the panel as unchanged.
			but_SaveServerData.Enabled = false;
			return true;
		}

		//-------------------------------------------------------------------------
		private void ListView_Servers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// FocusedItem is read rather than the selection, which is why callers set Focused
			// before Selected.
			if (ListView_Servers.FocusedItem != null) 
			{
				FillServerParams(ListView_Servers.FocusedItem.Text, ListView_Servers.FocusedItem.SubItems[1].Text.Length);
			}
		}

		//-------------------------------------------------------------------------
		private void but_Del_Click(object sender, System.EventArgs e)
		{
			string mescaption = "Удаление маршрута";
			
			int item_index = 0;
			if (ListView_Servers.FocusedItem != null) 
				item_index = ListView_Servers.FocusedItem.Index;

			if (ListView_Servers.FocusedItem != null) 
			{
				string SubKeyName = ListView_Servers.FocusedItem.Text;
				// Column 2 holds the queue manager prefix, which the messages below use to name
				// the server.
				string IP = ListView_Servers.FocusedItem.SubItems[2].Text;
				// Удалить маршрут можно кроме маршрута по умолчанию
				if (SubKeyName == "KB_MQ") 
				{
					MessageBox.Show("Нельзя удалить настройки для сервера "+IP, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
					// удалить нельзя, данный сервер активен
				else 
				{
					if (ListView_Servers.FocusedItem.SubItems[1].Text == "*") 
					{
						MessageBox.Show("Нельзя удалить настройки для активного сервера "+IP+". Установите другой активный сервер и повторите удаление.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}					
					else 
					{
						// спросить подтверждение удаления
						if (MessageBox.Show("Вы уверены, что хотите удалить настройки для сервера "+IP, mescaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) 
						{
							// When the last row is deleted, the remembered index moves back one so
							// it stays inside the shorter list after the refresh. An earlier row
							// keeps its index, which then points at the next route.
							if ( (DeleteSrv(SubKeyName))&&(item_index == ListView_Servers.Items.Count - 1) ) 
							{
								// скорректировать значение индекса
								item_index--;
							}
						}
					}
				}
			}
			FillTransportParam();
			ListView_Servers.Select();
			ListView_Servers.Items[item_index].Focused=true;
			ListView_Servers.Items[item_index].Selected=true;
			// The panel is refilled directly so that it shows the row now at item_index, even when
			// selecting it raises no change event.
			FillServerParams(ListView_Servers.Items[item_index].Text, ListView_Servers.Items[item_index].SubItems[1].Text.Length);
		}
		//-------------------------------------------------------------------------
		private int GetMQTransType()
		{
			// Inverse of FillMQTransType: the low byte is 2 and the high byte carries the highest
			// box checked. For example, Auth only gives bytes 2,0,0,128, read as 0x80000002 =
			// -2147483646 on little-endian hardware; Zip gives 224, i.e. -536870910.
			byte[] Type = new byte[4] { 2, 0, 0, 0 };
			if (checkBox_Zip.Checked == true) 
			{
				Type[3] = 224;
			} 
			else if (checkBox_Crypt.Checked == true) 
			{
				Type[3] = 192;
			} 
			else if (checkBox_Auth.Checked == true) 
			{
				Type[3] = 128;
			}
			return BitConverter.ToInt32(Type,0);
		}
		//-------------------------------------------------------------------------
		// Функция сохраняет значения о маршруте(или реквизиты транспортной
		// подсистемы), ранее считанные из полей ввода.
		private bool SaveParam()
		{
			string mescaption="Сохранение параметров маршрута";
			//--- удалить ветку реестра
			try 
			{
				// The route key is deleted and recreated, so values not written below disappear.
				// throwOnMissing true turns a missing route into a failure, and a route key that
				// has subkeys cannot be deleted this way.
				localMachineKey.DeleteSubKey("SOFTWARE\\VELVERO\\Router\\" + groupBox_KBMQ.Text, true);
			} 
			catch 
			{
				MessageBox.Show("Не удалось удалить маршрут " + groupBox_KBMQ.Text, mescaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			//--- создать новую ветку реестра для маршрута с таким же именем, как и была ранее
			try 
			{
				Router = localMachineKey.CreateSubKey("SOFTWARE\\VELVERO\\Router\\"+groupBox_KBMQ.Text);
				Router.Close();
			} 
			catch 
			{
				MessageBox.Show("Не удалось создать маршрут " + groupBox_KBMQ.Text, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			try 
			{
				Router = localMachineKey.OpenSubKey("SOFTWARE\\VELVERO\\Router\\"+groupBox_KBMQ.Text, true);
				if (textBox_MQMgr.Text != "") 
					Router.SetValue("QueueManager", textBox_MQMgr.Text);
				if (textBox_IP.Text != "")
					Router.SetValue("ConnectionName", textBox_IP.Text);
				if (textBox_ChlName.Text !="")
					Router.SetValue("ChannelName", textBox_ChlName.Text);
				// The unnamed default value stores the description, which is where GetKB_MQ and
				// FillServerParams read it.
				Router.SetValue("", textBox_Descr.Text);
				Router.SetValue("TransferType", 2);
				// Wait interval, MQS type, path and queues come from the MQTP1 template, not from
				// the edited route, so a route's own values for them are replaced on every save.
				Router.SetValue("WaitInterval", MQTP1.WaitInterval);
				Router.SetValue("MQSType", MQTP1.MQS_Type);
				if (MQTP1.Path != "")
					Router.SetValue("Path", MQTP1.Path);
				if (MQTP1.PutQueue != "") 
					Router.SetValue("PutQueue", MQTP1.PutQueue);
				if (MQTP1.GetQueue != "")
					Router.SetValue("GetQueue", MQTP1.GetQueue);
				Router.SetValue("MQTransportType", GetMQTransType());
				Router.Close();
			} 
			catch 
			{
				MessageBox.Show("Не удалось сохранить параметры маршрута " + groupBox_KBMQ.Text, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// если это активный сервер, то сделать его активным
			if (ActiveServer == ":" + groupBox_KBMQ.Text) 
			{
				if (SetActiveServer(groupBox_KBMQ.Text) ==false) 
				{
					MessageBox.Show("Не удалось установить активный сервер " , mescaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// logging
			Common.WriteLog(0, "Изменены настройки маршрута " + groupBox_KBMQ.Text +". (Сервер "+textBox_MQMgr.Text.Substring(0,8)+")");
			// после сохранение занового обновить транспортные
			if (groupBox_KBMQ.Text == "KB_MQ") 
			{
				// Saving the template route reloads MQTP1, so later Add and Save calls use the new
				// values.
				GetKB_MQ();
			}
			return true;
		}
		//-------------------------------------------------------------------------
		// Проверка и разбор IP-адреса на состовляющие
		// На входе: строка в формате xxx.xxx.xxx.xxx(xxxxx)
		// На выходе: IP-адрес в 5 отдельных строках
		private bool ParseIP(string ConnectionName, string[] IPOut)
		{
			int Index=ConnectionName.IndexOf(".");
			//  Разбор IP-адреса
			try 
			{
				if (Index>0)
					IPOut[0] = ConnectionName.Substring(0,Index);
				else
					return false;
				ConnectionName = ConnectionName.Substring(Index+1,ConnectionName.Length-Index-1);

				Index = ConnectionName.IndexOf(".");
				if (Index>0)
					IPOut[1] = ConnectionName.Substring(0,Index);
				else
					return false;
				ConnectionName = ConnectionName.Substring(Index+1,ConnectionName.Length-Index-1);

				Index = ConnectionName.IndexOf(".");
				if (Index>0)
					IPOut[2] = ConnectionName.Substring(0,Index);
				else
					return false;
				ConnectionName = ConnectionName.Substring(Index+1,ConnectionName.Length-Index-1);
				
				Index = ConnectionName.IndexOf("(");
				if (Index>0)
					IPOut[3] = ConnectionName.Substring(0,Index);
				else
					return false;
				ConnectionName = ConnectionName.Substring(Index+1,ConnectionName.Length-Index-1);

				
				Index = ConnectionName.IndexOf(")");
				if (Index>0)
					IPOut[4] = ConnectionName.Substring(0,Index);
				else
					return false;
			} 
			catch 
			{ 
				return false; 
			}
			// Проверка на то, что в части IP-адреса число не превышает 255
			try 
			{
				// Octets above 255, a zero port or a zero first octet fail; a non-numeric part
				// makes int.Parse throw and also fails.
				for (int i=0;i<4;i++)
				{
					if (int.Parse(IPOut[i])>255)
						return false;
				}
				if (int.Parse(IPOut[4])==0)
					return false;
				if (int.Parse(IPOut[0])==0)
					return false;
			} 
			catch 
			{
				return false;
			}
			return true;
		}
		//-------------------------------------------------------------------------
		// Проверка IP-адреса
		private bool CheckIP()
		{
			try
			{
				// The first octet must be 1 to 255 and the others 0 to 255. An empty or
				// non-numeric box throws and fails. The port box is not checked here.
				if (int.Parse(textBox_IP1.Text)>255 || int.Parse(textBox_IP1.Text)<1) 
					return false;
				if (int.Parse(textBox_IP2.Text)>255 || int.Parse(textBox_IP2.Text)<0) 
					return false;
				if (int.Parse(textBox_IP3.Text)>255 || int.Parse(textBox_IP3.Text)<0) 
					return false;
				if (int.Parse(textBox_IP4.Text)>255 || int.Parse(textBox_IP4.Text)<0) 
					return false;
			}
			catch 
			{
				return false;
			}
			return true;
		}
		//-------------------------------------------------------------------------
		// Нажатие кнопки "Сохранить"
		private void but_Save_Click(object sender, System.EventArgs e)
		{
			string mescaption="Сохранение параметров сервера";
			int item_index = 0;
			bool checksave = false;
			// Определить номер выделенного маршрута
			if (ListView_Servers.FocusedItem != null) 
				item_index = ListView_Servers.FocusedItem.Index;
			//-------- Проверяем забитый IP ----------
			string IPErr="";
			// Validation reads the four octet boxes, while the message shows the combined hidden
			// connection string.
			if (CheckIP()==false)
				IPErr="Некорректный IP-адрес "+textBox_IP.Text+" .\n";
			// Проверка на правильность имени канала
			textBox_ChlName.Text=textBox_ChlName.Text.ToUpper();
			if (CheckChannelName(textBox_ChlName.Text)==false)
				IPErr=IPErr+"Некорректное имя канала "+textBox_ChlName.Text+".\n";

			if (IPErr=="") 
			{  	
				// A non-active route is saved without confirmation. The active one asks first,
				// because SaveParam then also rewrites the service keys through SetActiveServer.
				if (":" + groupBox_KBMQ.Text!=ActiveServer) 
				{
					// Сохраняем параметры для не активного маршрута
					checksave = SaveParam();
					if (checksave==true)
						MessageBox.Show("Настройки маршрута "+groupBox_KBMQ.Text+" успешно сохранены.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					else 
						MessageBox.Show("Настройки маршрута "+groupBox_KBMQ.Text+" не были сохранены.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} 
				else 
				{
					// Для активного маршрута - спрашиваем
					if (MessageBox.Show("Вы уверены, что хотите изменить параметры активного сервера?", mescaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK )
					{
						checksave = SaveParam();
						if (checksave==true)
							MessageBox.Show("Настройки маршрута "+groupBox_KBMQ.Text+" успешно сохранены.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						else 
							MessageBox.Show("Настройки маршрута "+groupBox_KBMQ.Text+" не были сохранены.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				// The list is rebuilt only when validation passed; the remembered row is
				// reselected either way, which reloads the panel from the registry.
				FillTransportParam();
			} 
			else 
			{
				MessageBox.Show(IPErr+"Настройки не будут сохранены.", mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			ListView_Servers.Items[item_index].Focused=true;
			ListView_Servers.Items[item_index].Selected=true;
			ListView_Servers.Select();
		}
		//-------------------------------------------------------------------------
		private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form gets these keys before the focused control; Ctrl+M
			// opens Form_UserParam as a modal dialog.
			if (e.Control)
			{
				if (e.KeyCode == Keys.M)
				{
					Form_UserParam MQForm = new Form_UserParam();
					MQForm.ShowDialog();

				}
			}
			//---------------------
			if (e.KeyCode == Keys.F5) 
			{	
				// F5 reloads the list from the registry and restores the row that had focus.
				int item_index = 0;
				if (ListView_Servers.FocusedItem != null) 
					item_index = ListView_Servers.FocusedItem.Index;
				//----------------------
				FillTransportParam();
				ListView_Servers.Items[item_index].Focused=true;
				ListView_Servers.Items[item_index].Selected=true;
				ListView_Servers.Select();
			}
		}

		//-------------------------------------------------------------------------
		private void textBox_Descr_TextChanged(object sender, System.EventArgs e)
		{
			// Shared change handler for the edit boxes and checkboxes. It marks the panel as
			// changed, rebuilds the hidden connection string as a.b.c.d(port), and keeps Save
			// disabled while any address or port box is empty.
			but_SaveServerData.Enabled = true;
			textBox_IP.Text=string.Concat(textBox_IP1.Text,".",textBox_IP2.Text,".",textBox_IP3.Text,".",textBox_IP4.Text,"(",textBox_Port.Text,")");
			TextBox[] BoxIP = new TextBox[5] { textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4, textBox_Port };
			foreach(TextBox Temp in BoxIP)
			{
				if (Temp.Text.Length == 0) 
				{
					but_SaveServerData.Enabled = false;
				}
			}
		}

		//-------------------------------------------------------------------------
		private void ListView_Servers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete and Insert in the list act as the Delete and Add buttons.
			if (e.KeyCode == Keys.Delete)
			{
				but_Del_Click(null,null);
			}
			if (e.KeyCode == Keys.Insert)
			{
				but_Add_Click(null,null);
			}
		}

		//-------------------------------------------------------------------------
		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Common.WriteLog( 0 , "SetAISCOServer закончил работу");
		}

		//-------------------------------------------------------------------------
		private void checkBox_Auth_CheckStateChanged(object sender, System.EventArgs e)
		{
			//-----------------------
			if (checkBox_Auth.Checked == true) 
			{
				// Checking Auth unlocks only Crypt, and Zip stays disabled until Crypt is checked;
				// both lower boxes start cleared either way.
				checkBox_Crypt.Enabled = true;
				checkBox_Crypt.Checked = false;
				checkBox_Zip.Enabled = false;
				checkBox_Zip.Checked = false;
			} 
			else 
			{
				checkBox_Crypt.Enabled = false;
				checkBox_Crypt.Checked = false;
				checkBox_Zip.Enabled = false;
				checkBox_Zip.Checked = false;
			}
		}
		//-------------------------------------------------------------------------
		private void checkBox_Crypt_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Same rule one level down: Zip is available only while Crypt is checked.
			if (checkBox_Crypt.Checked == true) 
			{
				checkBox_Zip.Enabled = true;
				checkBox_Zip.Checked = false;
			} 
			else 
			{
				checkBox_Zip.Enabled = false;
				checkBox_Zip.Checked = false;
			}
		}
		//-------------------------------------------------------------------------
		private void textBox_ip1_TextChanged(object sender, System.EventArgs e)
		{
			// Builds the same connection string and Save state as textBox_Descr_TextChanged, which
			// the designer wires to the address boxes.
			textBox_IP.Text = string.Concat(textBox_IP1.Text, ".", textBox_IP2.Text, ".", textBox_IP3.Text, ".", textBox_IP4.Text, "(", textBox_Port.Text, ")");
			but_SaveServerData.Enabled = true;
			// Проверка на то, что все поля IPAdress заполнены
			TextBox[] BoxIP = new TextBox[5]{textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4, textBox_Port};
			foreach(TextBox Temp in BoxIP)
			{
				if (Temp.Text.Length == 0) 
				{
					but_SaveServerData.Enabled = false;
				}
			}
		}
		//-------------------------------------------------------------------------
		private void textBox_ip1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Filters typing in the address and port boxes: digits, backspace (8) and carriage
			// return (13) pass, and any other key is replaced by the null character so it is not
			// inserted.
			bool CompareChar = false;
			foreach(char TempChar in ValidChar)
			{
				if (e.KeyChar.CompareTo(TempChar) == 0) 
				{
					CompareChar = true;
				}
			}
			if (CompareChar == false) 
			{
				e.KeyChar = '\0';
			}
		}
		//-------------------------------------------------------------------------
		private void textBox_IP1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// After three digits focus jumps to the next octet box; the other KeyUp handlers
			// continue the chain up to the port box.
			if (textBox_IP1.Text.Length == 3) 
			{
				textBox_IP2.Select();
			}
		}
		//-------------------------------------------------------------------------
		private void textBox_IP2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (textBox_IP2.Text.Length == 3) 
			{
				textBox_IP3.Select();
			}
		}

		//-------------------------------------------------------------------------
		private void textBox_IP3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (textBox_IP3.Text.Length == 3) 
			{
				textBox_IP4.Select();
			}
		}

		//-------------------------------------------------------------------------
		private void textBox_IP4_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (textBox_IP4.Text.Length == 3) 
			{
				textBox_Port.Select();
			}
		}
		//-------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//-------------------------------------------------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerParamForm));
			this.but_Exit = new System.Windows.Forms.Button();
			this.but_Add = new System.Windows.Forms.Button();
			this.but_Del = new System.Windows.Forms.Button();
			this.but_SaveServerData = new System.Windows.Forms.Button();
			this.groupBox_KBMQ = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.sk2 = new System.Windows.Forms.Label();
			this.textBox_Descr = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox_Zip = new System.Windows.Forms.CheckBox();
			this.sk1 = new System.Windows.Forms.Label();
			this.but_Active = new System.Windows.Forms.Button();
			this.d3 = new System.Windows.Forms.Label();
			this.checkBox_Crypt = new System.Windows.Forms.CheckBox();
			this.d2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.d1 = new System.Windows.Forms.Label();
			this.checkBox_Auth = new System.Windows.Forms.CheckBox();
			this.textBox_Port = new System.Windows.Forms.TextBox();
			this.textBox_ChlName = new System.Windows.Forms.TextBox();
			this.textBox_IP4 = new System.Windows.Forms.TextBox();
			this.textBox_IP3 = new System.Windows.Forms.TextBox();
			this.textBox_IP2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_IP1 = new System.Windows.Forms.TextBox();
			this.textBox_MQMgr = new System.Windows.Forms.TextBox();
			this.textBox_IP = new System.Windows.Forms.TextBox();
			this.ListView_Servers = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_Servers = new System.Windows.Forms.GroupBox();
			this.groupBox_KBMQ.SuspendLayout();
			this.groupBox_Servers.SuspendLayout();
			this.SuspendLayout();
			// 
			// but_Exit
			// 
			this.but_Exit.Location = new System.Drawing.Point(479, 247);
			this.but_Exit.Name = "but_Exit";
			this.but_Exit.Size = new System.Drawing.Size(75, 23);
			this.but_Exit.TabIndex = 8;
			this.but_Exit.Text = "Выход";
			this.but_Exit.UseVisualStyleBackColor = true;
			this.but_Exit.Click += new System.EventHandler(this.but_Exit_Click);
			// 
			// but_Add
			// 
			this.but_Add.Location = new System.Drawing.Point(7, 155);
			this.but_Add.Name = "but_Add";
			this.but_Add.Size = new System.Drawing.Size(75, 23);
			this.but_Add.TabIndex = 18;
			this.but_Add.Text = "Добавить";
			this.but_Add.UseVisualStyleBackColor = true;
			this.but_Add.Click += new System.EventHandler(this.but_Add_Click);
			// 
			// but_Del
			// 
			this.but_Del.Location = new System.Drawing.Point(95, 155);
			this.but_Del.Name = "but_Del";
			this.but_Del.Size = new System.Drawing.Size(75, 23);
			this.but_Del.TabIndex = 19;
			this.but_Del.Text = "Удалить";
			this.but_Del.UseVisualStyleBackColor = true;
			this.but_Del.Click += new System.EventHandler(this.but_Del_Click);
			// 
			// but_SaveServerData
			// 
			this.but_SaveServerData.Location = new System.Drawing.Point(151, 171);
			this.but_SaveServerData.Name = "but_SaveServerData";
			this.but_SaveServerData.Size = new System.Drawing.Size(75, 23);
			this.but_SaveServerData.TabIndex = 16;
			this.but_SaveServerData.Text = "Сохранить";
			this.but_SaveServerData.UseVisualStyleBackColor = true;
			this.but_SaveServerData.Click += new System.EventHandler(this.but_Save_Click);
			// 
			// groupBox_KBMQ
			// 
			this.groupBox_KBMQ.Controls.Add(this.label11);
			this.groupBox_KBMQ.Controls.Add(this.textBox_Descr);
			this.groupBox_KBMQ.Controls.Add(this.label2);
			this.groupBox_KBMQ.Controls.Add(this.checkBox_Zip);
			this.groupBox_KBMQ.Controls.Add(this.but_Active);
			this.groupBox_KBMQ.Controls.Add(this.checkBox_Crypt);
			this.groupBox_KBMQ.Controls.Add(this.label5);
			this.groupBox_KBMQ.Controls.Add(this.checkBox_Auth);
			this.groupBox_KBMQ.Controls.Add(this.textBox_Port);
			this.groupBox_KBMQ.Controls.Add(this.textBox_ChlName);
			this.groupBox_KBMQ.Controls.Add(this.textBox_IP4);
			this.groupBox_KBMQ.Controls.Add(this.textBox_IP3);
			this.groupBox_KBMQ.Controls.Add(this.textBox_IP2);
			this.groupBox_KBMQ.Controls.Add(this.label3);
			this.groupBox_KBMQ.Controls.Add(this.but_SaveServerData);
			this.groupBox_KBMQ.Controls.Add(this.textBox_IP1);
			this.groupBox_KBMQ.Controls.Add(this.textBox_MQMgr);
			this.groupBox_KBMQ.Controls.Add(this.d3);
			this.groupBox_KBMQ.Controls.Add(this.d2);
			this.groupBox_KBMQ.Controls.Add(this.d1);
			this.groupBox_KBMQ.Controls.Add(this.sk2);
			this.groupBox_KBMQ.Controls.Add(this.sk1);
			this.groupBox_KBMQ.Location = new System.Drawing.Point(182, 23);
			this.groupBox_KBMQ.Name = "groupBox_KBMQ";
			this.groupBox_KBMQ.Size = new System.Drawing.Size(354, 200);
			this.groupBox_KBMQ.TabIndex = 4;
			this.groupBox_KBMQ.TabStop = false;
			this.groupBox_KBMQ.Text = "KB_MQ";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(144, 25);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(82, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "IP-адрес (порт)";
			// 
			// sk2
			// 
			this.sk2.AutoSize = true;
			this.sk2.Location = new System.Drawing.Point(311, 45);
			this.sk2.Name = "sk2";
			this.sk2.Size = new System.Drawing.Size(10, 13);
			this.sk2.TabIndex = 22;
			this.sk2.Text = ")";
			// 
			// textBox_Descr
			// 
			this.textBox_Descr.Location = new System.Drawing.Point(7, 135);
			this.textBox_Descr.Name = "textBox_Descr";
			this.textBox_Descr.Size = new System.Drawing.Size(131, 20);
			this.textBox_Descr.TabIndex = 12;
			this.textBox_Descr.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 119);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Описание";
			// 
			// checkBox_Zip
			// 
			this.checkBox_Zip.AutoSize = true;
			this.checkBox_Zip.Location = new System.Drawing.Point(164, 135);
			this.checkBox_Zip.Name = "checkBox_Zip";
			this.checkBox_Zip.Size = new System.Drawing.Size(64, 17);
			this.checkBox_Zip.TabIndex = 15;
			this.checkBox_Zip.Text = "Сжатие";
			this.checkBox_Zip.UseVisualStyleBackColor = true;
			this.checkBox_Zip.CheckedChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			// 
			// sk1
			// 
			this.sk1.AutoSize = true;
			this.sk1.Location = new System.Drawing.Point(268, 45);
			this.sk1.Name = "sk1";
			this.sk1.Size = new System.Drawing.Size(10, 13);
			this.sk1.TabIndex = 21;
			this.sk1.Text = "(";
			// 
			// but_Active
			// 
			this.but_Active.Location = new System.Drawing.Point(232, 171);
			this.but_Active.Name = "but_Active";
			this.but_Active.Size = new System.Drawing.Size(113, 23);
			this.but_Active.TabIndex = 17;
			this.but_Active.Text = "Сделать активным";
			this.but_Active.UseVisualStyleBackColor = true;
			this.but_Active.Click += new System.EventHandler(this.but_Active_Click);
			// 
			// d3
			// 
			this.d3.AutoSize = true;
			this.d3.Location = new System.Drawing.Point(235, 45);
			this.d3.Name = "d3";
			this.d3.Size = new System.Drawing.Size(10, 13);
			this.d3.TabIndex = 20;
			this.d3.Text = ".";
			// 
			// checkBox_Crypt
			// 
			this.checkBox_Crypt.AutoSize = true;
			this.checkBox_Crypt.Location = new System.Drawing.Point(164, 112);
			this.checkBox_Crypt.Name = "checkBox_Crypt";
			this.checkBox_Crypt.Size = new System.Drawing.Size(148, 17);
			this.checkBox_Crypt.TabIndex = 14;
			this.checkBox_Crypt.Text = "Канальное шифрование";
			this.checkBox_Crypt.UseVisualStyleBackColor = true;
			this.checkBox_Crypt.CheckedChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.checkBox_Crypt.CheckStateChanged += new System.EventHandler(this.checkBox_Crypt_CheckStateChanged);
			// 
			// d2
			// 
			this.d2.AutoSize = true;
			this.d2.Location = new System.Drawing.Point(202, 45);
			this.d2.Name = "d2";
			this.d2.Size = new System.Drawing.Size(10, 13);
			this.d2.TabIndex = 19;
			this.d2.Text = ".";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(4, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Имя канала";
			// 
			// d1
			// 
			this.d1.AutoSize = true;
			this.d1.Location = new System.Drawing.Point(169, 45);
			this.d1.Name = "d1";
			this.d1.Size = new System.Drawing.Size(10, 13);
			this.d1.TabIndex = 18;
			this.d1.Text = ".";
			// 
			// checkBox_Auth
			// 
			this.checkBox_Auth.AutoSize = true;
			this.checkBox_Auth.Location = new System.Drawing.Point(163, 89);
			this.checkBox_Auth.Name = "checkBox_Auth";
			this.checkBox_Auth.Size = new System.Drawing.Size(149, 17);
			this.checkBox_Auth.TabIndex = 13;
			this.checkBox_Auth.Text = "Аутентификация канала";
			this.checkBox_Auth.UseVisualStyleBackColor = true;
			this.checkBox_Auth.CheckedChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.checkBox_Auth.CheckStateChanged += new System.EventHandler(this.checkBox_Auth_CheckStateChanged);
			// 
			// textBox_Port
			// 
			this.textBox_Port.Location = new System.Drawing.Point(277, 41);
			this.textBox_Port.MaxLength = 4;
			this.textBox_Port.Name = "textBox_Port";
			this.textBox_Port.Size = new System.Drawing.Size(35, 20);
			this.textBox_Port.TabIndex = 10;
			this.textBox_Port.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.textBox_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip1_KeyPress);
			// 
			// textBox_ChlName
			// 
			this.textBox_ChlName.Location = new System.Drawing.Point(5, 89);
			this.textBox_ChlName.MaxLength = 13;
			this.textBox_ChlName.Name = "textBox_ChlName";
			this.textBox_ChlName.Size = new System.Drawing.Size(133, 20);
			this.textBox_ChlName.TabIndex = 11;
			this.textBox_ChlName.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			// 
			// textBox_IP4
			// 
			this.textBox_IP4.Location = new System.Drawing.Point(244, 41);
			this.textBox_IP4.MaxLength = 3;
			this.textBox_IP4.Name = "textBox_IP4";
			this.textBox_IP4.Size = new System.Drawing.Size(25, 20);
			this.textBox_IP4.TabIndex = 9;
			this.textBox_IP4.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.textBox_IP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip1_KeyPress);
			this.textBox_IP4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_IP4_KeyUp);
			// 
			// textBox_IP3
			// 
			this.textBox_IP3.Location = new System.Drawing.Point(211, 41);
			this.textBox_IP3.MaxLength = 3;
			this.textBox_IP3.Name = "textBox_IP3";
			this.textBox_IP3.Size = new System.Drawing.Size(25, 20);
			this.textBox_IP3.TabIndex = 8;
			this.textBox_IP3.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.textBox_IP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip1_KeyPress);
			this.textBox_IP3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_IP3_KeyUp);
			// 
			// textBox_IP2
			// 
			this.textBox_IP2.Location = new System.Drawing.Point(178, 41);
			this.textBox_IP2.MaxLength = 3;
			this.textBox_IP2.Name = "textBox_IP2";
			this.textBox_IP2.Size = new System.Drawing.Size(25, 20);
			this.textBox_IP2.TabIndex = 7;
			this.textBox_IP2.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.textBox_IP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip1_KeyPress);
			this.textBox_IP2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_IP2_KeyUp);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "MQ менеджер";
			// 
			// textBox_IP1
			// 
			this.textBox_IP1.Location = new System.Drawing.Point(145, 41);
			this.textBox_IP1.MaxLength = 3;
			this.textBox_IP1.Name = "textBox_IP1";
			this.textBox_IP1.Size = new System.Drawing.Size(25, 20);
			this.textBox_IP1.TabIndex = 6;
			this.textBox_IP1.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			this.textBox_IP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip1_KeyPress);
			this.textBox_IP1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_IP1_KeyUp);
			// 
			// textBox_MQMgr
			// 
			this.textBox_MQMgr.Location = new System.Drawing.Point(7, 41);
			this.textBox_MQMgr.Name = "textBox_MQMgr";
			this.textBox_MQMgr.ReadOnly = true;
			this.textBox_MQMgr.Size = new System.Drawing.Size(114, 20);
			this.textBox_MQMgr.TabIndex = 2;
			this.textBox_MQMgr.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			// 
			// textBox_IP
			// 
			this.textBox_IP.Location = new System.Drawing.Point(12, 250);
			this.textBox_IP.Name = "textBox_IP";
			this.textBox_IP.Size = new System.Drawing.Size(114, 20);
			this.textBox_IP.TabIndex = 0;
			this.textBox_IP.Visible = false;
			this.textBox_IP.TextChanged += new System.EventHandler(this.textBox_Descr_TextChanged);
			// 
			// ListView_Servers
			// 
			this.ListView_Servers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.ListView_Servers.FullRowSelect = true;
			this.ListView_Servers.GridLines = true;
			this.ListView_Servers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.ListView_Servers.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.ListView_Servers.Location = new System.Drawing.Point(7, 38);
			this.ListView_Servers.MultiSelect = false;
			this.ListView_Servers.Name = "ListView_Servers";
			this.ListView_Servers.Size = new System.Drawing.Size(163, 111);
			this.ListView_Servers.TabIndex = 5;
			this.ListView_Servers.UseCompatibleStateImageBehavior = false;
			this.ListView_Servers.View = System.Windows.Forms.View.Details;
			this.ListView_Servers.SelectedIndexChanged += new System.EventHandler(this.ListView_Servers_SelectedIndexChanged);
			this.ListView_Servers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_Servers_KeyDown);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 0;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 25;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 120;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Список серверов";
			// 
			// groupBox_Servers
			// 
			this.groupBox_Servers.Controls.Add(this.label1);
			this.groupBox_Servers.Controls.Add(this.but_Add);
			this.groupBox_Servers.Controls.Add(this.but_Del);
			this.groupBox_Servers.Controls.Add(this.groupBox_KBMQ);
			this.groupBox_Servers.Controls.Add(this.ListView_Servers);
			this.groupBox_Servers.Location = new System.Drawing.Point(12, 12);
			this.groupBox_Servers.Name = "groupBox_Servers";
			this.groupBox_Servers.Size = new System.Drawing.Size(542, 229);
			this.groupBox_Servers.TabIndex = 12;
			this.groupBox_Servers.TabStop = false;
			this.groupBox_Servers.Text = "Настройки подключения к серверам приложений";
			// 
			// ServerParamForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(559, 277);
			this.Controls.Add(this.groupBox_Servers);
			this.Controls.Add(this.but_Exit);
			this.Controls.Add(this.textBox_IP);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "ServerParamForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Наcтройка параметров подключения к серверу приложений";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.groupBox_KBMQ.ResumeLayout(false);
			this.groupBox_KBMQ.PerformLayout();
			this.groupBox_Servers.ResumeLayout(false);
			this.groupBox_Servers.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
