/*
 * Caches one query row: the question text, a boolean-answer flag, four flags for where the query
 * is asked, and a change timestamp. The DataRow constructor calls Load, which forwards to
 * LoadAsSearchResult.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Query : CacheItemModelBase
    {
        #region Properties
        public string QUE_Question { get; set; }

        public bool QUE_BooleanAnswer { get; set; }
        public bool QUE_AskOnOrderPickup { get; set; }
        public bool QUE_AskOnOrderDelivery { get; set; }
        public bool QUE_AskOnShipmentPickup { get; set; }
        public bool QUE_AskOnShipmentDelivery { get; set; }
        /// <summary>
        /// Unboxed as is from the column, so its DateTime.Kind is whatever the data source
        /// supplied.
        /// </summary>
        public DateTime QUE_Changed { get; set; }
        #endregion

        public Query()
        {
        }

        public Query(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Every column is cast directly, so any DBNull throws InvalidCastException. Code, Order
        /// and IsDefault are not read, so those inherited members keep whatever values they already
        /// held.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["QUE_Id"];
            Name = (string)dr["QUE_Name"];
            QUE_Question = (string)dr["QUE_Question"];

            QUE_BooleanAnswer = (bool)dr["QUE_BooleanAnswer"];
            QUE_AskOnOrderPickup = (bool)dr["QUE_AskOnOrderPickup"];
            QUE_AskOnOrderDelivery = (bool)dr["QUE_AskOnOrderDelivery"];
            QUE_AskOnShipmentPickup = (bool)dr["QUE_AskOnShipmentPickup"];
            QUE_AskOnShipmentDelivery = (bool)dr["QUE_AskOnShipmentDelivery"];
            QUE_Changed = (DateTime)dr["QUE_Changed"];

            IsActive = (bool)dr["QUE_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
