// Stand-in for Pilot-Server's contexts of an activity run: its parameters and the event's object.
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.ServerExtensions.SDK;

namespace ServerHost
{
    public class ActivityContext : IServerActivityContext, IAutomationEventContext
    {
        public ActivityContext(IReadOnlyDictionary<string, object> parameters) => Params = parameters;

        public ActivityContext(INObject source) => Source = source;

        public IReadOnlyDictionary<string, object> Params { get; }

        public INObject Source { get; }
    }
}
