// Stand-in for EvoPdf's PdfPageSize: a page's width and height in points (1/72 inch).
namespace EvoPdf
{
    public class PdfPageSize
    {
        public PdfPageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }

        public float Height { get; set; }

        public static PdfPageSize A0 => new PdfPageSize(2384, 3370);
        public static PdfPageSize A1 => new PdfPageSize(1684, 2384);
        public static PdfPageSize A2 => new PdfPageSize(1191, 1684);
        public static PdfPageSize A3 => new PdfPageSize(842, 1191);
        public static PdfPageSize A4 => new PdfPageSize(595, 842);
        public static PdfPageSize A5 => new PdfPageSize(420, 595);
        public static PdfPageSize A6 => new PdfPageSize(298, 420);
        public static PdfPageSize A7 => new PdfPageSize(210, 298);
        public static PdfPageSize A8 => new PdfPageSize(147, 210);
        public static PdfPageSize A9 => new PdfPageSize(105, 147);
        public static PdfPageSize A10 => new PdfPageSize(74, 105);
        public static PdfPageSize B0 => new PdfPageSize(2835, 4008);
        public static PdfPageSize B1 => new PdfPageSize(2004, 2835);
        public static PdfPageSize B2 => new PdfPageSize(1417, 2004);
        public static PdfPageSize B3 => new PdfPageSize(1001, 1417);
        public static PdfPageSize B4 => new PdfPageSize(709, 1001);
        public static PdfPageSize B5 => new PdfPageSize(499, 709);
        public static PdfPageSize ArchA => new PdfPageSize(648, 864);
        public static PdfPageSize ArchB => new PdfPageSize(864, 1296);
        public static PdfPageSize ArchC => new PdfPageSize(1296, 1728);
        public static PdfPageSize ArchD => new PdfPageSize(1728, 2592);
        public static PdfPageSize ArchE => new PdfPageSize(2592, 3456);
        public static PdfPageSize Flsa => new PdfPageSize(612, 936);
        public static PdfPageSize HalfLetter => new PdfPageSize(396, 612);
        public static PdfPageSize Ledger => new PdfPageSize(1224, 792);
        public static PdfPageSize Legal => new PdfPageSize(612, 1008);
        public static PdfPageSize Letter => new PdfPageSize(612, 792);
        public static PdfPageSize Letter11x17 => new PdfPageSize(792, 1224);
        public static PdfPageSize Note => new PdfPageSize(540, 720);
    }
}
