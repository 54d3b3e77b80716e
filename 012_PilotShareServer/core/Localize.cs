namespace PilotShare.Core
{
    public class Localize
    {
    }
}
