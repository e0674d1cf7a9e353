/*
 * A grid data column that shows its values in the short date format "d".
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public class jSLDateColumn : GridViewDataColumn
    {
        public jSLDateColumn()
        {
            DataFormatString = "d";
        }
    }
}
