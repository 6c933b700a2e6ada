// Stand-in for Xceed.Wpf.Toolkit's BusyIndicator (Extended WPF Toolkit), which no package registry serves.
// Only what 004 uses: a content control that, while IsBusy is true, covers its content with a
// translucent layer showing BusyContent; the XAML namespace http://schemas.xceed.com/wpf/xaml/toolkit.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata("Please wait..."));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }

        public BusyIndicator()
        {
            // The template is set as a local value, so a Template from a Style is ignored, and it
            // shows only BusyContent. The Extended WPF Toolkit's BusyIndicator also shows an
            // indeterminate progress bar and waits DisplayAfter, a tenth of a second by default,
            // before appearing.
            Template = CreateTemplate();
        }

        // Grid { content; overlay (visible while IsBusy) { message box { BusyContent } } }
        private static ControlTemplate CreateTemplate()
        {
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetBinding(UIElement.IsEnabledProperty, new Binding("IsBusy")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new InverseBoolConverter()
            });

            var message = new FrameworkElementFactory(typeof(ContentPresenter));
            message.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent") { RelativeSource = RelativeSource.TemplatedParent });

            var box = new FrameworkElementFactory(typeof(Border));
            box.SetValue(Border.BackgroundProperty, Brushes.White);
            box.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            box.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            box.SetValue(Border.PaddingProperty, new Thickness(15, 10, 15, 10));
            box.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            box.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            box.AppendChild(message);

            var overlay = new FrameworkElementFactory(typeof(Border));
            overlay.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
            overlay.SetBinding(UIElement.VisibilityProperty, new Binding("IsBusy")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            overlay.AppendChild(box);

            var grid = new FrameworkElementFactory(typeof(Grid));
            grid.AppendChild(content);
            grid.AppendChild(overlay);
            return new ControlTemplate(typeof(BusyIndicator)) { VisualTree = grid };
        }

        private class InverseBoolConverter : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return !(bool)value;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return !(bool)value;
            }
        }
    }
}
