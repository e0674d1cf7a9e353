/*
 * A masked text box with masking turned off, so it takes free text.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class jSLTextBox : CustomTextBox
    {
        public jSLTextBox()
        {
            this.MaskType = MaskType.None;
        }
    }
}
