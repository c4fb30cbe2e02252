namespace VelreLor.LicenseAdmin.Core.Utilities
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// The licensing header at the start of a screen (.scr) file: the fields the desktop
    /// application reads to decide whether the screen opens. It is a fixed-length record of
    /// null-padded ASCII buffers (abbreviation, registration name, expiration date) followed by
    /// little-endian 16-bit flags and counts and the two 32-bit codes; the rest of the file is left as it is.
    /// </summary>
    internal class c32x_head_def
    {
        private const int APPL_ABBR_SIZE = 9;
        private const int REGISTRATION_NAME_SIZE = 41;
        private const int EXPIRATION_DATE_SIZE = 11;
        private const int HEADER_SIZE = APPL_ABBR_SIZE + REGISTRATION_NAME_SIZE + EXPIRATION_DATE_SIZE + 5 * 2 + 2 * 4;

        public string appl_abbr = string.Empty;
        public string registration_name = string.Empty;
        public string expiration_date = string.Empty;
        public short appl_code;
        public short demo_version;
        public short no_resale;
        public short protect_level;
        public short num_users;
        public int activation_code;
        public int check_code;

        public c32x_head_def()
        {
        }

        /// <summary>
        /// Reads the header of a screen file; throws if the file is missing or shorter than a header.
        /// </summary>
        public c32x_head_def(string screenFilePath)
        {
            using (var reader = new BinaryReader(File.OpenRead(screenFilePath), Encoding.ASCII))
            {
                var bytes = reader.ReadBytes(HEADER_SIZE);
                if (bytes.Length < HEADER_SIZE)
                {
                    throw new InvalidDataException("Screen file header is incomplete: " + screenFilePath);
                }

                int offset = 0;
                appl_abbr = ReadString(bytes, ref offset, APPL_ABBR_SIZE);
                registration_name = ReadString(bytes, ref offset, REGISTRATION_NAME_SIZE);
                expiration_date = ReadString(bytes, ref offset, EXPIRATION_DATE_SIZE);
                appl_code = ReadShort(bytes, ref offset);
                demo_version = ReadShort(bytes, ref offset);
                no_resale = ReadShort(bytes, ref offset);
                protect_level = ReadShort(bytes, ref offset);
                num_users = ReadShort(bytes, ref offset);
                activation_code = BitConverter.ToInt32(bytes, offset);
                check_code = BitConverter.ToInt32(bytes, offset + 4);
            }
        }

        /// <summary>
        /// Writes the header over the start of the file, creating the file if needed. Returns
        /// false when the file can't be written, or throws if <paramref name="throwOnError"/> is set.
        /// </summary>
        public bool Write(string screenFilePath, bool throwOnError)
        {
            var bytes = new byte[HEADER_SIZE];
            int offset = 0;
            WriteString(bytes, ref offset, appl_abbr, APPL_ABBR_SIZE);
            WriteString(bytes, ref offset, registration_name, REGISTRATION_NAME_SIZE);
            WriteString(bytes, ref offset, expiration_date, EXPIRATION_DATE_SIZE);
            foreach (short value in new[] { appl_code, demo_version, no_resale, protect_level, num_users })
            {
                BitConverter.GetBytes(value).CopyTo(bytes, offset);
                offset += 2;
            }
            BitConverter.GetBytes(activation_code).CopyTo(bytes, offset);
            BitConverter.GetBytes(check_code).CopyTo(bytes, offset + 4);

            try
            {
                using (var stream = new FileStream(screenFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                return true;
            }
            catch (Exception e) when (!throwOnError && (e is IOException || e is UnauthorizedAccessException))
            {
                return false;
            }
        }

        private static string ReadString(byte[] bytes, ref int offset, int size)
        {
            // The buffers are null-padded; callers cut at the first null themselves.
            var value = Encoding.ASCII.GetString(bytes, offset, size).TrimEnd('\0');
            offset += size;
            return value;
        }

        private static short ReadShort(byte[] bytes, ref int offset)
        {
            var value = BitConverter.ToInt16(bytes, offset);
            offset += 2;
            return value;
        }

        private static void WriteString(byte[] bytes, ref int offset, string value, int size)
        {
            // The last byte of each buffer stays null, so a longer value is cut to fit.
            var text = Encoding.ASCII.GetBytes(value ?? string.Empty);
            Array.Copy(text, 0, bytes, offset, Math.Min(text.Length, size - 1));
            offset += size;
        }
    }
}
