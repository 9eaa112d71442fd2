/*
 * Maps a bool to Visibility with the meaning reversed, so true hides the element, and can be used
 * directly in XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace ComparerUI.Converters
{
    public class InverseBooleanToVisibilityConverter : MarkupExtension, IValueConverter
    {
        private static InverseBooleanToVisibilityConverter converter;
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true collapses the element; false, null or any non-bool value shows it.
            if ((value is bool) && ((bool)value)) return Visibility.Collapsed;
            else return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both Hidden and Collapsed map back to true, and Visible or any non-Visibility value
            // maps to false.
            if ((value is Visibility) && ((Visibility)value) != Visibility.Visible) return true;
            else return false;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter ?? (converter = new InverseBooleanToVisibilityConverter());
        }
    }
}
