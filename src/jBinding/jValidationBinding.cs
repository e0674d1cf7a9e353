/*
 * Keeps a static map from each live binding to its control: the constructor registers the binding
 * and then attaches it, and Remove detaches it and unregisters it.
 */
using System.Collections.Generic;
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding
{
    public class jValidationBinding : JBindingBase
    {
        /// <summary>
        /// Every attached binding and its control.
        /// </summary>
        public static readonly Dictionary<JBindingBase, FrameworkElement> BindControls = new Dictionary<JBindingBase, FrameworkElement>();

        public jValidationBinding(FrameworkElement control, object data, string path) : base(control, data, path)
        {
            // JBindingBase does not override Equals, so each binding is its own key and every
            // constructed binding adds a new entry, even for the same control.
            BindControls.Add(this, control);
            Attach();
        }

        public void Remove()
        {
            Detach();
            // A second Remove raises the detach event again, but Dictionary.Remove only returns
            // false for a missing key and does not throw.
            BindControls.Remove(this);
        }
    }
}
