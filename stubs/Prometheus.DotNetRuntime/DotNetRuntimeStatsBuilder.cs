// Stand-in for prometheus-net.DotNetRuntime's statistics builder: the chosen runtime sources are
// collected by prometheus-net's own event counter collector into the default registry.
using System;
using System.Collections.Generic;

namespace Prometheus.DotNetRuntime
{
    public static class DotNetRuntimeStatsBuilder
    {
        public static Builder Customize() => new Builder();

        public class Builder
        {
            private readonly HashSet<string> _eventSources = new HashSet<string>();

            /// <summary>Exception counts, from the runtime's counters.</summary>
            public Builder WithExceptionStats(CaptureLevel level) => With("System.Runtime");

            /// <summary>Thread pool threads, queue length and completed items, from the runtime's counters.</summary>
            public Builder WithThreadPoolStats(CaptureLevel level) => With("System.Runtime");

            /// <summary>Socket connections and bytes, from the sockets' counters.</summary>
            public Builder WithSocketStats() => With("System.Net.Sockets");

            public IDisposable StartCollecting()
            {
                return EventCounterAdapter.StartListening(new EventCounterAdapterOptions
                {
                    EventSourceFilterPredicate = _eventSources.Contains
                });
            }

            private Builder With(string eventSource)
            {
                _eventSources.Add(eventSource);
                return this;
            }
        }
    }
}
