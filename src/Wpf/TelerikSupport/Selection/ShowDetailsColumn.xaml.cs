/*
 * Provides a grid column whose click handler takes the clicked element's DataContext as the row
 * and raises RowSelected with it, so listeners learn which row was chosen without looking up the
 * grid.
 */
using System;
using System.Windows;
using solbeBex.Client.Presentation.BaseControl.Selection;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// A column for the RadGridView that shows a hyperlink to a details view.
    /// </summary>
    internal partial class ShowDetailsColumn : Telerik.Windows.Controls.GridViewColumn
    {
        public event EventHandler<RowSelectedEventArgs> RowSelected;

        public void InvokeRowSelected(object row)
        {
            // Copying the delegate first avoids a race with unsubscribing between the null check
            // and the call.
            EventHandler<RowSelectedEventArgs> handler = RowSelected;
            if (handler != null) handler(this, new RowSelectedEventArgs(row));
        }

        public ShowDetailsColumn()
        {
            InitializeComponent();
        }

        private void goDetails_Clicked(object sender, EventArgs e)
        {
            var senderElement = (FrameworkElement) sender;
            var senderRow = senderElement.DataContext;
            InvokeRowSelected(senderRow);
        }
    }
}
