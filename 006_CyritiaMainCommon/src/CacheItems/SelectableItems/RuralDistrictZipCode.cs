/*
 * Wraps one cached rural district zip code row of an office as a selectable item that carries only
 * the office and its id. Load fills it from a DataRow, and GetAll or GetSingle fetch the rows,
 * with GetAll passing 0 in place of an id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached rural district zip code of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class RuralDistrictZipCode : SelectableItem
    {

        public int RDZ_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("RDZ_Id"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // Unlike OFF_Id above, which is cast directly and throws on DBNull, the id goes
            // through Util.CheckForNullInteger.
            RDZ_Id = Utility.Util.CheckForNullInteger(dr["RDZ_Id"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetRuralDistrictZipCodes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetRuralDistrictZipCodes(OFF_Id, id);
        }
    }
}
