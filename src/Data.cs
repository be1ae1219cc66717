using System;
//---------------------------------------------
namespace SetAiscoServer
{
	/// <summary>
	/// Ответ диалога Form_NewSRV: номер и IP-адрес нового сервера
	/// </summary>
	public static class Data
	{
		public static string Num_new;
		public static string IPAd_new;
	}
}
