/*
 * Builds a refresh message from the data type and both ids, then reloads the local cache with it.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Common
{
    public partial class Cache
    {
        public static void LoadItem(RefreshDataMessage.DataTypes datatype, int OFF_Id, int id)
        {
            RefreshAndReloadCacheLocally(new RefreshDataMessage(OFF_Id, id, 0, datatype, false));
        }
    }
}
