/*
 * View model for error pages; ShowRequestId is false when RequestId is null or empty.
 */
using System;

namespace PilotShare.Server.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !String.IsNullOrEmpty(RequestId);
    }
}
