/*
 * Holds one resource loan row as change-notifying properties for the cache layer. GetAll and
 * GetSingle fetch a DataSet through the same ICache.GetResourceLoans call and differ only in the
 * id they pass. Load copies one DataRow of that result into the properties. Every setter is
 * private, so Load is the only outside path that changes values. Each setter raises
 * OnPropertyChanged only when the new value differs from the stored one, so reloading an unchanged
 * row raises no notifications.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// In this class are container properties for Resource Loans.
    /// It is extended from the class SelectableItem.
    /// </summary>
    public class ResourceLoan : CacheItems.Implementation.SelectableItem
    {
        /// <summary>
        /// Contains Office Id.
        /// </summary>
        private int _OFF_Id;
        /// <summary>
        /// Office the loan row belongs to, filled by Load from the OFF_Id column; the private
        /// setter keeps callers from changing it directly.
        /// </summary>
        public int OFF_Id
        {
            get { return _OFF_Id; }
            private set
            {
                // Comparing before assigning limits property-change notifications to real changes;
                // every setter in this class repeats this pattern.
                if (_OFF_Id != value)
                {
                    _OFF_Id = value;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_Id.
        /// </summary>
        private int _RLO_Id;
        public int RLO_Id
        {
            get { return _RLO_Id; }
            private set
            {
                if (_RLO_Id != value)
                {
                    _RLO_Id = value;
                    OnPropertyChanged("RLO_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_SCO_Id.
        /// </summary>
        private int? _RLO_SCO_Id;
        /// <summary>
        /// The four nullable ids compare with lifted int? equality, so null to null counts as
        /// unchanged, while null to 5 or 5 to null raises a notification.
        /// </summary>
        public int? RLO_SCO_Id
        {
            get { return _RLO_SCO_Id; }
            private set
            {
                if (_RLO_SCO_Id != value)
                {
                    _RLO_SCO_Id = value;
                    OnPropertyChanged("RLO_SCO_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_SUP_Id.
        /// </summary>
        private int? _RLO_SUP_Id;
        public int? RLO_SUP_Id
        {
            get { return _RLO_SUP_Id; }
            private set
            {
                if (_RLO_SUP_Id != value)
                {
                    _RLO_SUP_Id = value;
                    OnPropertyChanged("RLO_SUP_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_EMP_Id.
        /// </summary>
        private int? _RLO_EMP_Id;
        public int? RLO_EMP_Id
        {
            get { return _RLO_EMP_Id; }
            private set
            {
                if (_RLO_EMP_Id != value)
                {
                    _RLO_EMP_Id = value;
                    OnPropertyChanged("RLO_EMP_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_VHC_Id.
        /// </summary>
        private int? _RLO_VHC_Id;
        public int? RLO_VHC_Id
        {
            get { return _RLO_VHC_Id; }
            private set
            {
                if (_RLO_VHC_Id != value)
                {
                    _RLO_VHC_Id = value;
                    OnPropertyChanged("RLO_VHC_Id");
                }
            }
        }

        /// <summary>
        /// Contains RLO_BAT_Id_DownPayment.
        /// </summary>
        private int _RLO_BAT_Id_DownPayment;
        /// <summary>
        /// Unlike the nullable ids above, the two BAT ids are plain ints and Load casts their
        /// columns directly, so those columns must hold a value.
        /// </summary>
        public int RLO_BAT_Id_DownPayment
        {
            get { return _RLO_BAT_Id_DownPayment; }
            private set
            {
                if (_RLO_BAT_Id_DownPayment != value)
                {
                    _RLO_BAT_Id_DownPayment = value;
                    OnPropertyChanged("RLO_BAT_Id_DownPayment");
                }
            }
        }

        /// <summary>
        /// Contains RLO_BAT_Id_Interest.
        /// </summary>
        private int _RLO_BAT_Id_Interest;
        public int RLO_BAT_Id_Interest
        {
            get { return _RLO_BAT_Id_Interest; }
            private set
            {
                if (_RLO_BAT_Id_Interest != value)
                {
                    _RLO_BAT_Id_Interest = value;
                    OnPropertyChanged("RLO_BAT_Id_Interest");
                }
            }
        }

        /// <summary>
        /// Contains RLO_Descr.
        /// </summary>
        private string _RLO_Descr;
        public string RLO_Descr
        {
            get { return _RLO_Descr; }
            private set
            {
                // String != compares contents, not references, so loading an equal description
                // from a new DataRow does not notify.
                if (_RLO_Descr != value)
                {
                    _RLO_Descr = value;
                    OnPropertyChanged("RLO_Descr");
                }
            }
        }

        /// <summary>
        /// Contains RLO_Value.
        /// </summary>
        private decimal _RLO_Value;
        public decimal RLO_Value
        {
            get { return _RLO_Value; }
            private set
            {
                if (_RLO_Value != value)
                {
                    _RLO_Value = value;
                    OnPropertyChanged("RLO_Value");
                }
            }
        }

        /// <summary>
        /// Contains RLO_InterestRate.
        /// </summary>
        private decimal _RLO_InterestRate;
        public decimal RLO_InterestRate
        {
            get { return _RLO_InterestRate; }
            private set
            {
                if (_RLO_InterestRate != value)
                {
                    _RLO_InterestRate = value;
                    OnPropertyChanged("RLO_InterestRate");
                }
            }
        }

        /// <summary>
        /// Contains RLO_DownPaymentCount.
        /// </summary>
        private int _RLO_DownPaymentCount;
        /// <summary>
        /// Load reads this count with a direct int cast, so its column cannot be null.
        /// </summary>
        public int RLO_DownPaymentCount
        {
            get { return _RLO_DownPaymentCount; }
            private set
            {
                if (_RLO_DownPaymentCount != value)
                {
                    _RLO_DownPaymentCount = value;
                    OnPropertyChanged("RLO_DownPaymentCount");
                }
            }
        }

        /// <summary>
        /// Contains RLO_DownPaymentAmount.
        /// </summary>
        private decimal? _RLO_DownPaymentAmount;
        public decimal? RLO_DownPaymentAmount
        {
            get { return _RLO_DownPaymentAmount; }
            private set
            {
                // Nullable decimal comparison is lifted, as with the ids. 10.00m and 10m count as
                // equal because decimal equality ignores trailing zeros, and null differs from any
                // amount.
                if (_RLO_DownPaymentAmount != value)
                {
                    _RLO_DownPaymentAmount = value;
                    OnPropertyChanged("RLO_DownPaymentAmount");
                }
            }
        }

        /// <summary>
        /// Contains RLO_StartDate.
        /// </summary>
        private LocalDate _RLO_StartDate;
        public LocalDate RLO_StartDate
        {
            get { return _RLO_StartDate; }
            private set
            {
                // LocalDate is a value type with value equality, so the same calendar date from a
                // new row counts as unchanged.
                if (_RLO_StartDate != value)
                {
                    _RLO_StartDate = value;
                    OnPropertyChanged("RLO_StartDate");
                }
            }
        }

        /// <summary>
        /// Gets all data of Resource Loans from the Server. Implemented from CacheCollections.
        /// </summary>
        /// <param name="cacheDataSource">Container of cached data.</param>
        /// <param name="OFF_Id">Contains Office Id</param>
        /// <returns>All data of Resource Loans</returns>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Fetches every loan of the office by passing 0 as the id to the same server call that
            // GetSingle uses with a real id.
            return cacheDataSource.GetResourceLoans(OFF_Id, 0);
        }

        /// <summary>
        /// Gets the data of a certain Resource Loan from the Server. Implemented from CacheCollections
        /// </summary>
        /// <param name="cacheDataSource">Container of cached data.</param>
        /// <param name="OFF_Id">Contains Office Id</param>
        /// <param name="id">Contains Id of the Resource Loan.</param>
        /// <returns></returns>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // This method only returns the DataSet and does not call Load itself.
            return cacheDataSource.GetResourceLoans(OFF_Id, id);
        }

        /// <summary>
        /// Loads Resource Loan Data
        /// </summary>
        /// <param name="dr"></param>
        public override void Load(DataRow dr)
        {
            // A column read with a direct cast must hold a non-null value of exactly that type,
            // because unboxing DBNull or a different numeric type throws InvalidCastException.
            // Nullable columns go through the Util helpers instead.
            OFF_Id = (int)dr["OFF_Id"];
            RLO_Id = (int)dr["RLO_Id"];
            RLO_SCO_Id = Util.CheckForNullableInteger(dr["RLO_SCO_Id"]);
            RLO_SUP_Id = Util.CheckForNullableInteger(dr["RLO_SUP_Id"]);
            RLO_EMP_Id = Util.CheckForNullableInteger(dr["RLO_EMP_Id"]);
            RLO_VHC_Id = Util.CheckForNullableInteger(dr["RLO_VHC_Id"]);
            RLO_BAT_Id_DownPayment = (int)dr["RLO_BAT_Id_DownPayment"];
            RLO_BAT_Id_Interest = (int)dr["RLO_BAT_Id_Interest"];
            RLO_Descr = Util.CheckForNullableString(dr["RLO_Descr"]);
            // RLO_Value and RLO_InterestRate require decimal columns; an int or double column
            // fails the unboxing cast even when the number would fit.
            RLO_Value = (decimal)dr["RLO_Value"];
            RLO_InterestRate = (decimal)dr["RLO_InterestRate"];
            RLO_DownPaymentCount = (int)dr["RLO_DownPaymentCount"];
            // Together with the four nullable ids above, this is the only numeric column read
            // through a nullable helper.
            RLO_DownPaymentAmount = Util.CheckForNullableDecimal(dr["RLO_DownPaymentAmount"]);
            // The start date is read through a Util helper but stored in a non-nullable LocalDate
            // property.
            RLO_StartDate = Util.CheckForNullLocalDate(dr["RLO_StartDate"]);
        }
    }
}
