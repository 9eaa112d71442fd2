/*
 * Derives a width as half an integer input plus a fixed margin, for one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace ComparerUI.Converters
{
    public class WidthConverter : MarkupExtension, IValueConverter
    {
        private static WidthConverter converter;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Integer division happens before the cast, so 101 gives 101/2 = 50, plus 15 = 65.0.
            // The value must be a boxed int, or the unbox throws.
            return (double)((int)value/2 + 15);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter ?? (converter = new WidthConverter());
        }
    }
}
