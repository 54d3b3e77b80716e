// Stand-in for the BIM client SDK's colour: four plain components, 0 to 255.
namespace Welletec.Pilot.Bim.SDK
{
    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }
    }
}
