/*
 * Builds the table map from two scan cursors. For each entry of the table-file scan, it finds the
 * matching data file in the file scan by scan number, derives the table's type, number and name
 * from the file names, and registers the table. Tables found in the same data file share one
 * IODataFileCache and so draw on one pool of open handles.
 */
using System;
using System.Collections;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Description of class IODataFileManager_DictName.
	/// </summary>
	internal class IODataFileManager_DictName : IODataFileManager
	{
		public IODataFileManager_DictName(IDataConnection con, IVirtualDataFolder folder, string dataType)
			: base(con)
		{
			string scanTableName = "ZZ_FILE_SCAN_" + dataType;
			string scanFileName = "ZZ_TABLE_FILE_SCAN_" + dataType;

			IDataCursor fileScan = null;
			IDataCursor fsFileScan = null;
			try
			{
				fileScan = Connection.CreateCursor(scanTableName);
				fsFileScan = Connection.CreateCursor(scanFileName);

				Hashtable fileInfoHash = new Hashtable();

				bool fetched = fsFileScan.FetchFirst();
				while (fetched)
				{
					object[] tag = (object[])fsFileScan.RecordBuffer["TAG"];
					// Table name uses physical file names
					int scanNumber = (int)tag[0];

					//Get the data file info for this table
					fileScan.RecordBuffer.PutInt32(1, scanNumber);
					// The scan number is written to field 1 of the file scan before the exact
					// match; with no match, the whole constructor fails.
					if (!fileScan.FetchEQ())
					{
						throw new ApplicationException("Unable to join with file scanner");
					}

					// fetch the table name, file location,
					TableInfo info = MakeTableInfo(fileScan.RecordBuffer, fsFileScan.RecordBuffer);

					IODataFileCache fileCache = fileInfoHash[scanNumber] as IODataFileCache;
					if (fileCache == null)
					{
						string fileName = (string)fileScan.RecordBuffer["FULLNAME"];
						tag = (object[])fileScan.RecordBuffer["TAG"];
						// This tag gives the data file type that the cache later creates for each
						// handle it opens.
						Type fileType = (Type)tag[0];

						fileCache = new IODataFileCache(folder, fileName, fileType, Connection.TransactionGroup);
						fileInfoHash.Add(scanNumber, fileCache);
					}

					//Add table-file info for the table
					AddTableFileInfo(new TableFileInfo(info, fileCache));
					fetched = fsFileScan.FetchNext();
				}
			}
			finally
			{
				// Both cursors are closed even when a lookup throws, and either may still be null
				// if creating it failed.
				if (fileScan != null)
				{
					fileScan.Close();
				}
				if (fsFileScan != null)
				{
					fsFileScan.Close();
				}
			}
		}

		private TableInfo MakeTableInfo(IDataRecordBuffer dataFile, IDataRecordBuffer tableFile)
		{
			TableInfo info = new TableInfo();
			object[] nameSpaceParts = new object[]{
													  dataFile["EXTENSION"],
													  dataFile["FILENAME"],
													  string.Empty,
													  string.Empty};

			//Get the its type and number
			string tableName = (string)tableFile["FILENAME"];
			// The table file name must have a second underscore-separated part that starts with H
			// or R and then holds only a number, or this throws. For example, "AB_R12" gives a
			// record table numbered 12.
			string[] pieces = tableName.Split(new char[] { '_' });
			string typeAndNum = pieces[1];
			switch (typeAndNum[0])
			{
				case 'H':
				{
					nameSpaceParts[2] = "HEADER";
					info.TableType = TableTypes.Header;
					break;
				}
				case 'R':
				{
					nameSpaceParts[2] = "RECORD";
					info.TableType = TableTypes.Record;
					break;
				}
				default:
				{
					throw new ApplicationException(string.Format("Table type in table file name is unknown: {0}", typeAndNum));
				}
			}
			string numberStr = typeAndNum.Substring(1);
			nameSpaceParts[3] = numberStr;
			info.TableNum = int.Parse(numberStr);

			//Check if the name has an extension
			object[] tag = (object[])dataFile["TAG"];
			bool hasExtension = (bool)tag[1];

			string name;
			// With the extension flag set, EXTENSION "E" and FILENAME "F" give "E_F_RECORD_12";
			// without it, they give "F_E_RECORD_12". The result then passes through ConvertName.
			if (hasExtension)
			{
				name = string.Format("{0}_{1}_{2}_{3}", nameSpaceParts);
			}
			else
			{
				name = string.Format("{1}_{0}_{2}_{3}", nameSpaceParts);
			}

			info.TableName = TableNameServices.ConvertName(name);

			return info;
		}
	}
}
