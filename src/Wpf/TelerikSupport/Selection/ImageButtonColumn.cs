/*
 * Grid column whose cells each hold an image button; clicking a button raises Click with that
 * row's data item. The column is read-only, so its cells are not edited. ButtonImage,
 * ButtonContent and ButtonTooltip are read when each cell is created, so later changes do not
 * reach existing cells.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Client.Presentation.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    public class ImageButtonColumn : GridViewDataColumn
    {
        public ImageButtonColumn()
        {
            IsReadOnly = true;
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var button = new ImageButton
            {
                Margin = new Thickness(2),
                VerticalAlignment = VerticalAlignment.Center,
                Image = ButtonImage,
                Content = ButtonContent,
                ImageWidth = 14,
                ImageHeight = 14,
                DataContext = dataItem
            };
            
            ToolTipService.SetToolTip(button, ButtonTooltip);

            button.Click += button_Clicked;
            return button;
        }

        public object ButtonTooltip { get; set; }

        public object ButtonContent { get; set; }
        
        public ImageSource ButtonImage { get; set; }

        private void button_Clicked(object sender, RoutedEventArgs e)
        {
            // Each button carries its row in DataContext, so the shared handler can tell which row
            // was clicked without looking up the cell.
            var button = (FrameworkElement)sender;
            InvokeClick(button.DataContext);
        }

        public event EventHandler<RowSelectedEventArgs> Click;
        public void InvokeClick(object data)
        {
            var handler = Click;
            if (handler != null) handler(this, new RowSelectedEventArgs(data));
        }
    }
}
