/*
 * Read-only window listing every value of the active MQ route's registry key as name and value
 * rows. On load it reads the route name from Router\KB\Path, opens Router\<name> under
 * HKLM\SOFTWARE\VELVERO and adds one row per value; any exception on the way ends in an empty list
 * and an error box naming the route.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
//---------------------------------------------
namespace SetAiscoServer
{
	/// <summary>
	/// Окно параметров MQ активного маршрута (только просмотр)
	/// </summary>
	public class Form_UserParam : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView ListView_Params;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button but_Close;

		//---------------------------------------------
		public Form_UserParam()
		{
			InitializeComponent();
		}

		//-------------------------------------------------------------------------
		// Заполнить список параметрами активного маршрута
		private void Form_UserParam_Load(object sender, System.EventArgs e)
		{
			string mescaption = "Параметры MQ";
			Microsoft.Win32.RegistryKey SubKey;
			string ActiveServer = "";
			try
			{
				SubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\VELVERO\\Router\\KB");
				// Path holds the route with a leading colon, so ':KB_MQ2' becomes 'KB_MQ2'; a
				// missing value gives an empty name.
				ActiveServer = SubKey.GetValue("Path", "").ToString().TrimStart(':');
				SubKey.Close();
				SubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\VELVERO\\Router\\" + ActiveServer);
				foreach (string Name in SubKey.GetValueNames())
				{
					ListViewItem item = new ListViewItem(Name);
					item.SubItems.Add(SubKey.GetValue(Name).ToString());
					ListView_Params.Items.Add(item);
				}
				SubKey.Close();
			}
			catch
			{
				// Rows added before the failure are dropped, so the error box is not shown over a
				// partial list.
				ListView_Params.Items.Clear();
				MessageBox.Show("Не удается прочитать параметры активного маршрута " + ActiveServer, mescaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//-------------------------------------------------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ListView_Params = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.but_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ListView_Params
			// 
			this.ListView_Params.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.ListView_Params.FullRowSelect = true;
			this.ListView_Params.GridLines = true;
			this.ListView_Params.Location = new System.Drawing.Point(12, 12);
			this.ListView_Params.Name = "ListView_Params";
			this.ListView_Params.Size = new System.Drawing.Size(360, 200);
			this.ListView_Params.TabIndex = 0;
			this.ListView_Params.UseCompatibleStateImageBehavior = false;
			this.ListView_Params.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Параметр";
			this.columnHeader1.Width = 130;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Значение";
			this.columnHeader2.Width = 200;
			// 
			// but_Close
			// 
			this.but_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.but_Close.Location = new System.Drawing.Point(297, 222);
			this.but_Close.Name = "but_Close";
			this.but_Close.Size = new System.Drawing.Size(75, 23);
			this.but_Close.TabIndex = 1;
			this.but_Close.Text = "Закрыть";
			this.but_Close.UseVisualStyleBackColor = true;
			// 
			// Form_UserParam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.but_Close;
			this.ClientSize = new System.Drawing.Size(384, 257);
			this.Controls.Add(this.ListView_Params);
			this.Controls.Add(this.but_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_UserParam";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Параметры MQ";
			this.Load += new System.EventHandler(this.Form_UserParam_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
