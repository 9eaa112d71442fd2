/*
 * Picks a background brush for a bound Response: a tint only when its deviation is flagged as
 * significant, and transparent otherwise.
 */
using ComparerUI.Models;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace ComparerUI.Converters
{
    public class ResponseToBrushConverter : MarkupExtension, IValueConverter
    {
        private static ResponseToBrushConverter converter;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws when the bound value is not a Response; null passes the cast but
            // then fails on the property read.
            var response = (Response)value;

            // A deviation that is not flagged keeps the background transparent, however large it
            // is.
            if (response.HasSignificantDeviation)
            {
                // Red marks a negative deviation and green a positive one.
                if (response.Deviation < 0) return new SolidColorBrush(Color.FromRgb(0xFF, 0xB9, 0xB9));
                if (response.Deviation > 0) return new SolidColorBrush(Color.FromRgb(0xB5, 0xFA, 0xB5));
            }

            // Also reached when the deviation is flagged as significant but is exactly zero.
            return Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return converter ?? (converter = new ResponseToBrushConverter());
        }
    }
}
