/*
 * Holds one POD row as public fields, filled by the DataRow constructor or by calling the public
 * Load again on an existing instance, which overwrites every field in order.
 */
using Cyritia.Main.Utility;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using System.Data;
using System;
using System.Xml.Serialization;
using Microsoft.Maui.Graphics;
namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Object for DeliveryPod
    /// </summary>
    public class DeliveryPod
    {
        #region Fields

        public int OFF_Id;
        public int POD_Id;
        public int POD_DEL_Id;
        public int POD_POT_Id;
        public int POD_POT_Id_Sub;
        public DateTime POD_CreateDate;
        public DateTime POD_DateTime;
        public string POD_Name;
        public string POD_Descr;
        public string POD_Comment;

        #endregion

        #region Constructors
        public DeliveryPod() { }

        public DeliveryPod(DataRow dr)
        {
            Load(dr);
        }

        #endregion

        #region Public methods

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            POD_Id = (int)dr["POD_Id"];
            POD_DEL_Id = (int)dr["POD_DEL_Id"];
            POD_POT_Id = (int)dr["POD_POT_Id"];
            // POD_POT_Id_Sub and POD_DateTime go through Util helpers into non-nullable int and
            // DateTime fields, so they cannot hold null.
            POD_POT_Id_Sub = Util.CheckForNullInteger(dr["POD_POT_Id_Sub"]);
            POD_DateTime = Util.CheckForNullDate(dr["POD_DateTime"]);
            // POD_CreateDate and the three strings are plain casts, so a DBNull in any of them
            // throws InvalidCastException.
            POD_CreateDate = (DateTime)dr["POD_CreateDate"];
            POD_Name = (string)dr["POD_Name"];
            POD_Descr = (string)dr["POD_Descr"];
            POD_Comment = (string)dr["POD_Comment"];
        }
        #endregion
    }
}
