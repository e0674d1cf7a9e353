/*
 * Builds a button whose content template is a horizontal StackPanel holding an Image and then the
 * button's Content. The image's source, width and height are bound to the button's own Image,
 * ImageWidth and ImageHeight dependency properties, so later changes to them update the shown
 * image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// A button that shows its Image, at ImageWidth by ImageHeight, beside its Content.
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImageButton), null);
        /// <summary>
        /// NaN is WPF's Auto size, so with the default the image takes its own width; the same
        /// holds for ImageHeight.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageButton), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageButton), new PropertyMetadata(double.NaN));

        public ImageButton()
        {
            var image = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
            // Source = this binds to the button itself; without it the binding would look in the
            // template's DataContext, which is the Content.
            image.SetBinding(System.Windows.Controls.Image.SourceProperty, new Binding("Image") { Source = this });
            image.SetBinding(WidthProperty, new Binding("ImageWidth") { Source = this });
            image.SetBinding(HeightProperty, new Binding("ImageHeight") { Source = this });
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            // A binding with no path gives the template's DataContext, which for a ContentTemplate
            // is the button's Content, so the presenter shows that Content.
            content.SetBinding(ContentPresenter.ContentProperty, new Binding());
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            panel.AppendChild(image);
            panel.AppendChild(content);
            // This is a local value, so a ContentTemplate set later by a caller or a style setter
            // on the instance replaces it and the image is no longer shown.
            ContentTemplate = new DataTemplate { VisualTree = panel };
        }

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
    }
}
