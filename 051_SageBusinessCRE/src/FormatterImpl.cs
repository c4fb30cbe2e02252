/*
 * Formats and unformats field text using per-field metadata from GetMetaField. Choice fields are
 * matched against a custom list table supplied by the reader, formatted fields go through stored
 * procedures via ExecuteScalar, and phone fields use one static PhoneFormatter. Dispose releases
 * the reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Sage.Data.MetaData;



namespace Sage.Business.CRE
{
	//********************************************************
	internal sealed class FormatterImpl : StoredProcBase, IDisposable
	{
		private static PhoneFormatter _phoneFormatter;
		private FormatReaderWriter	  _reader;

		//********************************************************
		internal FormatterImpl(ConnectionManager manager, FormatReaderWriter reader) : base(manager)
		{
			_reader = reader;
		}

		//********************************************************
		internal int GetCorrespondenceCode(string tableName, string fieldName)
		{
			// Returns 0 when the table and field have no metadata.
			IDataField metaDataField = GetMetaField(tableName, fieldName);

			if (metaDataField != null)
				return metaDataField.CorrespondenceCode;
			else
				return 0;
		}

		//********************************************************
		internal string FormatText(string tableName, string fieldName, string text, int sectionNumber)
		{
			// Returns the original, untrimmed text when no metadata exists or no branch below
			// applies.
			string formattedText = text;
			IDataField metaDataField = GetMetaField(tableName, fieldName);

			if (metaDataField != null)
			{
				// TrimText throws DataException on over-length input before any branch runs, so
				// even fields that end up unformatted are length-checked.
				string trimmedText = TrimText(metaDataField, text);

				// The choice check comes first, so an alpha choice field that is also marked
				// Formatted goes to the list lookup, not the stored procedure.
				if (metaDataField.CorrespondenceCode != 0 && metaDataField.AlphaChoice)
				{
					formattedText = FormatChoice(metaDataField, trimmedText);
				}
				else if (metaDataField.Formatted)
				{
					// A negative section means none; the three-argument overload passes -1.
					if (sectionNumber >= 0)
					{
						formattedText = ExecuteScalar(StoredProcs.FormatTextWithSection, new string[] { ParamNames.TableName, ParamNames.FieldName, ParamNames.Text, ParamNames.Section }, new object[] { tableName, fieldName, trimmedText, sectionNumber }) as string;
					}
					else
					{
						// The as cast gives null if the procedure returns something other than a
						// string, such as DBNull.
						formattedText = ExecuteScalar(StoredProcs.FormatText, new string[] { ParamNames.TableName, ParamNames.FieldName, ParamNames.Text }, new object[] { tableName, fieldName, trimmedText }) as string;
					}
				}
				else if (metaDataField.FieldType == FieldTypes.Phone)
				{
					formattedText = FormatPhone(trimmedText);
				}
			}

			return formattedText;
		}

		//********************************************************
		internal string FormatText(int code, int section, string text)
		{
			// Unlike the table/field path, there is no metadata length check here, and a null text
			// throws on Trim.
			string trimmedText = text.Trim();

			return ExecuteScalar(StoredProcs.FormatTextByCode, new string[]{ParamNames.FieldCode, ParamNames.Section, ParamNames.Text}, new object[]{code, section, trimmedText}) as string;
		}

        //********************************************************
        internal string UnformatText(int code, int section, string text)
        {
            string trimmedText = text.Trim();

            return ExecuteScalar(StoredProcs.UnformatTextByCode, new string[] { ParamNames.FieldCode, ParamNames.Section, ParamNames.Text }, new object[] { code, section, trimmedText }) as string;
        }

		//********************************************************
		internal string FormatText(string tableName, string fieldName, string text)
		{
			return FormatText(tableName, fieldName, text, -1);
		}

		//********************************************************
		internal string UnformatText(string tableName, string fieldName, string text)
		{
			string unformattedText = text;

			if (IsFormatted(tableName, fieldName))
			{
				// The text is passed untrimmed and is not length-checked, unlike FormatText.
				unformattedText = ExecuteScalar(StoredProcs.UnformatText, new string[]{ParamNames.TableName, ParamNames.FieldName, ParamNames.Text}, new object[]{tableName, fieldName, text}) as string;
			}

			return unformattedText;
		}

		//********************************************************
		internal bool NeedsFormatting(string tableName, string fieldName)
		{
			IDataField metaDataField = GetMetaField(tableName, fieldName);

			// Mirrors the three formatting branches of FormatText, so it is true exactly when
			// FormatText could change the text.
			return (metaDataField != null && (metaDataField.Formatted ||
								              metaDataField.FieldType == FieldTypes.Phone  ||
									          (metaDataField.CorrespondenceCode != 0 && metaDataField.AlphaChoice)));
		}

		//********************************************************
		private string FormatPhone(string phone)
		{
			string formattedString = phone;

			if (this.PhoneFormatter.ShouldFormat(phone))
			{
				formattedString = this.PhoneFormatter.Format(phone);
			}

			return formattedString;
		}

		//********************************************************
		private string FormatChoice(IDataField dataField, string choice)
		{
			string formattedString = choice;

			// With no reader or an empty choice, the text is returned unchanged.
			if ((_reader != null) && (choice.Length > 0))
			{
				DataTable correspondenceTable = _reader.CustomListTable(dataField.CorrespondenceCode);

				if (correspondenceTable != null)
				{
					// Single quotes are doubled to escape them in the Select filter, e.g. O'Neil
					// becomes 'O''Neil'. Rows flagged as Default are excluded. Only exactly one
					// match replaces the text, taking the list's own Description.
					DataRow[] matchingRows = correspondenceTable.Select(string.Format("{0}='{1}' AND {2}='FALSE'", Fields.Description, choice.Replace("'", "''"), Fields.Default));

					if (matchingRows != null && matchingRows.Length == 1)
						formattedString = matchingRows[0][Fields.Description].ToString();
				}
			}

			return formattedString;
		}

		//********************************************************
		private PhoneFormatter PhoneFormatter
		{
			get
			{
				// Lazily created and shared by all instances with no locking.
				if (_phoneFormatter == null)
				{
					_phoneFormatter = new PhoneFormatter();
				}

				return _phoneFormatter;
			}
		}

		//********************************************************
		private string TrimText(IDataField dataField, string text)
		{
			string trimmedText = text.Trim();

			//*** For formatted pieces the SQL bases columns size on default width. ***
			int maxLength = (dataField.Formatted ? dataField.DefaultWidth : dataField.ColumnSize);

			if (maxLength < trimmedText.Length)
				throw new DataException(string.Format("Data field cannot be greater than {0} characters in length.", maxLength));

			return trimmedText;
		}

		#region IDisposable Members

		//********************************************************
		public void Dispose()
		{
			Dispose(true);
			// Suppresses finalization after an explicit Dispose.
			GC.SuppressFinalize(this);
		}

		//********************************************************
		public void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_reader != null)
				{
					_reader.Dispose();
					// Nulling the reader makes a repeat Dispose a no-op, and later FormatChoice
					// calls return the choice unchanged.
					_reader = null;
				}
			}
		}

		#endregion
	}
}
