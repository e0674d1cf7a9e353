/*
 * Carries the argument that DataControl.DoWork passes to its BackgroundWorker into the work
 * handler, as a read-only Argument.
 */
using System;

namespace solbeBex.Client.Presentation.BaseControl
{
    public class MultiDoWorkEventArgs : EventArgs
    {
        public MultiDoWorkEventArgs(object argument)
        {
            Argument = argument;
        }

        public object Argument { get; private set; }
    }
}
