/*
 * Connects Telerik controls to the jBinding framework and wraps an application container in a busy
 * indicator. InitializejBinding registers two handlers on JBindingBase: one names the default
 * bound property for each Telerik editor type, and the other attaches or detaches a
 * SelectionChanged handler on Selector controls. That handler pushes the selected item's value to
 * the bindings registered for the control. InitializeSupport merges the default style dictionary
 * and installs a jRadSplashScreen that drives the new indicator.
 */
using System;
using System.Linq;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Utility;
using solbeBex.Utility.Extensions;
using Telerik.Windows.Controls;
using System.Windows;
using System.Reflection;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport
{
    public static class Loader
    {
        public static void InitializejBinding()
        {
            JBindingBase.ProvideDefaultProperty += delegate(object sender, GenericEventArgs2<FrameworkElement, string> args)
            {
                var edit = args.Parameter1;
                // These are separate ifs, so an editor matching more than one type gets the value
                // of the last matching check; other types leave Parameter2 unchanged.
                if (edit is RadMaskedTextBox) args.Parameter2 = "Value";
                if (edit is RadDateTimePicker) args.Parameter2 = "SelectedValue";
                if (edit is RadDatePicker) args.Parameter2 = "SelectedDate";
                if (edit is RadTimePicker) args.Parameter2 = "SelectedTime";
                if (edit is RadComboBox) args.Parameter2 = "SelectedValue";
            };

            JBindingBase.HandleSetAndRemoveEventHandlers += delegate(UIElement uiElement, bool attach, JBindingBase binding)
            {
                if (uiElement is Selector)
                {
                    var selector = (Selector)uiElement;
                    if (attach)
                    {
                        selector.SelectionChanged += selection_Changed;
                    }
                    else
                    {
                        selector.SelectionChanged -= selection_Changed;
                    }
                }
            };
        }

        private static void selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selector = (Selector) sender;
                // The value comes from the property named by SelectedValuePath on the first added
                // item.
                var value = e.AddedItems[0].GetProperty(selector.SelectedValuePath);
                // Every binding in BindControls whose control is this selector receives the value;
                // ToArray takes a snapshot of them before processing.
                var jbindingBases = jValidationBinding.BindControls.Where(kp => kp.Value == sender).Select(kp => kp.Key).ToArray();
                foreach (var jbindingBase in jbindingBases)
                {
                    jbindingBase.ProcessValueToData(value);
                }
            }
            catch (IndexOutOfRangeException)
            {
                //FilterEditor throws an IndexOutOfRangeException on first selection,
                //just ignore this
            }
        }

        public static FrameworkElement InitializeSupport(this Client.Presentation.ApplicationContainer.ApplicationContainer applicationContainer)
        {
            var themesource = new Uri("/solbeBex.Client.Presentation.Telerik;component/DefaultStyle.xaml", UriKind.RelativeOrAbsolute);
            var resources = new ResourceDictionary { Source = themesource };
            applicationContainer.Resources.MergedDictionaries.Add(resources);

            var busyContainer = new RadBusyIndicator
                                    {
                                        IsBusy = false,
                                        Content = applicationContainer
                                    };

            // The indicator gets the styles too, because it is the outer element returned to the
            // caller and contains the container.
            busyContainer.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = themesource });

            applicationContainer.SplashScreen = new Controls.jRadSplashScreen(busyContainer);

            return busyContainer;
        }
    }
}
