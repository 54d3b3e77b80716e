/*
 * Sums the sizes of a link's version files and formats the total in KB or MB.
 */
using System;
using System.Linq;
using PilotShare.Core;

namespace PilotShare.Server.Models
{
    public static class LinkDefinitionExtensions
    {
        public static string FileSize(this LinkDefinition linkDefinition)
        {
            var size = 0L;
            linkDefinition.VersionFiles.ToList().ForEach(file => size += file.Size);

            // Sizes above 1,048,576 bytes use MB: 1,572,864 bytes gives 1.5 MB, while exactly
            // 1,048,576 gives 1024 KB.
            var measure = size > 1024 * 1024 ? "MB" : "KB";

            return size > 1024 * 1024
                ? $"{Math.Round(((double) size / 1024) / 1024, 2, MidpointRounding.AwayFromZero)} {measure}"
                : $"{Math.Round((double) size / 1024, 2, MidpointRounding.AwayFromZero)} {measure}";
        }
    }
}
