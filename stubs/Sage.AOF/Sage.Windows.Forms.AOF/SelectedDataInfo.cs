// Stands in for the AOF framework's Sage.Windows.Forms.AOF.SelectedDataInfo: the data row, column and table behind a grid cell.
using System.Data;

namespace Sage.Windows.Forms.AOF
{
    public class SelectedDataInfo
    {
        public DataRow Row { get; set; }
        public DataColumn Column { get; set; }
        public DataTable Table { get; set; }
    }
}
