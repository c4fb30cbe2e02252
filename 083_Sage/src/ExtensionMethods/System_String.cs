/*
 * Extends string with static helpers that keep no shared state: fixed-width alignment, formatting
 * that turns «…» property tokens into positional arguments, file-name cleaning with look-alike
 * characters, passphrase-based AES encryption, gzip compression packed as Base64 with a length
 * header, hashing, and plural and byte-size text. Some helpers only work in pairs. Decrypt
 * reverses Encrypt only when it gets the same passphrase and salt. Decompress expects the exact
 * 4-byte length prefix that Compress writes. FileSystemClean relies on GetReplacementCharacter,
 * whose substitute for a double quote (‴) is the same mark F turns back into a real quote.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Sage.ExtensionMethods
{
    public static class System_String
    {
        /// <summary>
        /// Returns a string of a specific length, with the new string starting at the beginnning, and padded at the end (right) if necessary
        /// </summary>
        /// <param name="s"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static string LeftAlign(this string s, int width)
        {
            // Truncates first and then pads, so for a non-negative width the result is exactly
            // width characters: "abcdef" with 4 gives "abcd", and "ab" with 4 gives "ab  ". A
            // negative width makes Substring throw ArgumentOutOfRangeException.
            return s.Substring(0, Math.Min(width, s.Length))
                    .PadRight(width);
        }

        #region formatting

        /// <summary>
        ///     Code formatting syntax converter.
        /// </summary>
        /// <returns></returns>
        public static string CodeFormat(this string format, params object[] parameters)
        {
            // Uses the invariant culture, so numbers and dates come out the same whatever the
            // machine's regional settings, unlike F, which uses the current UI culture.
            return string.Format(CultureInfo.InvariantCulture, format, parameters);
        }

        /// <summary>
        /// Formats a string, replacing «Namespace.Type.Property» tokens (or shorter suffixes of them) with
        /// the property values of the supplied parameters.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string F(this string format, params object[] parameters)
        {
            string Result = format;
            // Arguments starts as a copy of the caller's parameters, so their indices 0..n-1 stay
            // valid in the format, and each token value appended later gets the next free index.
            var Arguments = parameters.ToList();
            // Token scanning is skipped when the format has no guillemets, so plain formats do no
            // reflection; once tokens are present, a null parameter throws at GetType.
            if (Result.Contains("«") || Result.Contains("»"))
            {
                foreach (var Parameter in parameters)
                {
                    var ParameterType = Parameter.GetType();
                    // Static and non-public properties are matched as well as public instance
                    // ones.
                    foreach (var Property in ParameterType.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        // Starts from the fully qualified token; the loop below strips one leading
                        // segment per pass, so «My.Ns.Person.Name», «Ns.Person.Name»,
                        // «Person.Name» and «Name» all match.
                        string Token = $"«{ParameterType.Namespace}.{ParameterType.Name}.{Property.Name}»";
                        while (true)
                        {
                            if (Result.Contains(Token))
                            {
                                // The token is replaced by the bare index, not by {index}, so the
                                // format must supply the braces. With one parameter, "{0} is
                                // {«Age»:N0}" becomes "{0} is {1:N0}" and the Age value is
                                // appended as argument 1. Each matching suffix form adds its own
                                // argument.
                                Result = Result.Replace(Token, Arguments.Count.ToString());
                                Arguments.Add(Property.GetMethod.Invoke(Parameter, null));
                            }
                            // Once the token is down to «Name» no dot is left and the suffix chain
                            // ends.
                            if (!Token.Contains("."))
                                break;
                            Token = "«" + Token.Substring(Token.IndexOf(".") + 1);
                        }
                        // Stops scanning this parameter's properties once no token markers remain;
                        // the outer loop still visits later parameters.
                        if (!Result.Contains("«") && !Result.Contains("»"))
                            break;
                    }
                }
            }
            // ‴ becomes a real double quote again before the composite format runs under the
            // current UI culture; unmatched braces or an index beyond Arguments throw
            // FormatException.
            return string.Format(CultureInfo.CurrentUICulture, Result.Replace("‴", "\""), Arguments.ToArray());
        }


        #endregion formatting

        #region file system

        /// <summary>
        /// Returns a version of the string with invalid path and filename characters replaced by look-alike characters.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string FileSystemClean(this string input)
        {
            string Result = input;
            // Invalid file-name characters go first; on Windows this set already includes both
            // path separators and the colon, so the result is a single name component, e.g.
            // "a/b:c" becomes "a⌿b⫶c".
            foreach (var curChar in Path.GetInvalidFileNameChars())
                Result = Result.Replace(curChar, GetReplacementCharacter(curChar));
            // The second pass covers any invalid path character the first set lacked; characters
            // GetReplacementCharacter does not map stay as they are.
            foreach (var curChar in Path.GetInvalidPathChars())
                Result = Result.Replace(curChar, GetReplacementCharacter(curChar));
            return Result;
        }

        public static string MakeUnique(this string input)
        {
            // A fresh random Guid gives a different suffix on each call; the overload below takes
            // a caller-chosen Guid.
            return MakeUnique(input, Guid.NewGuid());
        }

        public static string MakeUnique(this string input, Guid unique)
        {
            // Appends an underscore and the Guid's 32 hex digits, with hyphens removed and letters
            // uppercased, so "log" becomes "log_" followed by 32 characters from 0-9 and A-F.
            return $"{input}_{unique.ToString().Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture)}";
        }


        #endregion  file system

        #region encryption

        /// <summary>
        /// Encrypt a string with a passphrase using an Advanced Encryption Standard (AES) encryption algorithm
        /// </summary>
        /// <param name="clearText"></param>
        /// <param name="passphrase"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Security", "CA5350:MinimumRsaKeysize2048", Justification = "<Pending>")]
        public static string Encrypt(this string clearText, string passphrase, string salt)
        {
            // Null or empty text is returned unchanged rather than encrypted, and Decrypt mirrors
            // this.
            if ( string.IsNullOrEmpty(clearText)) return clearText;

            // An empty passphrase is also rejected, though with ArgumentNullException.
            if (string.IsNullOrEmpty(passphrase)) throw new ArgumentNullException(nameof(passphrase));

            #pragma warning disable IDE0063 // Use simple 'using' statement
            // The salt is turned into bytes as ASCII; a null salt throws, and Rfc2898DeriveBytes
            // rejects salts shorter than 8 bytes.
            using (var KeyDerivation = new Rfc2898DeriveBytes(passphrase, System.Text.Encoding.ASCII.GetBytes(salt)))
            {
                using (var Enc = new AesManaged())
                {
                    // Key and IV are read in turn from one derived byte sequence: first the key
                    // (KeySize/8, 32 bytes for the default 256-bit AES), then the IV (BlockSize/8,
                    // 16 bytes). Decrypt must request them in the same order.
                    Enc.Key = KeyDerivation.GetBytes(Enc.KeySize / 8);
                    Enc.IV = KeyDerivation.GetBytes(Enc.BlockSize / 8);
                    using (var Encryptor = Enc.CreateEncryptor(Enc.Key, Enc.IV))
                    {
                        using (var Stream = new MemoryStream())
                        {
                            using (var CryptoStream = new CryptoStream(Stream, Encryptor, CryptoStreamMode.Write))
                            {
                                // Disposing the writer flushes it and closes the CryptoStream,
                                // which writes the final padded block. Reading Stream before this
                                // point would miss that block; ToArray still works on the closed
                                // MemoryStream.
                                using (var Writer = new StreamWriter(CryptoStream))
                                    Writer.Write(clearText);
                            }

                            return Convert.ToBase64String(Stream.ToArray());
                        }
                    }
                }

            }
            #pragma warning restore IDE0063 // Use simple 'using' statement
        }


        [SuppressMessage("Microsoft.Security", "CA5350:MinimumRsaKeysize2048", Justification = "<Pending>")]
        public static string Decrypt(this string cipherText, string passphrase, string salt)
        {
            // Null or empty input comes back unchanged, matching Encrypt.
            if ( string.IsNullOrEmpty(cipherText)) return cipherText;
            if (string.IsNullOrEmpty(passphrase)) throw new ArgumentNullException(nameof(passphrase));

            #pragma warning disable IDE0063 // Use simple 'using' statement
            using (var KeyDerivation = new Rfc2898DeriveBytes(passphrase, System.Text.Encoding.ASCII.GetBytes(salt)))
            {
                using (var Enc = new AesManaged())
                {
                    // Same derivation order as Encrypt; swapping these two lines would produce a
                    // different key and IV.
                    Enc.Key = KeyDerivation.GetBytes(Enc.KeySize / 8);
                    Enc.IV = KeyDerivation.GetBytes(Enc.BlockSize / 8);
                    using (var Encryptor = Enc.CreateDecryptor(Enc.Key, Enc.IV))
                    {
                        // Input that is not valid Base64 throws FormatException here.
                        var CipherBytes = Convert.FromBase64String(cipherText);
                        using (var Stream = new MemoryStream(CipherBytes))
                        {
                            using (var CryptoStream = new CryptoStream(Stream, Encryptor, CryptoStreamMode.Read))

                            {
                                // StreamReader decodes as UTF-8 by default, matching the
                                // StreamWriter used in Encrypt.
                                var Reader = new StreamReader(CryptoStream);
                                return Reader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            #pragma warning restore IDE0063 // Use simple 'using' statement
        }
        #endregion encryption

        #region compression

        public static string Compress(this string text)
        {
            // Null or empty text is returned as is, without a length header.
            if ( string.IsNullOrEmpty(text)) return text;
            using (var Stream = new MemoryStream())
            {
                var ClearTextBytes = System.Text.Encoding.UTF8.GetBytes(text);
                #pragma warning disable IDE0063 // Use simple 'using' statement
                // leaveOpen is true so that disposing the GZipStream, which writes the gzip
                // trailer, does not also close the MemoryStream that is read next.
                using (var GZipStream = new GZipStream(Stream, CompressionMode.Compress, true))
                {
                    GZipStream.Write(ClearTextBytes, 0, ClearTextBytes.Length);
                }
                #pragma warning restore IDE0063 // Use simple 'using' statement
                // Rewinds to the start so the single Read below copies the whole compressed
                // buffer.
                Stream.Position = 0;
                var CompressedTextBytes = new byte[Stream.Length];
                Stream.Read(CompressedTextBytes, 0, CompressedTextBytes.Length);

                // allocate space for the length data
                // and then copy length data followed by the data itself
                var ResultBytes = new byte[CompressedTextBytes.Length + 4];
                Buffer.BlockCopy(CompressedTextBytes, 0, ResultBytes, 4, CompressedTextBytes.Length);
                // Layout is [4-byte UTF-8 length of the original][gzip data]; BitConverter uses
                // machine byte order, so on little-endian hardware "hello" (5 bytes) gets the
                // header 05 00 00 00.
                Buffer.BlockCopy(BitConverter.GetBytes(ClearTextBytes.Length), 0, ResultBytes, 0, 4);
                return Convert.ToBase64String(ResultBytes);
            }
        }

        public static string Decompress(this string text)
        {
            if ( string.IsNullOrEmpty(text)) return text;

            using (var Stream = new MemoryStream())
            {
                var CompressedBytes = Convert.FromBase64String(text);

                // Reads the header Compress wrote; input shorter than 4 bytes makes ToInt32 throw,
                // and a negative length makes the array allocation below throw.
                var ExpectedLength = BitConverter.ToInt32(CompressedBytes, 0);

                // Copies only the gzip body that follows the header.
                Stream.Write(CompressedBytes, 4, CompressedBytes.Length - 4);

                var ClearTextBytes = new byte[ExpectedLength];
                Stream.Position = 0;
                #pragma warning disable IDE0063 // Use simple 'using' statement
                using (var GZipStream = new GZipStream(Stream, CompressionMode.Decompress))
                {
                    int Offset = 0, Count;
                    // Read may return fewer bytes than asked, so the loop runs until the buffer is
                    // full or the stream ends; if the data ends early, the remaining bytes stay
                    // zero and decode as '\0' characters.
                    while (Offset < ClearTextBytes.Length && (Count = GZipStream.Read(ClearTextBytes, Offset, ClearTextBytes.Length - Offset)) > 0)
                        Offset += Count;
                }
                #pragma warning restore IDE0063 // Use simple 'using' statement
                return System.Text.Encoding.UTF8.GetString(ClearTextBytes);
            }
        }

        #endregion compression

        #region hashing

        public static string Hash_SHA512(this string text)
        {
#pragma warning disable IDE0063 // Use simple 'using' statement
using (var Crypto = new SHA512Managed())
            {
                var Builder = new System.Text.StringBuilder();

                // Hashes the UTF-8 bytes; the 64-byte digest becomes 128 uppercase hex characters,
                // two per byte via "X2". A null text throws.
                var Bytes = Crypto.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text), 0, System.Text.Encoding.UTF8.GetByteCount(text));
                foreach (var ThisByte in Bytes)
                {
                    Builder.Append(ThisByte.ToString("X2"));
                }

                return Builder.ToString();
            }
#pragma warning restore IDE0063 // Use simple 'using' statement
        }

        public static byte[]? MD5Checksum(this string text)
        {
            #pragma warning disable IDE0063 // Use simple 'using' statement
            using (var MD5 = new MD5CryptoServiceProvider())
            {
                // Hashes the UTF-16 little-endian bytes of Encoding.Unicode, so the digest differs
                // from an MD5 of the same text in UTF-8; the raw 16 bytes are returned, not hex.
                return MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(text), 0, System.Text.Encoding.Unicode.GetByteCount(text));
            }
            #pragma warning restore IDE0063 // Use simple 'using' statement
        }

                #endregion  hashing

        public static string Plural(int number, string singularUnit, string pluralUnit)
        {
            // Only exactly 1 takes the singular; 0 and every other value take the plural. N0
            // groups digits by the current culture, e.g. 1234 with "file"/"files" gives "1,234
            // files" under en-US.
            return (number == 1) ? $"{number:N0} {singularUnit}" : $"{number:N0} {pluralUnit}";
        }

        public static string Plural(ulong number, string singularUnit, string pluralUnit)
        {
            return (number == 1) ? $"{number:N0} {singularUnit}" : $"{number:N0} {pluralUnit}";
        }

        public static string Plural(long number, string singularUnit, string pluralUnit)
        {
            return (number == 1) ? $"{number:N0} {singularUnit}" : $"{number:N0} {pluralUnit}";
        }

        public static string P(this int number, string singularUnit, string? pluralUnit = null, int pad=0)
        {
            // The singular gets a trailing space so it lines up with the plural's extra 's':
            // 1.P("file", pad: 3) gives "  1 file " and 3.P("file", pad: 3) gives "  3 files",
            // both 9 characters.
            if (number == 1) return $"{number:N0}".PadLeft(pad) + ' ' + singularUnit + ' ';
            // Without an explicit plural, the plural is the singular plus 's'.
            if (pluralUnit == null) return $"{number:N0}".PadLeft(pad) + ' ' + singularUnit + 's';
            return $"{number:N0}".PadLeft(pad) + ' ' + pluralUnit;
        }

        public static string P(this double number, string singularUnit, string? pluralUnit = null, int pad=10)
        {
            // pad defaults to 10 here, unlike 0 in the int overload.
            if (number == 1) return $"{number:N0}".PadLeft(pad) + ' ' + singularUnit + ' ';
            if (pluralUnit == null) return $"{number:N0}".PadLeft(pad) + ' ' + singularUnit + 's';
            return $"{number:N0}".PadLeft(pad) + ' ' + pluralUnit;
        }

        public static string P(this ulong number, string singularUnit, string? pluralUnit = null)
        {
            // Right-aligns the number in a 10-character field; the singular again ends in a space
            // to match the width of the 's' form.
            if (number == 1) return $"{number,10} {singularUnit} ";
            if (pluralUnit == null) return $"{number,10:N0} {singularUnit}s";
            return $"{number,10:N0} {pluralUnit}";
        }

        public static string P(this long number, string singularUnit, string? pluralUnit = null)
        {
            if (number == 1) return $"{number,10} {singularUnit} ";
            if (pluralUnit == null) return $"{number,10:N0} {singularUnit}s";
            return $"{number,10:N0} {pluralUnit}";
        }

        public static string SIBytes(this int number)
        {
            //Standard B K M G T
            long Base = 1024L * 1024L * 1024L * 1024L;
            // Thresholds are powers of 1024 and the test is strictly greater, so 1024 prints as
            // "1,024 Bytes" while 1536 prints as "1.5 KB"; every unit above bytes shows one
            // decimal.
            if (number > Base)
            {
                return $"{number / (double)Base:0.0} TB";
            }
            Base /= 1024;
            if (number> Base)
            {
                return $"{number / (double)Base:0.0} GB";
            }
            Base /= 1024;
            if (number > Base)
            {
                return $"{number / (double)Base:0.0} MB";
            }
            Base /= 1024;
            if (number > Base)
            {
                return $"{number / (double)Base:0.0} KB";
            }
            return $"{number:N0} Bytes";
        }

        public static string SIBytes(this long number)
        {
            //Standard B K M G T
            long Base = 1024L * 1024L * 1024L * 1024L;

            // Same ladder as the int overload, but TB, GB and MB use N0 and show whole numbers
            // (3,221,225,472 gives "3 GB"); only KB keeps one decimal.
            if (number > Base)
            {
                return $"{number / (double)Base:N0} TB";
            }
            Base /= 1024;
            if (number > Base)
            {
                return $"{number / (double)Base:N0} GB";
            }
            Base /= 1024;
            if (number > Base)
            {
                return $"{number / (double)Base:N0} MB";
            }
            Base /= 1024;
            if (number > Base)
            {
                return $"{number / (double)Base:0.0} KB";
            }
            return $"{number:N0} Bytes";
        }

        public static string EnforceTrailingBackslash(this string path)
        {
            var str = path.Trim();
            // After trimming, a trailing double quote turns into a backslash, as does every other
            // quote in the string, so C:\dir" becomes C:\dir\. Otherwise a backslash is appended
            // unless one is already there, and an all-space path becomes a lone backslash.
            if (str.EndsWith("\""))
                    str = str.Replace("\"", "\\");
            else if (!str.EndsWith("\\"))
                str += "\\";
            return str;

        }

        #region Private 

        private static char GetReplacementCharacter(char c)
        {
            // Control characters 0x00-0x1F map to the Control Pictures block at U+2400 plus the
            // code, e.g. a tab (0x09) becomes U+2409. These stay in the BMP, so the first char is
            // the whole character.
            if (c <= 0x1F)
                return char.ConvertFromUtf32((0x2400 + c))[0];
            else
                switch (c)
                {
                    case '"':
                        // The triple prime is the one substitute that F turns back into a double
                        // quote.
                        return '‴';
                    case '<':
                        return '≪';
                    case '>':
                        return '≫';
                    case '|':
                        return '¦';
                    case ':':
                        return '⫶';
                    case '*':
                        return '★';
                    case '?':
                        return '❓';
                    case '\\':
                        return '⍀';
                    case '/':
                        return '⌿';
                    default:
                        // Characters without a look-alike are returned as is, so FileSystemClean
                        // leaves them in place.
                        return c;
                }
        }
        #endregion
    }
}
