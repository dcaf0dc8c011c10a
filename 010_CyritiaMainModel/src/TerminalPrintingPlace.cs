/*
 * Maps a terminal printing place, which holds printer names and report ids, from a DataRow.
 * LoadAsSearchResult reads the id, name and active flag. Load calls it first and then adds the hub
 * id, the four printer strings and the three report ids. TPP_Active wraps the IsActive flag
 * inherited from ModelBase.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TerminalPrintingPlace : ModelBase
    {
        public int TPP_Id { get; set; }
        public int TPP_HUB_Id { get; set; }
        public string TPP_Name { get; set; }
        public string TPP_LabelPrinter { get; set; }
        public string TPP_FreightBillPrinter { get; set; }
        public string TPP_SortLabelPrinter { get; set; }
        public string TPP_AssignmentListPrinter { get; set; }
        public int TPP_REP_Id_FreightBill { get; set; }
        public int TPP_REP_Id_PackageLabel { get; set; }
        public int TPP_REP_Id_SortLabel { get; set; }
        /// <summary>
        /// This is a second name for IsActive: assigning either one changes both.
        /// </summary>
        public bool TPP_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        /// <summary>
        /// The printer strings start empty rather than null, while the hub and report ids stay 0
        /// until Load.
        /// </summary>
        public TerminalPrintingPlace()
        {
            this.TPP_Name = String.Empty;
            this.TPP_LabelPrinter = String.Empty;
            this.TPP_FreightBillPrinter = String.Empty;
            this.TPP_SortLabelPrinter = String.Empty;
            this.TPP_AssignmentListPrinter = String.Empty;
            this.TPP_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TPP_Id = (int)dr["TPP_Id"];
            this.TPP_Name = (string)dr["TPP_Name"];
            this.TPP_Active = (bool)dr["TPP_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.TPP_HUB_Id = (int)dr["TPP_HUB_Id"];
            // The four printer columns are cast to string, which throws on DBNull, so the row must
            // hold a value for each even if it is empty.
            this.TPP_LabelPrinter = (string)dr["TPP_LabelPrinter"];
            this.TPP_FreightBillPrinter = (string)dr["TPP_FreightBillPrinter"];
            this.TPP_SortLabelPrinter = (string)dr["TPP_SortLabelPrinter"];
            this.TPP_AssignmentListPrinter = (string)dr["TPP_AssignmentListPrinter"];
            // The report ids go through Util.CheckForNullInteger instead of a cast, unlike
            // TPP_HUB_Id above it, which must be non-null.
            this.TPP_REP_Id_FreightBill = Util.CheckForNullInteger(dr["TPP_REP_Id_FreightBill"]);
            this.TPP_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["TPP_REP_Id_PackageLabel"]);
            this.TPP_REP_Id_SortLabel = Util.CheckForNullInteger(dr["TPP_REP_Id_SortLabel"]);
        }
    }
}
