/*
 * Event data holding two settable values; JBindingBase sends a control in Parameter1 and reads a
 * handler's answer from Parameter2.
 */
using System;

namespace solbeBex.Client.Utility
{
    public class GenericEventArgs2<T1, T2> : EventArgs
    {
        public T1 Parameter1 { get; set; }

        public T2 Parameter2 { get; set; }
    }
}
