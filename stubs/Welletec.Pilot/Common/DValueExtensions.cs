// Stand-in for the maker's conversions of .NET values to Pilot-Server's values.
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.Common
{
    public static class DValueExtensions
    {
        public static DValue ToPilotType(this int value) => new DValue { IntValue = value };
    }
}
