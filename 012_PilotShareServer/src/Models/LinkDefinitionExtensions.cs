using System;
using System.Linq;
using System.Text.Json;
using PilotShare.Core;

namespace PilotShare.Server.Models
{
    public static class LinkDefinitionExtensions
    {
        public static string FileSize(this LinkDefinition linkDefinition)
        {
            var s = 0L;
            linkDefinition.VersionFiles.ToList().ForEach(file => s += file.Size);

            var measure = s > 1024 * 1024 ? "MB" : "KB";

            return s > 1024 * 1024
                ? $"{Math.Round(((double) s / 1024) / 1024, 2, MidpointRounding.AwayFromZero)} {measure}"
                : $"{Math.Round((double) s / 1024, 2, MidpointRounding.AwayFromZero)} {measure}";
        }
    }
}
