/*
 * Modal dialog that collects a one-character server number and an IP address of at most 15
 * characters and passes them back through the static Data fields. Both text boxes share one
 * TextChanged handler, so OK stays disabled until each field holds text; Cancel closes with
 * DialogResult.Cancel and leaves Data as it was.
 */
using System;
using System.Windows.Forms;
//---------------------------------------------
namespace SetAiscoServer
{
	/// <summary>
	/// Диалог добавления нового маршрута: номер сервера и IP-адрес
	/// </summary>
	public class Form_NewSRV : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_Num;
		private System.Windows.Forms.TextBox textBox_IPAd;
		private System.Windows.Forms.Button but_OK;
		private System.Windows.Forms.Button but_Cancel;

		//---------------------------------------------
		public Form_NewSRV()
		{
			InitializeComponent();
		}

		//-------------------------------------------------------------------------
		// Кнопка OK доступна, только когда заполнены оба поля
		private void textBox_Num_TextChanged(object sender, System.EventArgs e)
		{
			but_OK.Enabled = (textBox_Num.Text.Length != 0) && (textBox_IPAd.Text.Length != 0);
		}

		//-------------------------------------------------------------------------
		private void but_OK_Click(object sender, System.EventArgs e)
		{
			// Data is filled before DialogResult is set, so a caller that checks for OK after
			// ShowDialog already sees the new values.
			Data.Num_new = textBox_Num.Text;
			Data.IPAd_new = textBox_IPAd.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//-------------------------------------------------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_Num = new System.Windows.Forms.TextBox();
			this.textBox_IPAd = new System.Windows.Forms.TextBox();
			this.but_OK = new System.Windows.Forms.Button();
			this.but_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Номер сервера";
			// 
			// textBox_Num
			// 
			this.textBox_Num.Location = new System.Drawing.Point(120, 12);
			this.textBox_Num.MaxLength = 1;
			this.textBox_Num.Name = "textBox_Num";
			this.textBox_Num.Size = new System.Drawing.Size(25, 20);
			this.textBox_Num.TabIndex = 1;
			this.textBox_Num.TextChanged += new System.EventHandler(this.textBox_Num_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "IP-адрес";
			// 
			// textBox_IPAd
			// 
			this.textBox_IPAd.Location = new System.Drawing.Point(120, 38);
			this.textBox_IPAd.MaxLength = 15;
			this.textBox_IPAd.Name = "textBox_IPAd";
			this.textBox_IPAd.Size = new System.Drawing.Size(114, 20);
			this.textBox_IPAd.TabIndex = 3;
			this.textBox_IPAd.TextChanged += new System.EventHandler(this.textBox_Num_TextChanged);
			// 
			// but_OK
			// 
			this.but_OK.Enabled = false;
			this.but_OK.Location = new System.Drawing.Point(78, 72);
			this.but_OK.Name = "but_OK";
			this.but_OK.Size = new System.Drawing.Size(75, 23);
			this.but_OK.TabIndex = 4;
			this.but_OK.Text = "OK";
			this.but_OK.UseVisualStyleBackColor = true;
			this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
			// 
			// but_Cancel
			// 
			this.but_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.but_Cancel.Location = new System.Drawing.Point(159, 72);
			this.but_Cancel.Name = "but_Cancel";
			this.but_Cancel.Size = new System.Drawing.Size(75, 23);
			this.but_Cancel.TabIndex = 5;
			this.but_Cancel.Text = "Отмена";
			this.but_Cancel.UseVisualStyleBackColor = true;
			// 
			// Form_NewSRV
			// 
			this.AcceptButton = this.but_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.but_Cancel;
			this.ClientSize = new System.Drawing.Size(246, 107);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_Num);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_IPAd);
			this.Controls.Add(this.but_OK);
			this.Controls.Add(this.but_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_NewSRV";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Новый маршрут";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
