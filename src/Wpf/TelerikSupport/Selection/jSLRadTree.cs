using System;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// Exposes the tree's option elements (check boxes or radio buttons) through the same selection
    /// contract as the grids.
    /// </summary>
    public class jSLRadTree : RadTreeView, ISelectableGrid
    {
        public jSLRadTree()
        {
            base.SelectionChanged += selectionChanged;
            AddHandler(ItemCheckedEvent, new EventHandler<RadRoutedEventArgs>(rowSelected));
        }

        /// <summary>
        /// All selected rows
        /// </summary>
        public object[] GetSelectedRows()
        {
            // Returns a snapshot, so later selection changes do not alter the array a caller
            // holds.
            return SelectedItems.ToArray();
        }


        /// <summary>
        /// Provides access to the SelectionMode of a control, the SelectionMode is fake
        /// </summary>
        public GridSelectionMode SelectionMode
        {
            // Derived from the option element settings: check lists map to ForMultiSelect, option
            // lists to ForSingleSelect, and anything else, including disabled option elements, to
            // ForNoSelect.
            get
            {
                if (IsOptionElementsEnabled)
                {
                    if (ItemsOptionListType == OptionListType.CheckList)
                    {
                        return GridSelectionMode.ForMultiSelect;
                    }
                    else if (ItemsOptionListType == OptionListType.OptionList)
                    { 
                        return GridSelectionMode.ForSingleSelect;
                    }
                }
                return GridSelectionMode.ForNoSelect;
            }
            set
            {
                // ForNoSelect only hides the option elements and leaves ItemsOptionListType and
                // IsTriStateMode as they were, so the getter still reports ForNoSelect until option
                // elements are turned on again.
                if (value == GridSelectionMode.ForNoSelect)
                {
                    IsOptionElementsEnabled = false;
                }
                else if (value == GridSelectionMode.ForSingleSelect)
                {
                    // Tri-state is turned off for single choice so a parent node cannot show a
                    // partial state that radio style selection cannot express.
                    IsTriStateMode = false;
                    IsOptionElementsEnabled = true;
                    ItemsOptionListType = OptionListType.OptionList;
                }
                else if (value == GridSelectionMode.ForMultiSelect)
                {
                    IsOptionElementsEnabled = true;
                    IsTriStateMode = true;
                    ItemsOptionListType = OptionListType.CheckList;
                    
                }
            }
        }

        public event EventHandler SelectionChanged;
        public void InvokeSelectionChanged()
        {
            EventHandler handler = SelectionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler<RowSelectedEventArgs> RowSelected;
        public void InvokeRowSelected(RowSelectedEventArgs e)
        {
            EventHandler<RowSelectedEventArgs> handler = RowSelected;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Forwards the tree's own selection change as the plain SelectionChanged event of the
        /// selection contract.
        /// </summary>
        private void selectionChanged(object sender, SelectionChangedEventArgs args)
        {
            InvokeSelectionChanged();
        }
        private void rowSelected(object o, RadRoutedEventArgs eventArgs)
        {
            // Row selection is reported only in ForSingleSelect mode; in ForMultiSelect or
            // ForNoSelect mode the click is ignored here.
            if (this.SelectionMode == GridSelectionMode.ForSingleSelect)
            {
                // OriginalSource is cast without a check, so the element that raised the event
                // must be a FrameworkElement whose DataContext is the row item.
                var senderElement = (FrameworkElement)eventArgs.OriginalSource;
                var senderRow = senderElement.DataContext;
            
                InvokeRowSelected(new RowSelectedEventArgs(senderRow));
            }
        }

        
    }
}
