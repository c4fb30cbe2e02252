// Stands in for the AOF framework's Sage.Windows.Forms.AOF.ListProviderFilterInitArgs: raised when a control's list provider is about to be filtered.
using System;

namespace Sage.Windows.Forms.AOF
{
    public class ListProviderFilterInitArgs : EventArgs
    {
    }
}
