using System.IO;

namespace PilotShare.Core
{
    /// <summary>
    /// An entry of a zip: its content and its path in the zip.
    /// </summary>
    public class Item
    {
        public Stream Content { get; set; }

        public string Path { get; set; }
    }
}
