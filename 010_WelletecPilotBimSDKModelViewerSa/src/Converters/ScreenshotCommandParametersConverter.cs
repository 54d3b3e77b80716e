using System;
using System.Globalization;
using System.Windows.Data;
using Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters;

namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters
{
    public class ScreenshotCommandParametersConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Index order follows the MultiBinding: width, height.
            return new ScreenshotCommandParameters((string)values[0], (string)values[1]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The command parameter is only read, so no reverse conversion is needed.
            throw new NotSupportedException();
        }
    }
}
