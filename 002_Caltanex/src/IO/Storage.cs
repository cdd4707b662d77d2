using System;

namespace Caltanex.IO
{
    /// <summary>
    /// Structured-storage constants used by IPropertyStorage.
    /// </summary>
    class Storage
    {
        /// <summary>
        /// STGC values passed to Commit.
        /// </summary>
        [Flags]
        public enum CommitFlags
        {
            Default = 0,
            Overwrite = 1,
            OnlyIfCurrent = 2,
            DangerouslyCommitMerelyToDiskCache = 4,
            Consolidate = 8
        }
    }
}
