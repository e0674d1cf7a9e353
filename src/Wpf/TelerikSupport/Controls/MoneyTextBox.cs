using solbeBex.Client.Presentation.BaseControl;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class MoneyTextBox : CustomTextBox
    {
        public MoneyTextBox()
        {
            // The numeric mask "c" edits currency values in the current culture.
            MaskType = MaskType.Numeric;
            Mask = "c";
        }
    }
}
