using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PilotShare.Core
{
    public class LinkDefinition
    {
        public string ShareFile { get; set; }

        public string SharedBy { get; set; }

        public bool PasswordProtected { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Starts empty, so a definition without version files has no null list.
        /// </summary>
        public List<VersionFile> VersionFiles { get; set; } = new List<VersionFile>();

        /// <summary>
        /// Synchronous XML read wrapped in a completed task; deserializing has finished before the
        /// stream is closed.
        /// </summary>
        public static Task<LinkDefinition> DeserializeAsync(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                return Task.FromResult((LinkDefinition) new XmlSerializer(typeof(LinkDefinition)).Deserialize(stream));
            }
        }
    }
}
