/*
 * Maps four fields of an IControlFileLocations object to and from named values for a generic
 * loader: the file abbreviation, file code, AskName flag and data path. The record is keyed on the
 * file abbreviation alone. The load bracket calls go on to INotifyLoadData when the object
 * implements it.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class ControlFileLocationsDataMapper : IDataMapper
	{
		/// <summary>
		/// A no-op for objects without INotifyLoadData.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.BeginLoadData();
        }

		public void EndLoadData(object dataObject)
		{
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.EndLoadData();
        }

		public IEnumerable<String> GetFields()
		{
			var listOfAssemblerFieldNames = new List<String>
			{
				ControlFileLocationsAssembler.FileAbreviationField,
				ControlFileLocationsAssembler.FileCodeField,
				ControlFileLocationsAssembler.AskNameField,
				ControlFileLocationsAssembler.DataPathField
			};

			return listOfAssemblerFieldNames;
		}

		/// <summary>
		/// Only key 0, FileAbreviationField, is supported; any other number throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<String> GetKeyFields(int keyNum)
		{
			var fieldNames = new List<String>();

			if (keyNum == 0)
			{
				fieldNames.Add(ControlFileLocationsAssembler.FileAbreviationField);
			}
			else
			{
				throw new NotImplementedException();
			}

			return fieldNames;
		}

        /// <summary>
        /// The casts are exact unboxing: FileCode needs a boxed UInt16 and AskName a boxed bool.
        /// Either one throws InvalidCastException for another boxed type and NullReferenceException
        /// for null. The string fields accept null.
        /// </summary>
        public void SetField(Object dataObject, String fieldName, Object value)
		{
			var cFileLocationsDataObj = dataObject as IControlFileLocations;
			if (cFileLocationsDataObj != null)
			{
				switch (fieldName)
				{
					case ControlFileLocationsAssembler.FileAbreviationField:
						cFileLocationsDataObj.FileAbbreviation = (string)value;
						break;  

					case ControlFileLocationsAssembler.FileCodeField:
						cFileLocationsDataObj.FileCode = (UInt16)value;
						break;

					case ControlFileLocationsAssembler.AskNameField:
						cFileLocationsDataObj.AskName = (bool)value;
						break;

					case ControlFileLocationsAssembler.DataPathField:
						cFileLocationsDataObj.DataPath = (string)value;
						break;
                }
			}
		}

        /// <summary>
        /// Returns null when nothing matches; FileCode and AskName are returned boxed.
        /// </summary>
        public Object GetField(Object dataObject, String fieldName)
		{
			Object val = null;
			var cFileLocationsDataObj = dataObject as IControlFileLocations;
			if (cFileLocationsDataObj != null)
			{
				switch (fieldName)
				{
					case ControlFileLocationsAssembler.FileAbreviationField:
						val = cFileLocationsDataObj.FileAbbreviation;
						break;

					case ControlFileLocationsAssembler.FileCodeField:
						val = cFileLocationsDataObj.FileCode;
						break;

					case ControlFileLocationsAssembler.AskNameField:
						val = cFileLocationsDataObj.AskName;
						break;

					case ControlFileLocationsAssembler.DataPathField:
						val = cFileLocationsDataObj.DataPath;
						break;
                }
			}

			return val;
		}
	}
}
