/*
 * Reads whole text files and embedded assembly resources into strings. Each failure is logged and
 * rethrown with a localized message and the original exception as inner exception. File errors
 * keep their exception type, so callers can still catch FileNotFoundException and the like;
 * resource errors all become plain Exception. ReadXmlFromResource layers XML parsing on top of
 * ReadFromResource.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class FileHelper
    {
        private FileHelper() { }

        public static string ReadFromFile(string filePathAndName)
        {
            Logger.Debug(string.Format("FileHelper.ReadFromFile({0})", filePathAndName));
            StreamReader reader = null;
            string fileText = "";

            try
            {
                // StreamReader picks the encoding from a byte-order mark and otherwise reads
                // UTF-8.
                reader = new StreamReader(filePathAndName);
                fileText = reader.ReadToEnd();
                
            }
            catch (DriveNotFoundException ex)
            {
                // Missing drives, folders and files are logged as warnings; access and other
                // failures below are logged as errors.
                Logger.Warn(string.Format(Resources.Strings.DriveDoesNotExist, filePathAndName));
                throw new DriveNotFoundException(string.Format(Resources.Strings.DriveDoesNotExist, filePathAndName), ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                Logger.Warn(string.Format(Resources.Strings.DirectoryDoesNotExist, filePathAndName));
                throw new DirectoryNotFoundException(string.Format(Resources.Strings.DirectoryDoesNotExist, filePathAndName), ex);
            }
            catch (FileNotFoundException ex)
            {
                Logger.Warn(string.Format(Resources.Strings.FileDoesNotExist, filePathAndName));                
                throw new FileNotFoundException(string.Format(Resources.Strings.FileDoesNotExist, filePathAndName), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Error(string.Format(Resources.Strings.UnauthorizedAccess, filePathAndName));
                throw new UnauthorizedAccessException(string.Format(Resources.Strings.UnauthorizedAccess, filePathAndName), ex);
            }
            catch (ArgumentNullException ex)
            {
                // Reached for a null path. An empty path instead raises ArgumentException, falls
                // to the general handler and ends as plain Exception.
                Logger.Error(Resources.Strings.ReadFromFileNullArgument);
                throw new ArgumentNullException(Resources.Strings.ReadFromFileNullArgument, ex);
            }
            catch (Exception ex)
            {
                // This general handler must stay last, or it would take over the specific cases
                // above.
                Logger.Error(string.Format(Resources.Strings.CouldNotReadFile, filePathAndName));
                throw new Exception(string.Format(Resources.Strings.CouldNotReadFile, filePathAndName), ex);
            }
            finally
            {
                // Closes the file on success and failure alike; the reader stays null if its
                // constructor threw.
                if (reader != null)
                {
                    reader.Close();
                }
            }


            Logger.Debug("ReadFromFile completed sucessfully");
            return fileText;
        }

        public static XmlDocument ReadXmlFromResource(string assemblyName, string resourceName)
        {
            Logger.Debug(string.Format("FileHelper.ReadXmlFromResource({0}, {1})", assemblyName, resourceName));

            string resourceString = FileHelper.ReadFromResource(assemblyName, resourceName);
            XmlDocument resourceXml = new XmlDocument();
            // LoadXml errors such as malformed markup are not caught here and reach the caller as
            // XmlException.
            resourceXml.LoadXml(resourceString);
            return resourceXml;
        }

        public static string ReadFromResource(string assemblyName, string resourceName)
        {
            Logger.Debug(string.Format("FileHelper.ReadFromResource({0}, {1})", assemblyName, resourceName));

            Assembly assembly = null;
            StreamReader reader = null;
            try
            {
                // Assembly.Load takes an assembly name, not a file path; any load failure becomes
                // a plain Exception.
                assembly = Assembly.Load(assemblyName);
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format(Resources.Strings.CouldNotLoadAssembly, assemblyName));
                throw new Exception(string.Format(Resources.Strings.CouldNotLoadAssembly, assemblyName), ex);
            }

            try
            {
                // GetManifestResourceStream returns null for an unknown resource name, which makes
                // the StreamReader constructor throw. Names are case-sensitive and include the
                // default namespace.
                reader = new StreamReader(assembly.GetManifestResourceStream(resourceName));
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format(Resources.Strings.CouldNotReadResource, resourceName));
                throw new Exception(string.Format(Resources.Strings.CouldNotReadResource, resourceName), ex);
            }
            finally
            {
                assembly = null;
            }

            Logger.Debug("ReadFromResource completed sucessfully");
            string resource = null;
            try
            {
                // Read errors are split so that an unexpected end of stream gets its own message.
                resource = reader.ReadToEnd();
            }
            catch (EndOfStreamException eose)
            {
                Logger.Error(Resources.Strings.ResourceStreamException);
                throw new Exception(Resources.Strings.ResourceStreamException, eose);
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Strings.ResourceReadException);
                throw new Exception(Resources.Strings.ResourceReadException, ex);
            }

            return resource;
        }
    }
}
