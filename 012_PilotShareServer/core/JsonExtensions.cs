using System.Collections.Generic;
using System.Text.Json;

namespace PilotShare.Core
{
    public static class JsonExtensions
    {
        /// <summary>
        /// The items of a JSON array.
        /// </summary>
        public static IEnumerable<T> Deserialize<T>(this string json)
        {
            return JsonSerializer.Deserialize<List<T>>(json);
        }
    }
}
