/*
 * Event data of ISelectableGrid.RowSelected: the selected row's data object, fixed at
 * construction.
 */
using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(object row)
        {
            RowObject = row;
        }

        public object RowObject { get; private set; }
    }
}
