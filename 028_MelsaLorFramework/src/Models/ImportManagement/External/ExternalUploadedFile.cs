/*
 * A model holding one file identifier in a private field, null until the setter assigns it.
 */
namespace MelsaLor.Framework.Models.ImportManagement.External
{
    public class ExternalUploadedFile 
    {
        public ExternalUploadedFile()
        {
        }

        private string fileID;

        public string FileID
        {
            get { return fileID; }
            set { fileID = value; }
        }
    }
}
