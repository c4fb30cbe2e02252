/*
 * Holds an Aeris reply as a success flag, an error with code and description, and a dynamic
 * response whose members resolve only at run time.
 */
namespace VelreLor.WeatherService.Entities.AccessLayer
{
    public static class AerisResponseObjects
    {
        public class AerisResult
        {
            public bool success { get; set; }
            public AerisError error { get; set; }
            public dynamic response { get; set; }
        }

        public class AerisError
        {
            public string code { get; set; }
            public string description { get; set; }
        }
    }
}
