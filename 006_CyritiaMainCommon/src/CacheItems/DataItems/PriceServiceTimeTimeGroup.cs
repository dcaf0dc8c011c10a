/*
 * Supplies the time-group variant of PriceServiceTime. It names PSM_STG_Id as the parent column
 * and fetches an office's price service time rows from the server cache, narrowed by time group
 * when a parent key is given.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Price service time rule of one service time group (PSM_STG_Id).
    /// </summary>
    public class PriceServiceTimeTimeGroup : PriceServiceTime
    {
        protected override int ParentColumn => PSM_STG_Id;

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, 0, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent id goes in the third filter slot, not the second one used by the
            // service-type variant. GetAll and GetSingle issue identical calls in both classes.
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, 0, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, 0, 0, id);
        }
    }
}
