using solbeBex.Client.Presentation.BaseControl;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class MoneyTextBox : CustomTextBox
    {
        public MoneyTextBox()
        {
            // Numeric masks with "c" and "p" edit currency and percent values in the current
            // culture.
            MaskType = MaskType.Numeric;
            Mask = "c";
        }
    }

    public class PercTextBox : CustomTextBox
    {
        public PercTextBox()
        {
            MaskType = MaskType.Numeric;
            Mask = "p";
        }
    }
}
