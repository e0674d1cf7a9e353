/*
 * Date filter for a Telerik grid column: picking a day adds a filter that keeps the column's
 * values on that day, and clearing the picker removes it. Prepare must run first, since it stores
 * the column that later steps read for the member path and the grid's filter list. The control
 * keeps at most one descriptor of its own in that list, replacing it on each new date, and reports
 * whether it is applied through IsActive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public partial class jDateFilteringControl : UserControl, IFilteringControl
    {
        public static DependencyProperty IsActiveProperty =
                     DependencyProperty.Register("IsActive", typeof(bool), typeof(jDateFilteringControl), null);

        public jDateFilteringControl()
        {
            InitializeComponent();
        }

        public void Prepare(GridViewBoundColumnBase column)
        {
            _column = column;
            datePicker.Focus();
        }

        public bool IsActive
        {
            get { return (bool)this.GetValue(IsActiveProperty); }
            set { this.SetValue(IsActiveProperty, value); }
        }

        private CompositeFilterDescriptor _descriptor;
        private GridViewBoundColumnBase _column;

        private void date_Changed(object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Date == null)
            {
                RemoveFilter();
                return;
            }
            else
            {
                Filter();
            }
        }

        void Filter()
        {
            // Removing the previous descriptor first keeps repeated date changes from stacking
            // filters, which with two different days would match no row.
            ClearFilter();
            string memberName = _column.DataMemberBinding.Path.Path;
            _descriptor = new CompositeFilterDescriptor();
            _descriptor.LogicalOperator = FilterCompositionLogicalOperator.And;
            _descriptor.FilterDescriptors.Add(new FilterDescriptor(memberName, FilterOperator.IsGreaterThanOrEqualTo, Date));
            // The half-open range covers the whole day: a pick at midnight of day D keeps values
            // from D 00:00 up to but not including D+1 00:00.
            _descriptor.FilterDescriptors.Add(new FilterDescriptor(memberName, FilterOperator.IsLessThan, Date.Value.AddDays(1)));
            _column.DataControl.FilterDescriptors.Add(_descriptor);
            IsActive = true;
        }

        private DateTime? Date
        {
            get { return datePicker.SelectedValue; }
        }

        private void nullableBox_NullIt(object sender, EventArgs e)
        {
            // Date then reads null, the case date_Changed handles by removing the filter.
            datePicker.SelectedValue = null;
        }

        private void RemoveFilter()
        {
            ClearFilter();
            IsActive = false;
        }

        private void ClearFilter()
        {
            if (_column.DataControl.FilterDescriptors.Contains(_descriptor))
            {
                _column.DataControl.FilterDescriptors.Remove(_descriptor);
            }
        }
    }
}
