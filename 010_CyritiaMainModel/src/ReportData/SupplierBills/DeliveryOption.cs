/*
 * Maps one option row, its DDO ids and state plus the joined DEO texts, flag and order, into
 * properties. Only the DataRow constructor fills it, since Load is private. Every column is read
 * with a plain cast, so each must be present, non-null and boxed as exactly int, string or bool.
 */
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using System;
using System.Xml.Serialization;
using Microsoft.Maui.Graphics;


namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Object for DeliveryOption
    /// </summary>
    public class DeliveryOption
    {
        #region Fields

        public int OFF_Id { get; set; }
        public int DDO_Id { get; set; }
        public int DDO_DEL_Id { get; set; }
        public int DDO_DEO_Id { get; set; }

        public string DEO_Name { get; set; }
        public string DEO_InternetName { get; set; }
        public string DEO_Code { get; set; }
        public string DEO_Descr { get; set; }
        public bool DEO_ExpectsCompletion { get; set; }

        /// <summary>
        /// Both completion flags are copied as read; nothing here relates DDO_Completed to
        /// DEO_ExpectsCompletion.
        /// </summary>
        public bool DDO_Completed { get; set; }
        public int DEO_Order { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves strings null, ids and DEO_Order at 0 and both flags false.
        /// </summary>
        public DeliveryOption() { }

        public DeliveryOption(DataRow dr)
        {
            Load(dr);
        }

        #endregion

        #region Private methods
        private void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DDO_Id = (int)dr["DDO_Id"];
            DDO_DEL_Id = (int)dr["DDO_DEL_Id"];
            DDO_DEO_Id = (int)dr["DDO_DEO_Id"];

            DEO_Name = (string)dr["DEO_Name"];
            DEO_InternetName = (string)dr["DEO_InternetName"];
            DEO_Code = (string)dr["DEO_Code"];
            DEO_Descr = (string)dr["DEO_Descr"];
            DEO_ExpectsCompletion = (bool)dr["DEO_ExpectsCompletion"];
            DDO_Completed = (bool)dr["DDO_Completed"];
            DEO_Order = (int)dr["DEO_Order"];
        }


        #endregion
    }
}
