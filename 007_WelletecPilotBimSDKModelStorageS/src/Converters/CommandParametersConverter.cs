/*
 * Multi-binding converter that packs two bound strings, an ids text and a version text, into one
 * CommandParameters object for the element commands; it converts in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Welletec.Pilot.Bim.SDK.ModelStorageSample.Converters.Parameters;

namespace Welletec.Pilot.Bim.SDK.ModelStorageSample.Converters
{
    public class CommandParametersConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] must be the ids text and values[1] the version text, in that order.
            var ids = (string)values[0];
            var version = (string)values[1];
            return new CommandParameters(ids, version);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
