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

    public static class ExportTypeMetaDataExtension
    {
        /// <summary>True when the exporter is marked with the given export type.</summary>
        public static bool IsSupported(this IExportTypeMetaData metadata, ExportType type)
        {
            return metadata != null && metadata.Type == type;
        }
    }
}
