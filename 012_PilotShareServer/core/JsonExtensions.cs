using System.Collections.Generic;
using System.Text.Json;

namespace PilotShare.Core
{
    public static class JsonExtensions
    {
        /// <summary>
        /// Input must be a JSON array; the text null returns null.
        /// </summary>
        public static IEnumerable<T> Deserialize<T>(this string json)
        {
            return JsonSerializer.Deserialize<List<T>>(json);
        }
    }
}
