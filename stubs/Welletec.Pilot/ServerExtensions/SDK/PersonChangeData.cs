// Stand-in for the server SDK's record of one changed field of a person.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public class PersonChangeData
    {
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
