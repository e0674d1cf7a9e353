// Stand-in for Telerik UI for WPF (editors, selectors, tree, busy indicator): only the members
// that the project's code and XAML use. The real suite replaces it.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object[] addedItems)
        {
            AddedItems = addedItems;
        }

        public object[] AddedItems { get; private set; }
    }

    public class Selector : System.Windows.Controls.Primitives.Selector
    {
        public Selector()
        {
            base.SelectionChanged += (sender, args) =>
            {
                var handler = SelectionChanged;
                if (args.OriginalSource == this && handler != null)
                    handler(this, new SelectionChangedEventArgs(args.AddedItems.Cast<object>().ToArray()));
            };
        }

        public new event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class RadComboBox : Selector
    {
    }

    public class RadDateTimePicker : System.Windows.Controls.DatePicker
    {
        public RadDateTimePicker()
        {
            SelectedDateChanged += (sender, args) =>
            {
                var handler = SelectionChanged;
                if (handler != null) handler(this, new SelectionChangedEventArgs(args.AddedItems.Cast<object>().ToArray()));
            };
        }

        public DateTime? SelectedValue
        {
            get { return SelectedDate; }
            set { SelectedDate = value; }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class RadDatePicker : RadDateTimePicker
    {
    }

    public class RadTimePicker : RadDateTimePicker
    {
        public TimeSpan? SelectedTime
        {
            get { return SelectedValue.HasValue ? SelectedValue.Value.TimeOfDay : (TimeSpan?)null; }
            set { SelectedValue = value.HasValue ? DateTime.Today + value.Value : (DateTime?)null; }
        }
    }

    public enum MaskType
    {
        None,
        Numeric
    }

    /// <summary>
    /// In this stub only setting Value updates Text: typing changes Text alone and the mask is not
    /// enforced, whereas Telerik's masked box checks input against its mask and keeps Value in
    /// step.
    /// </summary>
    public class RadMaskedTextBox : System.Windows.Controls.TextBox
    {
        private object _value;

        public MaskType MaskType { get; set; }

        public string Mask { get; set; }

        /// <summary>
        /// Shown in the box through the mask as a format string when the mask is numeric.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                var formattable = value as IFormattable;
                Text = MaskType == MaskType.Numeric && formattable != null ? formattable.ToString(Mask, null) : Convert.ToString(value);
            }
        }
    }

    /// <summary>
    /// IsBusy and BusyContent are plain properties in this stub, so a binding cannot target them,
    /// and busy only disables the content without showing BusyContent; Telerik's indicator uses
    /// dependency properties and shows BusyContent over the content.
    /// </summary>
    public class RadBusyIndicator : System.Windows.Controls.ContentControl
    {
        private bool _isBusy;

        /// <summary>
        /// While busy, the content takes no input.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                IsEnabled = !value;
            }
        }

        public object BusyContent { get; set; }
    }

    public enum OptionListType
    {
        CheckList,
        OptionList
    }

    public class RadTreeView : System.Windows.Controls.ItemsControl
    {
        /// <summary>
        /// Raised when the option element (a check box or radio button) of an item is checked.
        /// </summary>
        public static readonly RoutedEvent ItemCheckedEvent = EventManager.RegisterRoutedEvent(
            "ItemChecked", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadTreeView));

        public RadTreeView()
        {
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += (sender, args) =>
            {
                var handler = SelectionChanged;
                if (handler != null) handler(this, new SelectionChangedEventArgs(args.NewItems == null ? new object[0] : args.NewItems.Cast<object>().ToArray()));
            };
            AddHandler(System.Windows.Controls.Primitives.ToggleButton.CheckedEvent, new RoutedEventHandler(
                (sender, args) => RaiseEvent(new RadRoutedEventArgs(ItemCheckedEvent, args.OriginalSource))));
        }

        public ObservableCollection<object> SelectedItems { get; private set; }

        /// <summary>
        /// IsOptionElementsEnabled, ItemsOptionListType and IsTriStateMode are only stored in this
        /// stub; Telerik's tree uses them to show check boxes or radio buttons on its items.
        /// </summary>
        public bool IsOptionElementsEnabled { get; set; }

        public OptionListType ItemsOptionListType { get; set; }

        public bool IsTriStateMode { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }
}
