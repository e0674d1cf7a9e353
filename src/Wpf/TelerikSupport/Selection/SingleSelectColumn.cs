/*
 * Grid column that turns a click on one of its cell elements into a RowSelected event carrying
 * that element's row data item.
 */
using System;
using System.Windows;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    public partial class SingleSelectColumn : GridViewColumn
    {
        public SingleSelectColumn()
        {
            InitializeComponent();
        }

        private void column_Clicked(object sender, RoutedEventArgs e)
        {
            var frameworkElement = sender as FrameworkElement;
            // Senders that are not FrameworkElements carry no DataContext and are ignored, so no
            // event is raised for them.
            if (frameworkElement != null) InvokeRowSelected(frameworkElement.DataContext);
        }

        public event EventHandler<RowSelectedEventArgs> RowSelected;
        public void InvokeRowSelected(object row)
        {
            var handler = RowSelected;
            if (handler != null) handler(this, new RowSelectedEventArgs(row));
        }
    }
}
