/*
 * Carries the kind of change that ListCollectionViewSafe reports through MessageSignal; a new
 * instance is made for each raise, and handlers read Message to decide what to reapply.
 */
using System;

namespace Cyritia.Main.Common
{
    public class ListCollectionViewSafeMessageEventArgs : EventArgs
    {
        public Messages Message { get; set; }
        public enum Messages
        {
            Refresh,
            Dispose,
            UpdateCustomSort,
            UpdateFilter,
            UpdateCulture,
            UpdateSortDescriptions,
            UpdateGroupDescriptions,
            UpdateLiveSortingProperties,
            UpdateLiveFilteringProperties
        }

        public ListCollectionViewSafeMessageEventArgs(Messages message)
        {
            this.Message = message;
        }

    }
}
