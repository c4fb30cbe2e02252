namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Names the settings screens order their entries by; Report.LayoutNameNoTheme names the theme-less layout.
    /// </summary>
    public class Order
    {
        public static Order Instance { get; } = new Order();

        public ReportOrder Report { get; } = new ReportOrder();

        public class ReportOrder
        {
            public string LayoutNameNoTheme => "No Theme";
        }
    }
}
