// Stand-in for prometheus-net.DotNetRuntime's capture levels: how much of a runtime source to take.
namespace Prometheus.DotNetRuntime
{
    public enum CaptureLevel
    {
        Counters
    }
}
