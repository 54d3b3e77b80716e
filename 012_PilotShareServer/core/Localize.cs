namespace PilotShare.Core
{
    /// <summary>
    /// The texts of the share server's pages, in Localize.resx.
    /// </summary>
    public class Localize
    {
    }
}
