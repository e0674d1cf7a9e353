using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// The selection contract of the grids and the tree.
    /// </summary>
    public interface ISelectableGrid
    {
        object[] GetSelectedRows();

        GridSelectionMode SelectionMode { get; set; }

        event EventHandler SelectionChanged;

        event EventHandler<RowSelectedEventArgs> RowSelected;
    }
}
