// Stand-in for the broker client library (not the real library): the asynchronous table types
// of GalvoZa.BMXNet.Ado, written from this program's callers only. Part of a sign-in stand-in
// with no real security.
using System;

namespace GalvoZa.BMXNet.Ado
{
    /// <summary>A table fetched in the background (the program only reads WasCancelled).</summary>
    public class DataTableFuture
    {
        internal DataTableFuture(bool wasCancelled)
        {
            WasCancelled = wasCancelled;
        }

        public bool WasCancelled { get; private set; }
    }

    public class DataTableFutureEventArgs : EventArgs
    {
        internal DataTableFutureEventArgs(DataTableFuture future)
        {
            Future = future;
        }

        public DataTableFuture Future { get; private set; }
    }
}
