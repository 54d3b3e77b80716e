/*
 * WPF validation rule that passes empty text and non-string values. Any other text must parse as a
 * double in the current UI culture under NumberStyles.Number, which allows a sign, a decimal point
 * and thousands separators but no exponent.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Controls;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Tools
{
    public class DoubleOnlyValidationRule: ValidationRule
    {
        public override ValidationResult Validate(object oValue, CultureInfo cultureInfo)
        {
            var value = oValue as string;
            if (string.IsNullOrEmpty(value)) return ValidationResult.ValidResult;
            
            return IsValid(value)
                ? ValidationResult.ValidResult
                : new ValidationResult(false, "Not a double");
        }

        public static bool IsValid(string value)
        {
            return double.TryParse(value, NumberStyles.Number, Thread.CurrentThread.CurrentUICulture, out double _);
        }
    }
}
