/*
 * Sends cache refresh requests for a record to its office's message channel, and applies incoming
 * ones locally off the calling thread. The five-argument overload looks up the parent id for the
 * child data types and, when there is one, hands off to the parent-aware overload. Otherwise each
 * overload builds a RefreshDataMessage, passes it to SetCacheUpdateInProgress, then sends it to
 * the office's Guid string.
 */
using Newtonsoft.Json;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using static Cyritia.Main.Model.RefreshDataMessage;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;

namespace Cyritia.Main.Common
{
    public partial class CacheImplementation : ICache
    {
        public void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, DataTypes dataType, bool delete)
        {
            var parentId = 0;
            // Only these six data types are checked for a parent; any other type keeps parentId 0.
            switch (dataType)
            {
                case DataTypes.CustomerReferences:
                    // A record that isn't found yields 0 through the null-conditional and the
                    // coalesce, so it is sent without a parent.
                    parentId = CustomerReferences.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.CustomerProjects:
                    parentId = CustomerProjects.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.ProjectNumbers:
                    parentId = ProjectNumbers.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.NotificationPreferences:
                    parentId = NotificationPreferences.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.PrintingPlaceRouting:
                    parentId = TerminalPrintingPlaces.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.ChatGroupPersons:
                    parentId = ChatGroupMembers.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
            }

            if (parentId != 0)
            {
                // The warning is skipped for deletes.
                if (!delete)
                {
                        _cyritiaLogger.LogWarning("Cache with parent refreshed individualy, prefer calling with parentId.");
                }
                // The return stops the parentless message below from also being sent.
                TriggerGlobalCacheRefresh(OFF_Id, XXX_Id, parentId, dataType, delete);
                return;
            }

            // A parent id of 0 marks a refresh with no parent.
            var fdm = new RefreshDataMessage(OFF_Id, XXX_Id, 0, dataType, delete);
            var offGuid = Offices.GetAll().FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();

            // The message is marked in progress before it is sent.
            SetCacheUpdateInProgress(fdm);
            _messageService.Send(offGuid, MessageType.RefreshData, fdm);
        }

        public void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, int parentId, DataTypes dataType, bool delete, bool shallow = false)
        {
            // The shallow flag defaults to false and is passed on unchanged.
            var fdm = new RefreshDataMessage(OFF_Id, XXX_Id, parentId, dataType, delete, shallow);
            var offGuid = Offices.GetAll().FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();

            SetCacheUpdateInProgress(fdm);
            _messageService.Send(offGuid, MessageType.RefreshData, fdm);
        }


        public void RefreshAndReloadCacheLocally(RefreshDataMessage fdm)
        {
            // The dirty-marking runs on a background thread, so the caller returns at once, and
            // the thread does not keep the process alive.
            var t = new Thread(() => SetCacheDataDirty(fdm))
            {
                Name = $"Set cache dirty {fdm.DataType}",
                IsBackground = true
            };
            t.Start();
        }


    }
}
