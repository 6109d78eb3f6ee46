/*
 * Negates bool values in both binding directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Converter
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Non-bool input, including null, converts to null in this direction.
            if (value is not bool b)
            {
                return null;
            }

            return !b;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return GetInvertedBool(value);
        }

        private static object? GetInvertedBool(object? value)
        {
            if (value is bool b)
            {
                return !b;
            }

            // ConvertBack differs from Convert here: a non-bool value is passed back unchanged
            // instead of becoming null.
            return value;
        }
    }
}
