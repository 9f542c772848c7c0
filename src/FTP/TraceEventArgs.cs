/*
 * Event data carrying one immutable trace string, used by UploadFichiers to publish its
 * file-status summary.
 */
using System;

namespace ZalroVan.FTP
{
    public class TraceEventArgs : EventArgs
    {
        private readonly string trace;

        public TraceEventArgs(string trace)
        {
            this.trace = trace;
        }

        public string Trace
        {
            get
            {
                return trace;
            }
        }
    }
}
