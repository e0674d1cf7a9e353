/*
 * The selection modes of an ISelectableGrid: no row, one row, or several rows.
 */
namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public enum GridSelectionMode
    {
        ForNoSelect,
        ForSingleSelect,
        ForMultiSelect
    }
}
