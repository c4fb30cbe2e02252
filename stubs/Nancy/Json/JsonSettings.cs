// Stand-in for Nancy's JsonSettings: the longest JSON body the model binder accepts.
namespace Nancy.Json
{
    public static class JsonSettings
    {
        static JsonSettings()
        {
            MaxJsonLength = 102400;
        }

        public static int MaxJsonLength { get; set; }
    }
}
