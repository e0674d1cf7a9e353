// Stand-in for Telerik UI for WPF's grid: only the members that the project's code and XAML use.
// It draws no grid; it keeps the columns, the selection and the filters, and filters the rows.
// The real suite replaces it.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Expression = System.Linq.Expressions.Expression;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// This class carries nothing in this stub, unlike Telerik's SelectionChangeEventArgs, which
    /// lists the added and removed items.
    /// </summary>
    public class SelectionChangeEventArgs : EventArgs
    {
    }

    public class RadGridView : System.Windows.Controls.ItemsControl
    {
        public RadGridView()
        {
            Columns = new ObservableCollection<GridViewColumn>();
            Columns.CollectionChanged += (sender, args) =>
            {
                foreach (GridViewColumn column in args.NewItems ?? new GridViewColumn[0]) column.DataControl = this;
            };
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += (sender, args) =>
            {
                var handler = SelectionChanged;
                if (handler != null) handler(this, new SelectionChangeEventArgs());
            };
            FilterDescriptors = new ObservableCollection<FilterDescriptorBase>();
            FilterDescriptors.CollectionChanged += (sender, args) => Items.Filter = item =>
            {
                // A row stays when every descriptor's expression holds for it.
                var row = Expression.Parameter(item.GetType(), "row");
                return FilterDescriptors.All(descriptor =>
                    (bool)Expression.Lambda(descriptor.CreateFilterExpression(row), row).Compile().DynamicInvoke(item));
            };
        }

        public ObservableCollection<GridViewColumn> Columns { get; private set; }

        public ObservableCollection<object> SelectedItems { get; private set; }

        public ObservableCollection<FilterDescriptorBase> FilterDescriptors { get; private set; }

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        public System.Windows.Controls.SelectionMode SelectionMode { get; set; }

        /// <summary>
        /// RowHeight, ShowGroupPanel, the two virtualization flags and IsFilteringAllowed are only
        /// stored in this stub; Telerik's grid uses them for layout, scrolling and its filter UI,
        /// while here FilterDescriptors filter the rows whatever IsFilteringAllowed says.
        /// </summary>
        public double RowHeight { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool EnableColumnVirtualization { get; set; }

        public bool EnableRowVirtualization { get; set; }

        public bool IsFilteringAllowed { get; set; }
    }

    public class GridViewColumn
    {
        public GridViewColumn()
        {
            IsVisible = true;
        }

        public RadGridView DataControl { get; internal set; }

        public bool IsVisible { get; set; }

        public bool IsResizable { get; set; }

        public bool IsReorderable { get; set; }

        public bool IsReadOnly { get; set; }

        public int DisplayIndex { get; set; }

        public DataTemplate CellTemplate { get; set; }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return CellTemplate == null ? null : (FrameworkElement)CellTemplate.LoadContent();
        }
    }

    public class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
        public string DataFormatString { get; set; }
    }

    public class GridViewSelectColumn : GridViewColumn
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewCell : System.Windows.Controls.ContentControl
    {
    }

    public interface IFilteringControl
    {
        void Prepare(GridViewBoundColumnBase column);

        bool IsActive { get; set; }
    }
}
