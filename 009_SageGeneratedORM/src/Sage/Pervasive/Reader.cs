using System;
using System.Data.Odbc;

namespace Sage.Pervasive
{
	/// <summary>
	/// The rows of a query on a Pervasive database, read forward.
	/// </summary>
	public sealed class Reader : IDisposable
	{
		private readonly OdbcDataReader reader;

		internal Reader(OdbcDataReader reader)
		{
			this.reader = reader;
		}

		public bool HasRows => reader.HasRows;

		public bool Read() => reader.Read();

		public object GetValue(int i) => reader.GetValue(i);

		public string GetString(int i) => reader.GetString(i);

		public int GetInt32(int i) => reader.GetInt32(i);

		public byte GetByte(int i) => reader.GetByte(i);

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
