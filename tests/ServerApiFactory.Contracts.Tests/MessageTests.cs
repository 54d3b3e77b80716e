/*
 * Checks that a Message serialised with protobuf-net writes Author as field 1 and Text as field 2,
 * and that reading it back gives both values unchanged.
 */
using System.IO;
using System.Linq;
using ProtoBuf;
using ServerApiFactory.Contracts;
using Xunit;

public class MessageTests
{
    [Fact]
    public void ProtobufRoundTripKeepsAuthorAndTextUnderTheirFieldNumbers()
    {
        using var stream = new MemoryStream();
        Serializer.Serialize(stream, new Message { Author = "A", Text = "B" });
        var bytes = stream.ToArray();

        // Field 1 and field 2, both length-delimited: tags 0x0A and 0x12.
        Assert.Equal(new byte[] { 0x0A, 1, (byte)'A', 0x12, 1, (byte)'B' }, bytes.Take(6));
        // Serialize leaves the stream at its end, so it is rewound before reading.
        stream.Position = 0;
        var read = Serializer.Deserialize<Message>(stream);
        Assert.Equal("A", read.Author);
        Assert.Equal("B", read.Text);
    }
}
