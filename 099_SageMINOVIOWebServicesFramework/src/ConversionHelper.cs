/*
 * Converts byte arrays to and from comma-separated decimal text. For example, {1, 20, 255} becomes
 * "1,20,255" and back, and an empty array gives an empty string.
 */
using System;
using System.Text;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class ConversionHelper
    {
        public static string ByteArrayToString(byte[] bytes)
        {
            StringBuilder commaDelimited = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                if (i > 0)
                {
                    commaDelimited.Append(",");
                }
                commaDelimited.Append(bytes.GetValue(i).ToString());
            }

            return commaDelimited.ToString();
        }
        public static byte[] StringToByteArray(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return new byte[0];
            }

            // The result always has eight bytes: "1,2" gives 1, 2 and six zeros. More than eight
            // parts throw IndexOutOfRangeException and parts outside 0–255 throw
            // OverflowException, so only eight-byte arrays round-trip exactly.
            byte[] rValue = new byte[8];   //initialize byte array to size of 8

            string[] strBytes = new string[8];

            try
            {
                strBytes = strValue.Split(",".ToCharArray());

                for (int k = 0; k < strBytes.GetLength(0); k++)
                {
                    rValue[k] = Convert.ToByte(strBytes.GetValue(k));
                }                
            }
            catch (Exception e)
            {
                throw e;
            }
            return rValue;
        }
    }
}
