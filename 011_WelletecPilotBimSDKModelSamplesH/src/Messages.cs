/*
 * Static helpers that show WPF message boxes, one under a caller-given header and one with a fixed
 * "Error" title.
 */
namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers
{
    using System.Windows;

    public class Messages
    {
        public const int MESSAGE_BOX_TEXT_MAX_LENGTH = 4096;

        public static void ShowMessage(string message, string header)
        {
            // Text longer than 4096 characters is cut to its first 4096 and followed by an
            // ellipsis marker; 5000 characters show 4096 plus "...\n...".
            MessageBox.Show(message.Length > MESSAGE_BOX_TEXT_MAX_LENGTH ? message.Substring(0, MESSAGE_BOX_TEXT_MAX_LENGTH) + "...\n..." : message, header);
        }

        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "Error");
        }
    }
}
