using System;
using System.Windows;
using solbeBex.Client.Utility;
using solbeBex.Utility.Extensions;

namespace solbeBex.Client.Presentation.jBinding
{
    /// <summary>
    /// Binds one control to one property path of a data object.
    /// </summary>
    public abstract class JBindingBase
    {
        private readonly FrameworkElement _control;
        private readonly object _data;
        private readonly string _path;

        /// <summary>
        /// Raised when a binding attaches, with the control and "Text"; the answer in Parameter2 is
        /// the control's property that the binding writes the data's value into.
        /// </summary>
        public static event EventHandler<GenericEventArgs2<FrameworkElement, string>> ProvideDefaultProperty;

        /// <summary>
        /// Raised with true when a binding attaches and with false when it is removed.
        /// </summary>
        public static event Action<UIElement, bool, JBindingBase> HandleSetAndRemoveEventHandlers;

        protected JBindingBase(FrameworkElement control, object data, string path)
        {
            _control = control;
            _data = data;
            _path = path;
        }

        protected void Attach()
        {
            var args = new GenericEventArgs2<FrameworkElement, string> { Parameter1 = _control, Parameter2 = "Text" };
            var provideDefaultProperty = ProvideDefaultProperty;
            if (provideDefaultProperty != null) provideDefaultProperty(this, args);
            _control.SetProperty(args.Parameter2, _data.GetProperty(_path));
            InvokeHandleSetAndRemoveEventHandlers(true);
        }

        protected void Detach()
        {
            InvokeHandleSetAndRemoveEventHandlers(false);
        }

        private void InvokeHandleSetAndRemoveEventHandlers(bool set)
        {
            var handler = HandleSetAndRemoveEventHandlers;
            if (handler != null) handler(_control, set, this);
        }

        /// <summary>
        /// Writes the value into the data object's property.
        /// </summary>
        public void ProcessValueToData(object value)
        {
            _data.SetProperty(_path, value);
        }
    }
}
