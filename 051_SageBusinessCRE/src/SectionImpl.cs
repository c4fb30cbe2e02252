/*
 * Reads field sections through stored procedures that StoredProcBase runs on whichever provider is
 * active. GetSection and GetSectionCount first check field metadata and act only on fields marked
 * formatted; GetSection unformats the text before taking a section.
 * GetSectionByFieldCodeAndSectionNumber always calls its procedure.
 */
using System;
using Sage.Data.AOF;
using Sage.Data.MetaData;

namespace Sage.Business.CRE
{
	internal sealed class SectionImpl : StoredProcBase
	{
		/// <summary>
		/// Blocks construction without a ConnectionManager, which StoredProcBase needs for every
		/// call.
		/// </summary>
		private SectionImpl() {}

		internal SectionImpl(ConnectionManager manager)
			: base(manager)
		{ }

		// Gets the section
		internal string GetSection(string tableName, string fieldName, int sectionNum, string text)
		{
			string textVal = text;
			// Unformatted fields return the text unchanged. A non-string result from the procedure
			// comes back as null through the as cast.
			if(IsFormatted(tableName, fieldName))
			{
				string unformattedText = ExecuteScalar(
					StoredProcs.UnformatText,
					new string[ ] { ParamNames.TableName, ParamNames.FieldName, ParamNames.Text },
					new object[ ] { tableName, fieldName, text} ) as string;
				textVal = ExecuteScalar(StoredProcs.GetSection,
					new string[ ] { ParamNames.TableName, ParamNames.FieldName, ParamNames.Section, ParamNames.Text },
					new object[ ] { tableName, fieldName, sectionNum, unformattedText } ) as string;        
			}
			return textVal;
		}

		internal string GetSectionByFieldCodeAndSectionNumber(int fieldCode, int sectionNumber, int section, string text)
		{
			string textVal = text;
			textVal = ExecuteScalar(StoredProcs.GetSectionByFieldCodeAndSectionNumber,
				new string[ ] { ParamNames.FieldCode, ParamNames.SectionNumber, ParamNames.Section, ParamNames.Text },
				new object[ ] { fieldCode, sectionNumber, section, text } ) as string;        
			return textVal;
		}

		// Get the number of sections for a section - only apply 
		internal int GetSectionCount(string tableName, string fieldName)
		{
			int sectionCount = 0;
			if(IsFormatted(tableName, fieldName))
			{
				// Convert.ToInt32 turns a null scalar into 0.
				sectionCount = Convert.ToInt32(
					ExecuteScalar(StoredProcs.GetSectionCount,
								  new string[ ] {ParamNames.TableName, ParamNames.FieldName },
								  new object[ ] { tableName, fieldName } ));
			}
			return sectionCount;
		}
	}
}
