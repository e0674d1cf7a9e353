using System;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// A small clear button: pressing it raises NullIt, so that its owner sets its value to null.
    /// </summary>
    public class jNullableBox : Button
    {
        public jNullableBox()
        {
            Content = "x";
        }

        public event EventHandler NullIt;

        protected override void OnClick()
        {
            base.OnClick();
            EventHandler handler = NullIt;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
