/*
 * Saves and loads one TObject as DataContractSerializer XML in a file, retrying on IOException.
 * The reader opens with FileShare.Read and the writer with FileShare.None. A write in progress
 * therefore makes a concurrent read fail and retry, and an open read does the same to a write.
 */
namespace VelreLor.LicenseAdmin.Core.Utilities
{
    using System.IO;
    using System.Runtime.Serialization;
    using Sage.Diagnostics;

    internal class DataStoreUtility<TObject>
        where TObject : class
    {
        private const int MAX_RETRY_COUNT = 10;
        private const int SLEEP_DURATION = 500;

        /// <summary>
        /// Returns defaultObject untouched when no file exists; otherwise the deserialized object
        /// replaces it, with nothing merged from the default.
        /// </summary>
        public static TObject ReadFromFile(string path, TObject defaultObject)
        {
            TObject result = defaultObject;

            if (!File.Exists(path))
            {
                return result;
            }

            bool isCompleted = false;
            int retryCount = 0;
            do
            {
                try
                {
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var serializer = new DataContractSerializer(typeof(TObject));
                        result = (TObject)serializer.ReadObject(stream);
                    }

                    isCompleted = true;
                }
                catch (IOException ex)
                {
                    // retryCount starts at 0 and the throw comes on the failure seen at 10, giving
                    // up to 11 attempts with 10 sleeps of 500 ms, about 5 seconds of waiting. Only
                    // IOException is retried; a SerializationException from bad file content
                    // escapes on the first attempt without being logged.
                    if (retryCount >= MAX_RETRY_COUNT)
                    {
                        EventLogger.WriteMessage(string.Empty, ex.ToString(), MessageType.Error);
                        throw;
                    }

                    System.Threading.Thread.Sleep(SLEEP_DURATION);
                    retryCount++;
                }
            }
            while (!isCompleted);

            return result;
        }

        public static void WriteToFile(string path, TObject objectToWrite)
        {
            var serializer = new DataContractSerializer(typeof(TObject));

            bool isCompleted = false;
            int retryCount = 0;
            do
            {
                try
                {
                    // FileMode.Create replaces any existing content. The serializer is built once,
                    // before the loop, and reused on each retry.
                    using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        serializer.WriteObject(fileStream, objectToWrite);
                        fileStream.Flush();
                    }

                    isCompleted = true;
                }
                catch (IOException ex)
                {
                    if (retryCount >= MAX_RETRY_COUNT)
                    {
                        EventLogger.WriteMessage(string.Empty, ex.ToString(), MessageType.Error);
                        throw;
                    }

                    System.Threading.Thread.Sleep(SLEEP_DURATION);
                    retryCount++;
                }
            }
            while (!isCompleted);
        }
    }
}
