/*
 * Builds a demo window with a single-select product grid and a combo box bound to an order's
 * product name through jValidationBinding. The grid's RowSelected and GoDetailsClick handlers show
 * the row's data object, formatted by Product.ToString, in a message box. The panel sits in a
 * DataControl inside an ApplicationContainer, so DataControl.DoWork would find that container as
 * its ancestor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Presentation.Wpf.TelerikSupport;
using solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection;
using solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns;
using Telerik.Windows.Controls;

namespace solbeBex.Example
{
    public class Product
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// The "c" format uses the current culture's currency, so under en-US the second product
        /// reads "Coffee, $4.20".
        /// </summary>
        public override string ToString() { return Name + ", " + Price.ToString("c"); }
    }

    public class Order
    {
        public string ProductName { get; set; }
    }

    public static class Program
    {
        /// <summary>
        /// WPF needs its UI objects created on a single-threaded apartment thread; without this
        /// attribute, creating the application or window throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Loader.InitializejBinding();

            var products = new[]
            {
                new Product { Name = "Tea", Price = 3.5m },
                new Product { Name = "Coffee", Price = 4.2m },
                new Product { Name = "Cocoa", Price = 3.9m },
            };

            var grid = new jSLRadGrid { SelectionMode = GridSelectionMode.ForSingleSelect, IsGoDetailsVisible = true, ItemsSource = products };
            grid.Columns.Add(new GoDetailsColumn { DataMemberBinding = new Binding("Name") });
            grid.Columns.Add(new jSLMoneyColumn { DataMemberBinding = new Binding("Price") });
            grid.RowSelected += (sender, args) => MessageBox.Show("Selected: " + args.RowObject);
            grid.GoDetailsClick += (sender, args) => MessageBox.Show("Details: " + args.RowObject);

            // The combo box writes the chosen product's name into the order.
            var order = new Order { ProductName = "Coffee" };
            var comboBox = new RadComboBox { ItemsSource = products, SelectedValuePath = "Name", DisplayMemberPath = "Name" };
            // The binding attaches in its constructor: it reads "Coffee" from order.ProductName
            // and writes it into the combo box property that a ProvideDefaultProperty handler
            // names, or Text when none answers. The static BindControls map keeps this otherwise
            // unreferenced object.
            new jValidationBinding(comboBox, order, "ProductName");
            comboBox.SelectionChanged += (sender, args) => MessageBox.Show("Order: " + order.ProductName);

            var panel = new StackPanel();
            panel.Children.Add(comboBox);
            panel.Children.Add(grid);
            var container = new ApplicationContainer { Content = new DataControl { Content = panel } };

            new Application().Run(new Window { Title = "solbeBex example", Width = 400, Height = 300, Content = container.InitializeSupport() });
        }
    }
}
