/*
 * Event data carrying an array of paths, fixed when the object is built.
 */
using System;

namespace mentesdotnet
{
    public class ApplyEventArgs : EventArgs
    {
        public ApplyEventArgs(string[] paths)
        {
            AppliedPaths = paths;
        }

        public string[] AppliedPaths { get; private set; }
    }
}
