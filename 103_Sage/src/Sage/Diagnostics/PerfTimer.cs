using System;
using System.Globalization;

namespace Sage.Diagnostics
{
    /// <summary>
    /// Times a piece of work and writes the elapsed time to the chosen output.
    /// </summary>
    public class PerfTimer
    {
        /// <summary>
        /// Where the timings are written.
        /// </summary>
        public enum OutputType
        {
            Debug,
            Trace,
            Console,
            Log
        }

        private readonly OutputType output;
        private readonly System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

        public PerfTimer(OutputType output)
        {
            this.output = output;
        }

        /// <summary>
        /// Starts (or restarts) the timing.
        /// </summary>
        public void Start()
        {
            this.stopwatch.Restart();
        }

        /// <summary>
        /// Writes the time since Start, formatted into {0} of the given text, and returns it.
        /// </summary>
        public TimeSpan Total(string format)
        {
            TimeSpan elapsed = this.stopwatch.Elapsed;
            string text = string.Format(CultureInfo.InvariantCulture, format, elapsed);
            switch (this.output)
            {
                case OutputType.Debug:
                    System.Diagnostics.Debug.WriteLine(text);
                    break;
                case OutputType.Trace:
                    System.Diagnostics.Trace.WriteLine(text);
                    break;
                case OutputType.Console:
                    System.Console.WriteLine(text);
                    break;
                case OutputType.Log:
                    Log.Information(text);
                    break;
            }
            return elapsed;
        }
    }
}
