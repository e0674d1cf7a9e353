/*
 * Shared RadMaskedTextBox base for the amount and plain text boxes; adds nothing.
 */
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class CustomTextBox : RadMaskedTextBox
    {
        public CustomTextBox()
        {
        }
    }
}
