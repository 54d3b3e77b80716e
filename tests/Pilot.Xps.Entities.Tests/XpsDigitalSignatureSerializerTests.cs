/*
 * Serializes two default signatures and reads them back, checking that both return and neither is
 * null.
 */
using Pilot.Xps.Entities;
using Xunit;

public class XpsDigitalSignatureSerializerTests
{
    [Fact]
    public void RoundTripKeepsEverySignature()
    {
        var bytes = XpsDigitalSignatureSerializer.Serialize(new[] { new XpsDigitalSignature(), new XpsDigitalSignature() });

        var read = XpsDigitalSignatureSerializer.Deserialize(bytes);

        Assert.Equal(2, read.Count);
        Assert.All(read, Assert.NotNull);
    }
}
