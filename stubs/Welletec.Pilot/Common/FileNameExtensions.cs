// Stand-in for the server SDK's file name helpers.
using System;
using System.IO;
using System.Linq;

namespace Welletec.Pilot.Common
{
    public static class FileNameExtensions
    {
        private static readonly string[] XpsOrPdfExtensions = { ".xps", ".oxps", ".pdf" };

        /// <summary>Whether the file name is that of an XPS or PDF document.</summary>
        public static bool IsXpsOrPdfAlike(this string fileName)
        {
            var extension = Path.GetExtension(fileName ?? string.Empty);
            return XpsOrPdfExtensions.Any(x => x.Equals(extension, StringComparison.OrdinalIgnoreCase));
        }
    }
}
