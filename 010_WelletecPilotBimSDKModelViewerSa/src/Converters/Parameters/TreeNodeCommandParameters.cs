namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters
{
    /// <summary>
    /// Raw texts of the ids and levels boxes, read by the expand and collapse commands.
    /// </summary>
    public class TreeNodeCommandParameters
    {
        public string Ids { get; }
        public string Levels { get; }

        public TreeNodeCommandParameters(string ids, string levels)
        {
            Ids = ids;
            Levels = levels;
        }
    }
}
