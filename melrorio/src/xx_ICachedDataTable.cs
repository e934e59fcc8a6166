using System;
using System.Data;

namespace melrorio
{
    /// <summary>
    /// A table of <see cref="xx_CachedData"/> that tells its own last update and may merge updated rows itself
    /// </summary>
    public interface xx_ICachedDataTable
    {
        DateTime? GetMaxLastUpdated();
        bool CustomMerge { get; }
        void MergeData(DataTable updatedValues);
        void NotifyAfterUpdate(DataTable updatedValues);
    }
}
