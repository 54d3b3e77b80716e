/*
 * Declares a document service contract: merge a document into bytes, sign it for a person,
 * optionally at given positions, and fetch signature bytes, optionally as of a snapshot time.
 */
using System;

namespace Pilot.Xps.Entities
{
    public interface IXpsServiceApi
    {
        byte[] MergeXpsDocument(Guid documentId);

        SignResult SignDocument(Guid documentId, int personId);

        SignResult SignDocument(Guid documentId, int[] positions, int personId);

        byte[] GetSignatures(Guid documentId);

        byte[] GetSignatures(Guid documentId, DateTime snapshotDateTime);
    }

    /// <summary>
    /// Each value is a separate bit, so results can be combined with bitwise OR and tested with
    /// HasFlag.
    /// </summary>
    [Flags]
    public enum SignResult
    {
        NoMatchedSignRequest = 1,
        SignatureExists = 2,
        PackageConflict = 4,
        SignedSuccessfully = 8
    }
}
