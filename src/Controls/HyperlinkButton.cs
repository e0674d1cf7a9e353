using System;

namespace solbeBex.Client.Presentation.Controls
{
    public class HyperlinkButton : global::System.Windows.Controls.ContentControl
    {
        public HyperlinkButton()
        {
            // Click is raised on left mouse button release, which this class handles itself.
            MouseLeftButtonUp += (sender, args) => InvokeClick();
        }


        public event EventHandler Click;
        public void InvokeClick()
        {
            EventHandler handler = Click;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
