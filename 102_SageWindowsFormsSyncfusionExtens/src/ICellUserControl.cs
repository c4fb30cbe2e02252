/*
 * Contract for a control that exchanges values with a DataRowView and reports whether it is
 * modified.
 */
using System.Data;

namespace Sage.Windows.Forms.SyncfusionExtensions  
{
    public interface ICellUserControl
    {
        void UserControlSetValues(DataRowView drv);
        void UserControlGetValues(DataRowView drv);
        bool UserControlIsModified();
    }
}
