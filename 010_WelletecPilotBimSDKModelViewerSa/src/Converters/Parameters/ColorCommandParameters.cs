namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters
{
    /// <summary>
    /// Raw texts of the ids box and the four colour component boxes.
    /// </summary>
    public class ColorCommandParameters
    {
        public string Ids { get; }
        public string R { get; }
        public string G { get; }
        public string B { get; }
        public string A { get; }

        public ColorCommandParameters(string ids, string r, string g, string b, string a)
        {
            Ids = ids;
            R = r;
            G = g;
            B = b;
            A = a;
        }
    }
}
