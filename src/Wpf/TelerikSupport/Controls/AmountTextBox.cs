/*
 * A masked text box preset to numeric input with the "d" mask.
 */
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class AmountTextBox : CustomTextBox
    {
        public AmountTextBox()
        {
            this.MaskType = MaskType.Numeric;
            this.Mask = "d";
        }
    }
}
