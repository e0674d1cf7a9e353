/*
 * Grid data column that formats its values as currency using the "c" format.
 */
namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public class jSLMoneyColumn : Telerik.Windows.Controls.GridViewDataColumn
    {
        public jSLMoneyColumn()
        {
            DataFormatString = "c";
        }
    }
}
