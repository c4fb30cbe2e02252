/*
 * Holds one record as a name-to-value map plus a change type and an update token. Values are
 * stored as objects and read back through typed getters that demand the exact runtime type and
 * never convert, so an Int64 stored under a key makes GetInt throw. Records compare by token,
 * which lets ERPDataList.Sort put them in token order.
 */
using System;
using System.Collections.Generic;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class ERPData : IComparable
    {
        public static string FOREIGN_ID = "ForeignID";


        Dictionary<string, object> dataList;
        ERPChangeTypeEnum changeType;
        string updateToken;

        public ERPData(string token, ERPChangeTypeEnum change = ERPChangeTypeEnum.UNKNOWN)
        {
            dataList = new Dictionary<string, object>();
            updateToken = token;
            changeType = change;
        }

        /// <summary>
        /// A parameterless record has an empty token and change type Read, whereas the token
        /// constructor defaults to UNKNOWN.
        /// </summary>
        public ERPData(): this(string.Empty, ERPChangeTypeEnum.Read)
        {
        }

        public Dictionary<string, object> DataList
        {
            get
            {
                return dataList;
            }
        }
        public string Token
        {
            get
            {
                return updateToken;
            }
            set
            {
                updateToken = value;
            }
        }
        public ERPChangeTypeEnum ChangeType
        {
            get
            {
                return changeType;
            }
            set
            {
                changeType = value;
            }
        }

        /// <summary>
        /// Left-pads each comma-separated part to a fixed width, so "2,15" becomes "0000000002" +
        /// "0000000015". Parts longer than the width are left as they are.
        /// </summary>
        private string PadTokens(string input, char deliminator, char paddingChar, int totalLength)
        {
            string output = string.Empty;

            if (string.IsNullOrEmpty(input)) { return output; }

            string[] tokenParts = input.Split(deliminator);

            foreach (string tokenPart in tokenParts )
            {
                output += tokenPart.PadLeft(totalLength, paddingChar);
            }

            return output;
        }

        public object GetObject(string key)
        {
            if ( !DataList.ContainsKey(key) )
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The DataList of the ERPData object does not contain the specified key \"{0}\".", key));
            }

			object v = null;

			if ( !DataList.TryGetValue(key, out v) )
			{
				throw new ArgumentOutOfRangeException("key", string.Format("The DataList of the ERPData object does not contain the specified key \"{0}\".", key));
			}

			return v;
		}

		public object GetObject(string key, object defaultValue)
		{
			// The default is used only for a missing key; a key stored with a null value returns
			// null.
			if (!DataList.ContainsKey(key))
			{
				return defaultValue;
			}

			object v = null;

			if (!DataList.TryGetValue(key, out v))
			{
				return defaultValue;
			}

			return v;
		}

        public string GetString(string key)
        {
            object v = GetObject(key);

            if ( !(v is string) )
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"string\".", key));
            }

            return Convert.ToString(v);
        }

		public string GetString(string key, string defaultValue)
		{
			object v = GetObject(key, defaultValue);

			// A stored non-string or null value throws. So does a missing key when defaultValue is
			// null, since null never passes the is-string test.
			if (!(v is string))
			{
				throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"string\".", key));
			}

			return Convert.ToString(v);
		}

        public int GetInt(string key)
        {
            object v = GetObject(key);

            // Requires exactly a boxed Int32. A stored short, long or numeric string throws, even
            // though Convert could handle it.
            if ( !(v is Int32) )
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"int\".", key));
            }

            return Convert.ToInt32(v);
        }

        public decimal GetDecimal(string key)
        {
            object v = GetObject(key);

            if (!(v is decimal))
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"decimal\".", key));
            }

            return Convert.ToDecimal(v);
        }

        public bool GetBoolean(string key)
        {
            object v = GetObject(key);

            if ( !(v is bool) )
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"bool\".", key));
            }

            return Convert.ToBoolean(v);
        }

        public Nullable<bool> GetNullableBoolean(string key)
        {
            object v = GetObject(key);

            if (v == null)
            {
                return null;
            }
            // A stored bool passes this test, because a boxed bool? is boxed as plain bool, so
            // true, false and null all come back unchanged; other types throw.
            if (!(v is Nullable<bool>))
            {
                throw new ArgumentOutOfRangeException("key", string.Format("The item with the specified key \"{0}\" is not of the expected type \"Nullable<bool>\".", key));
            }

            return (Nullable<bool>)v;
        }

        public int CompareTo(object obj)
        {
            ERPData work = obj as ERPData;
            // Null or any non-ERPData argument throws instead of sorting first.
            if ( work == null )
            {
                throw new ArgumentException("Can only compare objects of the same type");
            }
            
            // Padding to ten digits makes numeric parts compare by value. "2,15" sorts before
            // "10,1" because "0000000002" precedes "0000000010"; plain text would put "10,1"
            // first.
            string rightSide = PadTokens(this.updateToken, ',', '0', 10);
            string leftSide = PadTokens(work.updateToken, ',', '0', 10);

            // Negative means this record's token sorts before the other's. An empty token pads to
            // an empty string and sorts before any non-empty one.
            return rightSide.CompareTo(leftSide);
        }
    }
}
