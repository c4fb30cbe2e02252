using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// The colour palettes a report theme may take; Standard is the palette of a report without theme.
    /// </summary>
    public class Palettes
    {
        public static Palettes Instance { get; } = new Palettes();

        public List<string> Standard => new List<string> { "#1F77B4", "#FF7F0E", "#2CA02C", "#D62728", "#9467BD", "#8C564B", "#E377C2", "#7F7F7F", "#BCBD22", "#17BECF" };
    }
}
