/*
 * Grid data column that formats its values with the standard "d" format string.
 */
namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public class jSLAmountColumn : Telerik.Windows.Controls.GridViewDataColumn
    {
        public jSLAmountColumn()
        {
            DataFormatString = "d";
        }
    }
}
