/*
 * Supplies a fixed list of three zip-code search options built in memory rather than fetched from
 * the cache source, with display names taken from TerminologyProvider.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{

    public class ZipCodeSearchOption : SelectableItem
    {
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            // Columns added by name only are string columns, so every value, the ids and the true
            // flag included, is stored as text.
            dt.Columns.Add("OFF_Id");
            dt.Columns.Add("Id");
            dt.Columns.Add("Name");
            dt.Columns.Add("Active");
            dt.Rows.Add(OFF_Id, 1, TerminologyProvider.GetTerminology("ZCS_CBO_ZipCodeLike"), true);
            dt.Rows.Add(OFF_Id, 2, TerminologyProvider.GetTerminology("ZCS_CBO_SearchCity"), true);
            dt.Rows.Add(OFF_Id, 3, TerminologyProvider.GetTerminology("ZCS_CBO_ZipCodeAll"), true);
            ds.Tables.Add(dt);
            return ds;
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Returns a DataSet with no tables.
            return new DataSet();
        }

        public override void Load(DataRow dr)
        {
            // Because the columns hold strings, direct int or bool casts would throw, so the
            // helpers read them; Order is read from the Id column too, so each option's order
            // equals its id.
            OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
            Id = Util.CheckForNullInteger(dr["Id"]);
            Order = Util.CheckForNullInteger(dr["Id"]);
            Name = (string)dr["Name"];
            Active = Util.CheckForNullBool(dr["Active"]);
        }
    }
}
