using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Contracts
{
    /// <summary>
    /// Marks the export type an implementation handles.
    /// </summary>
    public interface IExportTypeMetaData
    {
        ExportType Type { get; }
    }
}
