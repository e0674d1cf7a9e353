using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class PercTextBox : CustomTextBox
    {
        public PercTextBox()
        {
            // The numeric mask "p" edits percent values in the current culture.
            MaskType = MaskType.Numeric;
            Mask = "p";
        }
    }
}
