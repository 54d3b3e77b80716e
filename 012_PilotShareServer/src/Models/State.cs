/*
 * Describes a share link as shown on the file page, plus two shared sentinel instances for unknown
 * outcomes.
 */
using System;

namespace PilotShare.Server.Models
{
    public class State
    {
        /// <summary>
        /// Both sentinels hold only default values, so callers can tell them apart by reference
        /// alone, not by content.
        /// </summary>
        public static readonly State Unknown = new State();
        public static readonly State UnknownError = new State();

        public Guid Id { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string SharedBy { get; set; }
        public bool NeedPassword { get; set; }
        public int? Progress { get ; set; }
        public string FileUrl { get; set; }
        public string ErrorMessage { get; set; }


        /// <summary>
        /// Copies all eight properties into a new object; a clone of a sentinel no longer matches
        /// that sentinel by reference.
        /// </summary>
        public State Clone()
        {
            return new State()
            {
                FileName = FileName,
                SharedBy = SharedBy,
                FileSize = FileSize,
                FileUrl = FileUrl,
                Id = Id,
                NeedPassword = NeedPassword,
                Progress = Progress,
                ErrorMessage = ErrorMessage
            };
        }
    }
}
