using System;
using System.IO;
//---------------------------------------------
namespace FITS
{
	/// <summary>
	/// Общие функции: журнал работы программы
	/// </summary>
	public class Common
	{
		//-------------------------------------------------------------------------
		// Дописать строку в журнал SetAiscoServer.log рядом с исполняемым файлом
		public static void WriteLog(int Num, string Mes)
		{
			string LogName = Path.ChangeExtension(typeof(Common).Assembly.Location, ".log");
			File.AppendAllText(LogName, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + Num + " " + Mes + Environment.NewLine);
		}
	}
}
