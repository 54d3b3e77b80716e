using System;
using ProtoBuf;

namespace ServerApiFactory.Contracts
{
    [ProtoContract]
    public class Message
    {
        /// <summary>
        /// Field numbers, not names, identify members on the wire; changing them breaks
        /// compatibility with existing serialized data.
        /// </summary>
        [ProtoMember(1)]
        public string Author { get; set; }

        [ProtoMember(2)]
        public string Text { get; set; }

        /// <summary>
        /// Set by the server when the message is added.
        /// </summary>
        [ProtoMember(3)]
        public DateTime Timestamp { get; set; }
    }
}
