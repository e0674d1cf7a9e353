/*
 * Grid data column that formats its values as percentages using the "p" format.
 */
namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public class jSLPercColumn : Telerik.Windows.Controls.GridViewDataColumn
    {
        public jSLPercColumn()
        {
            DataFormatString = "p";
        }
    }
}
