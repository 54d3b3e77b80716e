using System;
using System.Globalization;
using System.Windows.Data;
using Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters;

namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters
{
    public class ClipPlaneCommandParametersConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Index order follows the MultiBinding: X, Y, Z, NormalX, NormalY, NormalZ.
            return new ClipPlaneCommandParameters((string)values[0], (string)values[1], (string)values[2], (string)values[3], (string)values[4], (string)values[5]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The command parameter is only read, so no reverse conversion is needed.
            throw new NotSupportedException();
        }
    }
}
