// Stands in for the AOF framework's Sage.Data.AOF.DataRefreshedHandler: the data behind a connection was refreshed.
using System;

namespace Sage.Data.AOF
{
    public delegate void DataRefreshedHandler(object sender, EventArgs args);
}
