/*
 * Renders a Response's deviation as a short percentage label for display.
 */
using ComparerUI.Models;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace ComparerUI.Converters
{
    public class ResponseToStringConverter : MarkupExtension, IValueConverter
    {
        private static ResponseToStringConverter converter;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Uses two decimal places, so 3.14159 gives "Deviation: 3.14 %" and 0.5 gives
            // "Deviation: 0.50 %". Formatting follows the current culture, not the culture
            // argument. A non-Response value makes "as" return null, and reading from it then
            // throws.
            return "Deviation: "+string.Format("{0:0.00}", (value as Response).Deviation) +" %";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter ?? (converter = new ResponseToStringConverter());
        }
    }
}
