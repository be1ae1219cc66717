/*
 * Value-type record of one MQ route's settings: description, queue manager, put and get queues,
 * path, connection and channel names, wait interval and two type codes.
 */
using System;
//---------------------------------------------
namespace FITS.Interop
{
	/// <summary>
	/// Реквизиты транспортной подсистемы (параметры маршрута MQ)
	/// </summary>
	public struct MQTransParam
	{
		public string Descryption;
		public string QueueManager;
		public string PutQueue;
		public string Path;
		public string GetQueue;
		public string ConnectionName;
		public string ChannelName;
		public int WaitInterval;
		public int MQTransportType;
		public int MQS_Type;
	}
}
