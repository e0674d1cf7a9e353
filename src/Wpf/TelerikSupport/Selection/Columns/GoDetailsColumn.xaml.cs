/*
 * Provides a grid column whose cells show a HyperlinkButton bound to the column's
 * DataMemberBinding. Clicking it passes the row's data item to the enclosing jSLRadGrid through
 * InvokeGoDetailsClick.
 */
using System;
using System.Windows;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    /// <summary>
    /// A column for the RadGridView that shows a hyperlink to a details view.
    /// </summary>
    public partial class GoDetailsColumn : Telerik.Windows.Controls.GridViewDataColumn
    {
        public GoDetailsColumn()
        {
            InitializeComponent();
        }

        private void hyperlink_Loaded(object sender, RoutedEventArgs e)
        {
            var senderElement = (solbeBex.Client.Presentation.Controls.HyperlinkButton)sender;
            // Without a DataMemberBinding, the hyperlink keeps the content its template gives it.
            if (DataMemberBinding != null)
            {
                senderElement.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, DataMemberBinding);
            }
        }

       

        private void goDetails_Clicked(object sender, EventArgs e)
        {
            var senderElement = (FrameworkElement)sender;
            var senderRow = senderElement.DataContext;

            // The clicked element's DataContext is the row item, and the owning jSLRadGrid is
            // found among its ancestors.
            var grid = senderElement.FindAncestor<jSLRadGrid>();
            grid.InvokeGoDetailsClick(new RowSelectedEventArgs(senderRow));
        }
    }
}
