/*
 * Implements the IDataLink service contract with a new instance per call. Every instance feeds a
 * single static queue that a consumer elsewhere drains. CreateBinding builds the matching
 * NetTcpBinding, with size limits raised to their maximums and streamed transfer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Sage.ApplicationTelemetry
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	/// <summary>
	/// DataLink is the .NET communications pathway.
	/// </summary>
	public class DataLink : IDataLink                
	{
		/// <summary>
		/// Single-threaded Insertion Queue
		/// </summary>
		public static BlockingCollection<List<Datum>> InsertQueue = new BlockingCollection<List<Datum>>();

		public bool SendData(string data)
		{
			File.AppendAllText(@"C:\out.txt", $"{DateTime.Now.ToString()}     {data}{Environment.NewLine}");
			return true;
		}

		/// <summary>
		/// Enqueues the list and returns true. The default BlockingCollection is unbounded and
		/// FIFO, so Add does not block.
		/// </summary>
		public bool SendListData(List<Datum> data)
		{
			InsertQueue.Add(data);
			return true;
		}

		/// <summary>
		/// Client and host must use matching binding settings; here message, buffer and reader
		/// quotas are all set to Int32.MaxValue.
		/// </summary>
		public static NetTcpBinding CreateBinding()
		{
		   return new NetTcpBinding
			{
				MaxReceivedMessageSize = Int32.MaxValue,
				MaxBufferSize = Int32.MaxValue,
				MaxBufferPoolSize = Int32.MaxValue,
				ListenBacklog = Int16.MaxValue,
				MaxConnections = Int16.MaxValue,
				TransferMode = TransferMode.Streamed,
				ReaderQuotas =
				{
					MaxArrayLength = Int32.MaxValue,
					MaxStringContentLength = Int32.MaxValue
				}
			};
		}
	}
}
