// Stand-in for the data classes' attribute value: one value, under the property of its kind.
using System;

namespace Welletec.Pilot.DataClasses
{
    public class DValue
    {
        public string StrValue { get; set; }
        public long? IntValue { get; set; }
        public DateTime? DateValue { get; set; }
        public Guid? GuidValue { get; set; }
        public int[] ArrayIntValue { get; set; }

        public override string ToString()
        {
            return StrValue ?? IntValue?.ToString() ?? DateValue?.ToString()
                ?? (ArrayIntValue != null ? string.Join(", ", ArrayIntValue) : string.Empty);
        }
    }
}
