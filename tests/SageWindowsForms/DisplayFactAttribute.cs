using System;
using Xunit;

namespace Backend.Tests.SageWindowsForms
{
    /// <summary>A fact that creates WinForms controls: Mono needs an X display for that (CI: dotnet test under xvfb-run -a).</summary>
    public sealed class DisplayFactAttribute : FactAttribute
    {
        public DisplayFactAttribute()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                Skip = "needs an X display (run under xvfb-run -a)";
        }
    }
}
