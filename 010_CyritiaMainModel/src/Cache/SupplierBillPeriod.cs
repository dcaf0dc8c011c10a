/*
 * Caches one supplier bill period row and builds a display Name from its create date and SPT_Name.
 * The row must carry SPT_Name alongside the SBP_ columns. The DataRow constructor and Load both
 * route to LoadAsSearchResult.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillPeriod : CacheItemModelBase
    {
        #region Properties
        public int SBP_SPT_Id { get; set; }
        public int SBP_USR_Id { get; set; }
        public int SBP_SII_Id { get; set; }
        public int SBP_REG_Id { get; set; }
        public DateTime SBP_CreateDate { get; set; }
        /// <summary>
        /// This is not nullable, yet it is filled through Util.CheckForNullLocalDate, so the value
        /// an empty end date becomes depends on that helper.
        /// </summary>
        public LocalDate SBP_EndDate { get; set; }
        public bool SBP_Closed { get; set; }
        public string SPT_Name { get; set; }
        #endregion

        #region Constructors
        public SupplierBillPeriod()
        { }

        public SupplierBillPeriod(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// Code and IsActive are not set here and keep their defaults.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SBP_Id"];
            this.SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
            this.SBP_USR_Id = (int)dr["SBP_USR_Id"];
            this.SBP_SII_Id = Util.CheckForNullInteger(dr["SBP_SII_Id"]);
            this.SBP_REG_Id = Util.CheckForNullInteger(dr["SBP_REG_Id"]);
            this.SBP_CreateDate = (DateTime)dr["SBP_CreateDate"];
            this.SBP_EndDate = Util.CheckForNullLocalDate(dr["SBP_EndDate"]);
            this.SBP_Closed = (bool)dr["SBP_Closed"];
            this.SPT_Name = (string)dr["SPT_Name"];
            // ToShortDateString follows the current thread culture, so the same row can give
            // different Names on different machines. For example, a row with SPT_Name "Weekly"
            // gives "<short date> - Weekly".
            this.Name = ((DateTime)dr["SBP_CreateDate"]).ToShortDateString() + " - " + dr["SPT_Name"].ToString();
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
