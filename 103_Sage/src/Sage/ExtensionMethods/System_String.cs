using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Sage.ExtensionMethods
   {
   #region System_String

   /// <summary>
   /// A class for containing extension methods to the <c>System.String</c> class.
   /// </summary>
   public static class System_String
      {
      #region Functions

      /// <summary>
      /// Left aligns a string by truncating inside the current length specified by width, or padding to the right if 
      /// the actual length is less then width.
      /// </summary>
      /// <param name="s">The string to left align</param>
      /// <param name="width">The width for the new string</param>
      /// <returns>The formatted string.</returns>
      public static string LeftAlign(this string s, int width)
         {
         #region Code

         // Math.Min keeps Substring inside the string when it is shorter than width. For example,
         // "abcdef" with width 4 gives "abcd" and "ab" gives "ab  ". A negative width throws from
         // Substring.
         return s.Substring(0, Math.Min(width, s.Length)).PadRight(width);

         #endregion
         }

      /// <summary>
      /// Performs a culture sensitive format of the string.
      /// </summary>
      /// <param name="format">The format to use.</param>
      /// <param name="parameters">Parameters to substitue</param>
      /// <returns>The formatted string.</returns>
      public static string CodeFormat(this string format, params object[] parameters)
         {
         #region Code

         // Invariant culture makes the output the same on every machine, so 1.5 always formats as
         // "1.5" whatever the regional settings are.
         return string.Format(CultureInfo.InvariantCulture, format, parameters);

         #endregion
         }

      /// <summary>
      /// Performs culture sensitive formatting of a string with support for substitution of object properties
      /// </summary>
      /// <param name="format">The format to use</param>
      /// <param name="parameters">Parameters to substitute</param>
      /// <returns>The formatted string.</returns>
      /// <remarks>
      /// <para>
      /// This method is similar to <c>string.Format</c> in many ways but allows for code legibility through 
      /// the use of property substitutions. The main problem when using <c>System.String.Format</c> is that
      /// you have to watch the order of parameters and this method allows you to name the paramaters when substituting.
      /// The format of substitution is shown in the example below where the property is embedded in the &#0171; and &#0187;. For 
      /// substitutions the property path must be completely (namespace, class, property) included. This has to be
      /// filled in the first occurrence of any property from each type.
      /// </para>
      /// </remarks>
      /// <example>
      /// <code>
      /// var message = "Greeings «MyApp.Settings.Name», you are «MyApp.Settings.Age» yeras old".F(greetings, age);
      /// </code>
      /// </example>
      public static string F(this string format, params object[] parameters)
         {
         #region Code

         var substitutions = format;
         // The list starts with the caller's parameters, so ordinary {0}, {1} placeholders still
         // point at them. Each property value that gets substituted is appended after them.
         var p = parameters.ToList();

         // Without either delimiter no properties are read and this is a plain string.Format.
         if (substitutions.Contains("«") ||
            substitutions.Contains("»"))
            {
            foreach (var o in parameters)
               {
               // A null parameter throws here, but only when the format contains a delimiter.
               var objectType = o.GetType();
               // Static and non-public properties are included, so any property the type declares
               // can be named.
               foreach (var pi in objectType.GetProperties(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                  {
                  var marker = $"«{objectType.Namespace}.{objectType.Name}.{pi.Name}»";
                  // Each pass drops the leading segment. «MyApp.Settings.Name» is tried first,
                  // then «Settings.Name», then «Name». The loop stops after the form with no dot.
                  while (true)
                     {
                     if (substitutions.Contains(marker))
                        {
                        // The marker becomes the bare index with no braces, so the format must
                        // wrap it. For example, "{«Name»}" with two caller parameters becomes
                        // "{2}". Replace swaps every occurrence, and the value is added only once.
                        substitutions = substitutions.Replace(marker, p.Count().ToString());
                        // The index is taken before Add, so it equals the position of the value
                        // being added.
                        p.Add(pi.GetMethod.Invoke(o, null));
                        }

                     if (!marker.Contains("."))
                        {
                        break;
                        }
                     marker = "«" + marker.Substring(marker.IndexOf(".") + 1);
                     }

                  // This only leaves the property loop of the current object. Later parameters are
                  // still scanned, but no marker can match any more.
                  if (!substitutions.Contains("«") &&
                     !substitutions.Contains("»"))
                     {
                     break;
                     }
                  }
               }
            }

         // ‴ is what GetReplacementCharacter puts in place of a double quote, so here it turns
         // back into ". This uses the UI culture, unlike CodeFormat.
         return string.Format(CultureInfo.CurrentUICulture, substitutions.Replace("‴", "\""), p.ToArray());
         #endregion
         }

      /// <summary>
      /// Converts an ordinary string into a file system friendly name.
      /// </summary>
      /// <param name="input">The input string</param>
      /// <returns>The file system friendly name.</returns>
      public static string FileSystemClean(this string input)
         {
         #region Code
         var unclean = input;

         // Illegal characters are swapped for look-alike characters rather than removed, so the
         // name stays readable. A null input throws.
         foreach (var illegal in Path.GetInvalidFileNameChars())
            unclean = unclean.Replace(illegal, GetReplacementCharacter(illegal));

         // This second pass catches any invalid path character that was not in the file-name set.
         foreach (var illegal in Path.GetInvalidPathChars())
            unclean = unclean.Replace(illegal, GetReplacementCharacter(illegal));

         return unclean;
         #endregion
         }

      /// <summary>
      /// Makes a string unique by appending in a <c>Guid</c> to the end
      /// </summary>
      /// <param name="input">The string to use</param>
      /// <returns>The new string</returns>
      public static string MakeUnique(this string input)
         {
         #region Code

         return MakeUnique(input, Guid.NewGuid());

         #endregion
         }

      /// <summary>
      /// Makes a string unique by appending an applied <c>Guid</c>
      /// </summary>
      /// <param name="input">The string to use</param>
      /// <param name="unique">The <c>Guid</c> to append</param>
      /// <returns>The new string</returns>
      public static string MakeUnique(this string input, Guid unique)
         {
         #region Code

         // Dashes are removed and the letters upper-cased, so the suffix is always 32 hex digits
         // after an underscore.
         return input + "_" + unique.ToString().Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);

         #endregion
         }

      /// <summary>
      /// Encrypts a string using a passphrase and salt
      /// </summary>
      /// <param name="clearText">The string to encrypt</param>
      /// <param name="passphrase">The passphrase. Never store this other than in some obfuscated means</param>
      /// <param name="salt">A salt added to the password for leading ofscuaction.</param>
      /// <returns>The encrypted string</returns>
      /// <exception cref="ArgumentNullException">If the passphrase is empty or null</exception>
      public static string Encrypt(this string clearText, string passphrase, string salt)
         {
         #region Code

         // Null or empty text is returned unchanged, and Decrypt mirrors this, so such values
         // round-trip.
         if (string.IsNullOrEmpty(clearText))
            {
            return clearText;
            }

         if (string.IsNullOrEmpty(passphrase))
            {
            throw new ArgumentNullException(nameof(passphrase));
            }

         // Key and IV are both derived from the passphrase and salt, so nothing besides the
         // ciphertext has to be stored. The same inputs always give the same ciphertext. The salt
         // must have at least 8 bytes or the constructor throws. Non-ASCII salt characters become
         // '?'.
         using (Rfc2898DeriveBytes keyGenerator = new Rfc2898DeriveBytes(passphrase, Encoding.ASCII.GetBytes(salt)))
            {
            using (AesManaged keyBlock = new AesManaged())
               {
               // GetBytes continues one derived stream, so the key must be read before the IV,
               // exactly as Decrypt does. With AES defaults that is 32 key bytes, then 16 IV
               // bytes.
               keyBlock.Key = keyGenerator.GetBytes(keyBlock.KeySize / 8);
               keyBlock.IV = keyGenerator.GetBytes(keyBlock.BlockSize / 8);
               using (ICryptoTransform transform = keyBlock.CreateEncryptor(keyBlock.Key, keyBlock.IV))
                  {
                  using (MemoryStream memory = new MemoryStream())
                     {
                     using (CryptoStream cryptoStream = new CryptoStream(memory, transform, CryptoStreamMode.Write))
                        {
                        // Disposing the writer flushes the final padded block. Only after that is
                        // the memory complete.
                        using (StreamWriter writer = new StreamWriter(cryptoStream))
                           {
                           writer.Write(clearText);
                           }
                        }

                     // ToArray still works after CryptoStream has closed the memory stream.
                     return Convert.ToBase64String(memory.ToArray());
                     }
                  }
               }
            }
         #endregion
         }

      /// <summary>
      /// Decrypts a string that was encrypted using the Encrypt with passphrase and salt with the same value.
      /// </summary>
      /// <param name="cipherText">The text to decrypt</param>
      /// <param name="passphrase">the passpharse to use</param>
      /// <param name="salt">The salt to use</param>
      /// <returns>The decrypted string</returns>
      public static string Decrypt(this string cipherText, string passphrase, string salt)
         {
         #region Code

         if (string.IsNullOrEmpty(cipherText))
            {
            return cipherText;
            }

         if (string.IsNullOrEmpty(passphrase))
            {
            throw new ArgumentNullException(nameof(passphrase));
            }

         using (var keyGenerator = new Rfc2898DeriveBytes(passphrase, Encoding.ASCII.GetBytes(salt)))
            {
            using (var keyBlock = new AesManaged())
               {
               keyBlock.Key = keyGenerator.GetBytes(keyBlock.KeySize / 8);
               keyBlock.IV = keyGenerator.GetBytes(keyBlock.BlockSize / 8);
               using (var transform = keyBlock.CreateDecryptor(keyBlock.Key, keyBlock.IV))
                  {
                  // Text that is not Base64 throws FormatException. A wrong passphrase or salt
                  // usually throws CryptographicException while reading.
                  using (var memory = new MemoryStream(Convert.FromBase64String(cipherText)))
                     {
                     using (var cryptoStream = new CryptoStream(memory, transform, CryptoStreamMode.Read))
                        {
                        using (var reader = new StreamReader(cryptoStream))
                           {
                           return reader.ReadToEnd();
                           }
                        }
                     }
                  }
               }
            }
         #endregion
         }

      /// <summary>
      /// Compresses a string.
      /// </summary>
      /// <param name="text">The text to compress</param>
      /// <returns>The compressed text</returns>
      /// <remarks>
      /// <para>
      /// A string is converted to a byte array using UTF8 encoding and then compressed with gzip into
      /// a base64 strings class. The idea here is to allow the widest latitude for strings than a
      /// <c>Shared</c> object can contain.
      /// </para>
      /// </remarks>
      public static string Compress(this string text)
         {
         #region Code

         // Null or empty text is returned unchanged, and Decompress mirrors this.
         if (string.IsNullOrEmpty(text))
            {
            return text;
            }

         byte[] compressedBytes;
         byte[] textBytes = Encoding.UTF8.GetBytes(text);

         using (var memory = new MemoryStream())
            {
            // leaveOpen keeps memory usable after the gzip stream is disposed. Disposal writes the
            // last gzip block, so memory is read only after this block.
            using (GZipStream zip = new GZipStream(memory, CompressionMode.Compress, true))
               {
               zip.Write(textBytes, 0, textBytes.Length);
               }

            memory.Position = 0;
            compressedBytes = new Byte[memory.Length];
            memory.Read(compressedBytes, 0, compressedBytes.Length);

            // The layout is a 4-byte length prefix followed by the gzip data. The prefix holds the
            // UTF-8 byte count, not the character count. For example, "héllo" stores 6.
            var finalOutput = new byte[compressedBytes.Length + 4];

            Buffer.BlockCopy(compressedBytes, 0, finalOutput, 4, compressedBytes.Length);
            // BitConverter writes in machine byte order, and Decompress reads the prefix back the
            // same way.
            Buffer.BlockCopy(BitConverter.GetBytes(textBytes.Length), 0, finalOutput, 0, 4);

            return Convert.ToBase64String(finalOutput);
            }
         #endregion
         }

      /// <summary>
      /// Decompresses a string compressed wtih the <c>Compress</c> method.
      /// </summary>
      /// <param name="text">The text to decompress</param>
      /// <returns>The origina text</returns>
      public static string Decompress(this string text)
         {
         #region Code

         if (string.IsNullOrEmpty(text))
            {
            return text;
            }

         using (var memory = new MemoryStream())
            {
            byte[] compressedBytes;

            byte[] decompressBytes;
            int length;

            compressedBytes = Convert.FromBase64String(text);

            // The prefix sizes the output buffer, so the gzip stream never has to be measured.
            length = BitConverter.ToInt32(compressedBytes, 0);

            // The prefix is skipped, leaving only gzip data in memory.
            memory.Write(compressedBytes, 4, compressedBytes.Length - 4);

            decompressBytes = new byte[length];

            memory.Position = 0;

            using (var zip = new GZipStream(memory, CompressionMode.Decompress))
               {
               int offset = 0;
               int read;

               // Read may return fewer bytes than asked, so the loop runs until the buffer is full
               // or the stream ends.
               while (offset < decompressBytes.Length &&
                  (read = zip.Read(decompressBytes, offset, decompressBytes.Length - offset)) > 0)
                  {
                  offset += read;
                  }
               }

            // If the stream ends early, the rest of the buffer stays zero and decodes as NUL
            // characters.
            return Encoding.UTF8.GetString(decompressBytes);
            }
         #endregion
         }

      /// <summary>
      /// Returns a SHA512 hash of the given string.
      /// </summary>
      /// <param name="text">The input string</param>
      /// <returns>THe hashed output</returns>
      /// <remarks>
      /// <para>
      /// Hashing a string helps authenticate that it hasn't changed. By hashing a password or other details and storing that back
      /// a given entity can validate that it hasn't been messed wtih in transit. 
      /// </para>
      /// </remarks>
      public static string Hash_SHA512(this string text)
         {
         #region Code

         using (SHA512Managed hasher = new SHA512Managed())
            {
            StringBuilder builder = new StringBuilder();

            // 64 hash bytes become 128 upper-case hex characters. Null text throws.
            foreach (byte theByte in hasher.ComputeHash(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text)))
               {
               builder.Append(theByte.ToString("X2"));
               }
            return builder.ToString();
            }
         #endregion
         }

      /// <summary>
      /// Returns a non-cryptographic MD5 checksum of the given string.
      /// </summary>
      /// <param name="text">The input string</param>
      /// <returns>The checksum.</returns>
      public static byte[] MD5Checksum(this string text)
         {
         #region Code

         using (var provider = new MD5CryptoServiceProvider())
            {
            // Encoding.Unicode is UTF-16 little-endian, so this differs from an MD5 of the UTF-8
            // bytes of the same text.
            return provider.ComputeHash(Encoding.Unicode.GetBytes(text), 0, Encoding.Unicode.GetByteCount(text));
            }

         #endregion
         }

      /// <summary>
      /// Pluralizes a string
      /// </summary>
      /// <param name="number">A number</param>
      /// <param name="singularUnit">The word to use should the number be singular</param>
      /// <param name="pluralUnit">The word to use should the number be plural</param>
      /// <returns>The pluralized word</returns>
      /// <remarks>
      /// <para>
      /// This method simplifies the pluralization of English words based on a count. It also formats the count properly
      /// and does not mean that the pluralized text in the <c>pluralUnit</c> parameter must have the means that pluralization is handled
      /// programatically.
      /// </para>
      /// <para>
      /// The precise way this gets calculated is that if the number is one that the <c>singularUnit</c> word is used with a blank
      /// preceeding it otherwise the text in <c>pluralUnit</c> is used.
      /// </para>
      /// </remarks>
      public static string Plural(int number, string singularUnit, string pluralUnit)
         {
         if (number == 1)
            {
            // N0 uses the current culture, so 1234 shows as "1,234" in en-US.
            return $"{number:N0} {singularUnit}";
            }
         else
            {
            return $"{number:N0} {pluralUnit}";
            }
         }

      /// <inheritdoc cref="Plural(int,string,string)"/>
      public static string Plural(ulong number, string singularUnit, string pluralUnit)
         {
         if (number != 1)
            {
            return $"{number:N0} {pluralUnit}";
            }
         else
            {
            return $"{number:N0} {singularUnit}";
            }
         }

      /// <inheritdoc cref="Plural(int,string,string)"/>
      public static string Plural(long number, string singularUnit, string pluralUnit)
         {
         if (number != 1)
            {
            return $"{number:N0} {pluralUnit}";
            }
         else
            {
            return $"{number:N0} {singularUnit}";
            }
         }

      /// <summary>
      /// Pluralizes a string
      /// </summary>
      /// <param name="number">The number of items to pluralize to</param>
      /// <param name="singularUnit">The singular form</param>
      /// <param name="pluralUnit">The plural form</param>
      /// <param name="pad">The number of columns to use when formatting</param>
      /// <returns>The formatted text</returns>
      public static string P(this int number, string singularUnit, string pluralUnit = null, int pad = 0)
         {
         if (number != 1)
            {
            // A null plural adds "s" to the singular. The number is left-padded to pad columns.
            return $"{number:N0}".PadLeft(pad) + " " + (pluralUnit ?? singularUnit + "s");
            }
         else
            {
            // The trailing space matches the width of the added "s", e.g. "1 file " and "2 files".
            return $"{number:N0}".PadLeft(pad) + " " + singularUnit + " ";
            }
         }

      /// <inheritdoc cref="P(int,string,string,int)"/>
      public static string P(this double number, string singularUnit, string pluralUnit = null, int pad = 10)
         {
         // Only exactly 1.0 is singular. N0 rounds the number for display only.
         if (number != 1)
            {
            return $"{number:N0}".PadLeft(pad) + " " + (pluralUnit ?? singularUnit + "s");
            }
         else
            {
            return $"{number:N0}".PadLeft(pad) + " " + singularUnit + " ";
            }
         }

      /// <inheritdoc cref="P(int,string,string,int)"/>
      public static string P(this ulong number, string singularUnit, string pluralUnit = null)
         {
         if (number != 1)
            {
            // The number is right-aligned in 10 columns whatever the locale.
            return string.Format("{0,10:N0} {1}", number, pluralUnit ?? singularUnit + "s");
            }
         else
            {
            return string.Format("{0,10} {1} ", number, singularUnit);
            }
         }

      /// <inheritdoc cref="P(int,string,string,int)"/>
      public static string P(this long number, string singularUnit, string pluralUnit = null)
         {
         if (number != 1)
            {
            return string.Format("{0,10:N0} {1}", number, pluralUnit ?? singularUnit + "s");
            }
         else
            {
            return string.Format("{0,10} {1} ", number, singularUnit);
            }
         }

      /// <summary>
      /// Returns a human confusable formatted storage space number. This takes a number and add in units 
      /// where appropriate.
      /// </summary>
      /// <param name="number">The number to convert</param>
      /// <returns>The converted number</returns>
      public static string SIBytes(this long number)
         {
         // This is 1024^4 bytes. Each step below divides by 1024.
         long numBytes = 1099511627776;   // Terabytes

         // The comparison is strict, so exactly 1,073,741,824 bytes shows as "1,024 MB". N0
         // rounds, so 1.6 GB shows "2 GB".
         if (number > numBytes)
            return string.Format("{0:N0} TB", (double)number / numBytes);

         numBytes /= 1024;    // GigaBytes

         if (number > numBytes)
            return string.Format("{0:N0} GB", (double)number / numBytes);

         numBytes /= 1024;    // MegaBytes

         if (number > numBytes)
            return string.Format("{0:N0} MB", (double)number / numBytes);

         numBytes /= 1024;    // KiloBytes

         // Kilobytes keep one decimal, e.g. 1536 gives "1.5 KB".
         if (number > numBytes)
            return string.Format("{0:0.0} KB", (double)number / numBytes);

         return string.Format("{0:N0} Bytes", number);
         }

      /// <summary>
      /// Ensures that a path ends with a backslash.
      /// </summary>
      /// <param name="path">The path</param>
      /// <returns>The trimmed path ending with a backslash</returns>
      public static string EnforceTrailingBackslash(this string path)
         {
         string path2 = path.Trim();

         // Every quote in the path becomes a backslash, not only the last one. For example,
         // C:\Temp" becomes C:\Temp\.
         if (path2.EndsWith("\""))
            path2 = path2.Replace("\"", "\\");

         else if (!path2.EndsWith("\\"))
            path2 = path2 + "\\";

         return path2;
         }

      /// <inheritdoc cref="SIBytes(long)"/>
      public static string SIBytes(this int number)
         {
         long numBytes = 1099511627776; // starting with terrabytes

         if (number > numBytes)
            return string.Format("{0:0.0} TB", (double)number / numBytes);

         numBytes /= 1024; // now gigs

         if (number > numBytes)
            return string.Format("{0:0.0} GB", (double)number / numBytes);

         numBytes /= 1024; // now megs

         if (number > numBytes)
            return string.Format("{0:0.0} MB", (double)number / numBytes);

         numBytes /= 1024;

         // One decimal throughout, e.g. 1,572,864 gives "1.5 MB".
         if (number > numBytes)
            return string.Format("{0:0.0} KB", (double)number / numBytes);

         return string.Format("{0:N0} Bytes", number);
         }

      #endregion

      #region Implementation

      private static char GetReplacementCharacter(char c)
         {
         #region Functions
         // Control characters 0x00–0x1F map into the Unicode Control Pictures block, so a tab
         // becomes U+2409.
         if (c <= 0x1f)
            return Char.ConvertFromUtf32(0x2400 + c)[0];

         char replacement;

         switch (c)
            {
            // Each replacement is a single UTF-16 character, so Replace(char, char) can use it. F
            // relies on ‴ standing for the quote.
            case '\"': replacement = '‴'; break;
            case '<': replacement = '≪'; break;
            case '>': replacement = '≫'; break;
            case '|': replacement = '¦'; break;
            case ':': replacement = '⫶'; break;
            case '*': replacement = '★'; break;
            case '?': replacement = '❓'; break;
            case '\\': replacement = '⍀'; break;
            case '/': replacement = '⌿'; break;
            default: replacement = c; break;
            }

         return replacement;
         #endregion
         }
      #endregion
      }

   #endregion
   }
