using System.Windows;
using System.Windows.Media;

namespace solbeBex.Client.Utility
{
    public static class TreeExtensions
    {
        /// <summary>
        /// The nearest ancestor of type T, up the visual tree and through the logical parent where
        /// there is no visual one; null when there is none.
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = element;
            do
            {
                var visualParent = parent is Visual ? VisualTreeHelper.GetParent(parent) : null;
                parent = visualParent ?? LogicalTreeHelper.GetParent(parent);
            } while (parent != null && !(parent is T));
            return (T)parent;
        }
    }
}
