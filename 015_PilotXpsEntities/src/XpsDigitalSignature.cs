namespace Pilot.Xps.Entities
{
    /// <summary>
    /// A digital signature of an XPS document, as XpsDigitalSignatureSerializer writes and reads it.
    /// </summary>
    public class XpsDigitalSignature
    {
    }
}
