/*
 * Holds one summarized accounting line for a supplier bill: account, date, region, five economic
 * units, tax and amounts. It turns its IDs into display names by looking them up in the shared
 * cache on every read. The summarizing helper fills rows in through the setters. CompareTo orders
 * them by date, SLI_SIT_Id, the looked-up names and account code, then SBA and tax IDs. No lookup
 * result is stored, so repeated reads and sorting call the cache again.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using NodaTime;
using System;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class AccountingRow : IComparable<AccountingRow>
    {
        /// <summary>
        /// Cache used by every lookup property; it is set at construction and never replaced.
        /// </summary>
        protected readonly ICache _cache;

        public int OFF_Id { get; set; }
        public int SLI_ACC_Id { get; set; }
        public LocalDate SLT_Date { get; set; }
        public int? SLI_REG_Id { get; set; }
        public int? SLI_EU1_Id { get; set; }
        public int? SLI_EU2_Id { get; set; }
        public int? SLI_EU3_Id { get; set; }
        public int? SLI_EU4_Id { get; set; }
        public int? SLI_EU5_Id { get; set; }
        public decimal SLI_Debet { get; set; }
        public decimal SLI_Credit { get; set; }
        public decimal? SLI_Debet_Customer { get; set; }
        public decimal? SLI_Credit_Customer { get; set; }
        public int? SLI_TAX_Id { get; set; }
        public int? SLI_POC_Id { get; set; }
        public int SLI_SIT_Id { get; set; }
        public int? SLI_SBA_Id { get; set; }

        /// <summary>
        /// Null when SLI_EU1_Id is null or 0, so both mean no unit; otherwise the unit is read from
        /// the cache by OFF_Id and the ID. EconomicUnit2 to 5 and Region follow the same rule.
        /// </summary>
        public Common.CacheItems.SelectableItems.EconomicUnit1? EconomicUnit1
        {
            get
            {
                if ((SLI_EU1_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.EconomicUnit1s.GetSingle(OFF_Id, SLI_EU1_Id!.Value, true);
            }
        }

        /// <summary>
        /// Empty string when there is no unit, so sorting and templates never see null here; the
        /// other unit names and REG_Name follow the same pattern.
        /// </summary>
        public string EU1_Name => EconomicUnit1?.Name ?? "";

        public Common.CacheItems.SelectableItems.EconomicUnit2? EconomicUnit2
        {
            get
            {
                if ((SLI_EU2_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.EconomicUnit2s.GetSingle(OFF_Id, SLI_EU2_Id!.Value, true);
            }
        }

        public string EU2_Name => EconomicUnit2?.Name ?? "";

        public Common.CacheItems.SelectableItems.EconomicUnit3? EconomicUnit3
        {
            get
            {
                if ((SLI_EU3_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.EconomicUnit3s.GetSingle(OFF_Id, SLI_EU3_Id!.Value, true);
            }
        }

        public string EU3_Name => EconomicUnit3?.Name ?? "";

        public Common.CacheItems.SelectableItems.EconomicUnit4? EconomicUnit4
        {
            get
            {
                if ((SLI_EU4_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.EconomicUnit4s.GetSingle(OFF_Id, SLI_EU4_Id!.Value, true);
            }
        }

        public string EU4_Name => EconomicUnit4?.Name ?? "";

        public Common.CacheItems.SelectableItems.EconomicUnit5? EconomicUnit5
        {
            get
            {
                if ((SLI_EU5_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.EconomicUnit5s.GetSingle(OFF_Id, SLI_EU5_Id!.Value, true);
            }
        }

        public string EU5_Name => EconomicUnit5?.Name ?? "";

        /// <summary>
        /// Unlike the optional lookups, the account is fetched with no zero check, and SLI_ACC_Id
        /// is not nullable.
        /// </summary>
        public Common.CacheItems.SelectableItems.Account Account
        {
            get
            {
                return _cache.Accounts.GetSingle(OFF_Id, SLI_ACC_Id, true);
            }
        }

        /// <summary>
        /// Each of these reads Account again, so every name or code read is its own cache lookup.
        /// </summary>
        public string ACC_Name => Account!.Name;

        public string ACC_Code => Account!.Code;

        public Common.CacheItems.SelectableItems.Region? Region
        {
            get
            {
                if ((SLI_REG_Id ?? 0) == 0)
                {
                    return null;
                }

                return _cache.Regions.GetSingle(OFF_Id, SLI_REG_Id!.Value, true);
            }
        }

        public string REG_Name => Region?.Name ?? "";

        public AccountingRow(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// Compares date first, then SLI_SIT_Id, region name, the five unit names, account code,
        /// SBA ID and tax ID, and stops at the first difference. For example, two rows with the
        /// same date and SIT but regions named Aa and Bb are ordered by region and never reach the
        /// account code.
        /// </summary>
        public int CompareTo(AccountingRow? other)
        {
            int result;
            // A null other throws here, because it is dereferenced with the null-forgiving
            // operator.
            result = SLT_Date.CompareTo(other!.SLT_Date);
            if (result != 0)
            {
                return result;
            }
            result = SLI_SIT_Id.CompareTo(other.SLI_SIT_Id);
            if (result != 0)
            {
                return result;
            }
            // Names use string.CompareTo, which compares by the current culture, so the order can
            // differ between cultures.
            result = REG_Name.CompareTo(other.REG_Name);
            if (result != 0)
            {
                return result;
            }
            result = EU1_Name.CompareTo(other.EU1_Name);
            if (result != 0)
            {
                return result;
            }
            result = EU2_Name.CompareTo(other.EU2_Name);
            if (result != 0)
            {
                return result;
            }
            result = EU3_Name.CompareTo(other.EU3_Name);
            if (result != 0)
            {
                return result;
            }
            result = EU4_Name.CompareTo(other.EU4_Name);
            if (result != 0)
            {
                return result;
            }
            result = EU5_Name.CompareTo(other.EU5_Name);
            if (result != 0)
            {
                return result;
            }
            result = ACC_Code.CompareTo(other.ACC_Code);
            if (result != 0)
            {
                return result;
            }
            // A null ID counts as 0 here, so null and 0 sort as equal.
            result = (SLI_SBA_Id ?? 0).CompareTo(other.SLI_SBA_Id ?? 0);
            if (result != 0)
            {
                return result;
            }
            result = (SLI_TAX_Id ?? 0).CompareTo(other.SLI_TAX_Id ?? 0);
            if (result != 0)
            {
                return result;
            }

            // Rows equal on all these keys compare as 0 even if OFF_Id, amounts or other IDs
            // differ.
            return 0;
        }
    }
}
