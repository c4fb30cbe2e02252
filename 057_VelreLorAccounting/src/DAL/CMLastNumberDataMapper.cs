/*
 * Copies the key and value fields of an ICMLastNumber object in and out by field name for a
 * generic loader. GetFields lists both names, and GetKeyFields gives the key field alone as key 0.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CMLastNumberDataMapper : IDataMapper
	{
		/// <summary>
		/// A no-op unless the object implements INotifyLoadData.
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
				CMLastNumberAssembler.KeyField,
				CMLastNumberAssembler.ValueField
			};

			return listOfAssemblerFieldNames;
		}

		/// <summary>
		/// Any keyNum other than 0 throws NotImplementedException.
		/// </summary>
		public IEnumerable<String> GetKeyFields(int keyNum)
		{
			var fieldNames = new List<String>();

			if (keyNum == 0)
			{
				fieldNames.Add(CMLastNumberAssembler.KeyField);
			}
			else
			{
				throw new NotImplementedException();
			}

			return fieldNames;
		}

        public void SetField(Object dataObject, String fieldName, Object value)
		{
			var cMLastNumberDataObj = dataObject as ICMLastNumber;
			if (cMLastNumberDataObj != null)
			{	
				switch (fieldName)
				{
					case CMLastNumberAssembler.KeyField:
						cMLastNumberDataObj.Key = (string)value;
						break;  

					case CMLastNumberAssembler.ValueField:
						// Unboxing with (double) needs a boxed double. A boxed int or float throws
						// InvalidCastException, and a null value throws NullReferenceException.
						cMLastNumberDataObj.Value = (double)value;
						break;
				}
			}
		}

        /// <summary>
        /// Returns null for an unmatched field name or object; Value comes back as a boxed double.
        /// </summary>
        public Object GetField(Object dataObject, String fieldName)
		{
			Object val = null;
			var cMLastNumberDataObj = dataObject as ICMLastNumber;
			if (cMLastNumberDataObj != null)
			{
				switch (fieldName)
				{
					case CMLastNumberAssembler.KeyField:
						val = cMLastNumberDataObj.Key;
						break;

					case CMLastNumberAssembler.ValueField:
						val = cMLastNumberDataObj.Value;
						break;
				}
			}

			return val;
		}
	}
}
