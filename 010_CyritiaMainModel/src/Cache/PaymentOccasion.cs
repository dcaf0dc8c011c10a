/*
 * Loads a cached payment occasion from a DataRow and derives a display Name from the row's date,
 * its BAA_Name column and, when a PAI link is present, its PAI_Name column; the DataRow
 * constructor and Load both reach LoadAsSearchResult.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PaymentOccasion : CacheItemModelBase
    {
        public int POC_BAA_Id { get; set; }

        public int POC_REG_Id { get; set; }

        public int POC_PAI_Id { get; set; }

        public LocalDate POC_Date { get; set; }

        public string POC_Number { get; set; }

        public decimal POC_Total { get; set; }

        public PaymentOccasion()
        {
        }

        public PaymentOccasion(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["POC_Id"];
            POC_BAA_Id = (int)dr["POC_BAA_Id"];
            POC_REG_Id = Util.CheckForNullInteger(dr["POC_REG_Id"]);
            POC_PAI_Id = Util.CheckForNullInteger(dr["POC_PAI_Id"]);
            POC_Date = Util.CheckForNullLocalDate(dr["POC_Date"]);
            POC_Number = (string)dr["POC_Number"];
            POC_Total = (decimal)dr["POC_Total"];
            // POC_Date is read a second time by a direct DateTime cast, so the row needs a
            // non-null date here; the date text follows the current culture.
            Name = ((DateTime)dr["POC_Date"]).ToShortDateString() + " - " + dr["BAA_Name"].ToString();
            // PAI_Name is appended only for a positive POC_PAI_Id: with id 0 Name stays "<short
            // date> - Main account", with id 5 it becomes "<short date> - Main account - Import
            // A".
            if (POC_PAI_Id != 0 && POC_PAI_Id > 0)
            {
                Name = Name + " - " + dr["PAI_Name"].ToString();
            }
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
