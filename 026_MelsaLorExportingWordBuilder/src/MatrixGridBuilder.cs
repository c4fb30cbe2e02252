namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Base of the matrix grid builders, whose columns all get the widest header width.
    /// </summary>
    public abstract class MatrixGridBuilder : BaseWordGridBuilder
    {
    }
}
