/*
 * Keeps a running count of queued items: OnQueued adds to it, OnIndexed subtracts from it, and
 * InQueue reads the current value.
 */
using System.Collections.Concurrent;

namespace PilotServer.PrometheusMetrics
{
    class IndexQueueState
    {
        // Сейчас есть необработанных.
        private int _queuedForIndex;

        public void OnQueued(int count)
        {
            _queuedForIndex += count;
        }
        
        public void OnIndexed(int count)
        {
            _queuedForIndex -= count;
        }
        
        public int InQueue => _queuedForIndex;
    }
}
