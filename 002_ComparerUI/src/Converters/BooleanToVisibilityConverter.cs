/*
 * Maps a bool to Visibility for bindings, and can be used directly in XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace ComparerUI.Converters
{
    public class BooleanToVisibilityConverter : MarkupExtension, IValueConverter
    {
        private static BooleanToVisibilityConverter converter;
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a boxed true, including null, gives Collapsed rather than
            // Hidden.
            if ((value is bool) && ((bool)value)) return Visibility.Visible;
            else return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value is Visibility) && ((Visibility)value) == Visibility.Visible) return true;
            else return false;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Creates one instance on first use, keeps it in the static field and returns that
            // same instance to every XAML use.
            return converter ?? (converter = new BooleanToVisibilityConverter());
        }
    }
}
