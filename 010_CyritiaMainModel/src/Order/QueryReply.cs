/*
 * Holds one reply to a query: a boolean or text answer, the user, resource, employee, vehicle and
 * partner keys, coordinates and a creation time, filled from a DataRow by Load.
 */
using Newtonsoft.Json;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class QueryReply : OrderModelBase
    {
        public override int Id
        {
            get { return QUR_Id; }
            set { QUR_Id = value; }
        }

        public int QUR_Id { get; set; }
        public int QUR_QUE_Id { get; set; }
        public int QUR_DEL_Id { get; set; }
        public int QUR_USR_Id { get; set; }
        public int QUR_OFF_Id_Resource { get; set; }
        public int QUR_EMP_Id { get; set; }
        public int QUR_VHC_Id { get; set; }
        public int QUR_SCO_Id { get; set; }
        public bool? QUR_BooleanAnswer { get; set; }
        public string QUR_StringAnswer { get; set; }
        public decimal? QUR_Latitude { get; set; }
        public decimal? QUR_Longitude { get; set; }
        public DateTime? QUR_CreateDate { get; set; }

        /// <summary>
        /// Starts the text answer empty; Load later replaces it with whatever
        /// CheckForNullableString returns.
        /// </summary>
        public QueryReply()
        {
            this.QUR_StringAnswer = string.Empty;
        }

        public static void LoadAsSearchResult(DataRow dr)
        {
            //No extra values needed for now
        }

        /// <summary>
        /// Calls LoadAsSearchResult first, which reads nothing from the row, then assigns the
        /// fields in order. A failing cast leaves the earlier fields already set.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            OFF_Id = (int)dr["OFF_Id"];
            QUR_Id = (int)dr["QUR_Id"];
            QUR_QUE_Id = (int)dr["QUR_QUE_Id"];
            // The delivery key comes from a column named DEL_Id, not QUR_DEL_Id, so the row must
            // come from a query that exposes DEL_Id under that name.
            QUR_DEL_Id= (int)dr["DEL_Id"];
            QUR_USR_Id = (int)dr["QUR_USR_Id"];
            QUR_OFF_Id_Resource = (int)dr["QUR_OFF_Id_Resource"];
            QUR_EMP_Id = Util.CheckForNullInteger(dr["QUR_EMP_Id"]);
            QUR_VHC_Id = Util.CheckForNullInteger(dr["QUR_VHC_Id"]);
            QUR_SCO_Id = Util.CheckForNullInteger(dr["QUR_SCO_Id"]);
            QUR_BooleanAnswer = Util.CheckForNullableBool(dr["QUR_BooleanAnswer"]);
            QUR_StringAnswer = Util.CheckForNullableString(dr["QUR_StringAnswer"]);
            QUR_Latitude = Util.CheckForNullableDecimal(dr["QUR_Latitude"]);
            QUR_Longitude = Util.CheckForNullableDecimal(dr["QUR_Longitude"]);
            // The cast runs before the value is wrapped in DateTime?, so a DBNull creation date
            // throws InvalidCastException even though the property is nullable.
            QUR_CreateDate = new DateTime?((DateTime)dr["QUR_CreateDate"]);
        }
    }
}
