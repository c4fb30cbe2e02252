// Stand-in for EvoPdf's TriggeringMode: when the converter starts rendering a page.
namespace EvoPdf
{
    public enum TriggeringMode
    {
        Auto = 0,
        Manual = 1
    }
}
