using System;

namespace mentesdotnet
{
    /// <summary>
    /// Carries the name of the item in progress and the percentage done.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string status, int percentage)
        {
            Status = status;
            Percentage = percentage;
        }

        public string Status { get; private set; }

        public int Percentage { get; private set; }
    }
}
