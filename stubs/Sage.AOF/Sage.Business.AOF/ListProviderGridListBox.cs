// Stands in for the AOF framework's Sage.Business.AOF.ListProviderGridListBox: the grid list that list-provider combos and grid cells drop down.
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Business.AOF
{
    public class ListProviderGridListBox : GridListControl
    {
    }
}
