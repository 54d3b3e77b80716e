/*
 * WPF value converter that shows a boolean source as its negation in the bound target.
 */
using System;
using System.Windows.Data;

namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers.Converters
{
    public class BooleanInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs a boxed bool; null throws NullReferenceException and any
            // other type throws InvalidCastException.
            return !(bool)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
