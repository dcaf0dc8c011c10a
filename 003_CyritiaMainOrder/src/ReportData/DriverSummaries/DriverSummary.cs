/*
 * Holds one driver's summary for a report: the office, the resource type, an employee or vehicle
 * id, a whole-day date range, and a ShipmentList owned by this instance. Employee, vehicle, office
 * and current-user data are not stored. Each read of those properties fetches the item from the
 * cache, so every OFF_ property does its own office lookup. Cost and ResourceValue add up the
 * shipments each time they are read. Name, Number and NameAndNumber pick employee or vehicle text
 * based on MRT_Id.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
    public class DriverSummary
    {
        #region Private Members

        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;
        
        #endregion //Private Members
        
        public int OFF_Id;
        public MRT_MasterResourceType MRT_Id;
        public int EMP_Id;
        public int VHC_Id;
        public DateTime StartDate;
        public DateTime EndDate;
        public DateTime PrintedDate;
        
        /// <summary>
        /// Created in the constructor with this summary as its owner. Quantity is its item count.
        /// </summary>
        public Lists.ShipmentList Shipments;
        
        /// <summary>
        /// If the employee is missing, the null-conditional and the "" fallback give empty text
        /// instead of null. The same holds for the vehicle fields below.
        /// </summary>
        public string EMP_CallNo => Employee?.EMP_CallNo ?? "";
        public string EMP_FirstName => Employee?.EMP_FirstName ?? "";
        public string EMP_LastName => Employee?.EMP_LastName ?? "";
        
        public string VHC_Number => Vehicle?.VHC_Number ?? "";
        public string VHC_Name => Vehicle?.VHC_Name ?? "";

        /// <summary>
        /// Each of these reads Office again, which is a new cache lookup. Only the country name
        /// below falls back to an empty string.
        /// </summary>
        public string OFF_OrgNo => Office.OFF_OrgNo;
        public string OFF_BoardLocation => Office.OFF_BoardLocation;
        public string OFF_AccountNoBG => Office.OFF_AccountNoBG;
        public string OFF_AccountNoPG => Office.OFF_AccountNoPG;
        public string OFF_AddrLine1Inv => Office.OFF_AddrLine1Inv;
        public string OFF_AddrLine2Inv => Office.OFF_AddrLine2Inv;
        public string OFF_AddrLine3Inv => Office.OFF_AddrLine3Inv;
        public string OFF_StreetInv => Office.OFF_StreetInv;
        public string OFF_StreetNoInv => Office.OFF_StreetNoInv;
        public string OFF_ZipCodeInv => Office.OFF_ZipCodeInv;
        public string OFF_CityInv => Office.OFF_CityInv;
        public string OFF_CountryInv => Office.Country?.COU_Name ?? "";
        public string OFF_NameInv => Office.OFF_NameInv;
        public string OFF_RemarkTimeInv => Office.OFF_RemarkTimeInv;
        public string OFF_ContactPhoneInv => Office.OFF_ContactPhoneInv;
        public string OFF_ContactFaxInv => Office.OFF_ContactFaxInv;
        public string OFF_ContactEmailInv => Office.OFF_ContactEmailInv;
        public string OFF_ContactUrlInv => Office.OFF_ContactUrlInv;
        public string OFF_BankDetailsInv => Office.OFF_BankDetailsInv;
        public string OFF_OfficeDetailsInv => Office.OFF_OfficeDetailsInv;
        
        public int Quantity => Shipments.Count;
        public decimal Cost
        {
            get
            {
                // new decimal() is zero, so an empty shipment list gives 0. For example, shipments
                // costing 10.50 and 4.25 give 14.75.
                decimal value = new decimal();
                foreach (var shipment in Shipments)
                {
                    value += shipment.Cost;
                }
                return value;
            }
        }

        public decimal ResourceValue
        {
            get
            {
                decimal value = new decimal();
                foreach (var shipment in Shipments)
                {
                    value += shipment.ResourceValue;
                }
                return value;
            }
        }
        public decimal EarnedPrice => Cost;
        public decimal GeneratedPrice => ResourceValue;

        /// <summary>
        /// Every MRT_Id other than Employee takes the vehicle branch. For example, an employee with
        /// call number 12, first name X and last name Y gives NameAndNumber "12 X Y". If the
        /// employee is missing, Name is a single space.
        /// </summary>
        public string Name => MRT_Id == MRT_MasterResourceType.Employee ? $"{EMP_FirstName} {EMP_LastName}" : VHC_Name;
        public string Number => MRT_Id == MRT_MasterResourceType.Employee ? EMP_CallNo : VHC_Number;
        public string NameAndNumber => MRT_Id == MRT_MasterResourceType.Employee ? $"{EMP_CallNo} {EMP_FirstName} {EMP_LastName}" : $"{VHC_Number} {VHC_Name}";

        public Vehicle Vehicle => _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
        public Employee Employee => _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);

        public Office Office => _cache.Offices.GetSingle(OFF_Id);
        public ApplicationUser? CurrentUser => _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id, true);

        /// <summary>
        /// These are field initializers, so Today and Now are captured once when the object is
        /// built and do not change during its life.
        /// </summary>
        public DateTime Today = Time.Today;
        public DateTime Now = Time.Now;
        
        public DriverSummary(ICache cache,
                             IGlobalData globalData,
                             int OFF_Id,
                             int VHC_Id,
                             int EMP_Id,
                             MRT_MasterResourceType MRT_Id,
                             DateTime dateFrom,
                             DateTime dateTo)
        {
            _cache = cache;
            _globalData = globalData;
            // The list is given this summary before the ids below are assigned; it holds only the
            // reference.
            Shipments = new Lists.ShipmentList(this);
            this.OFF_Id = OFF_Id;
            this.VHC_Id = VHC_Id;
            this.EMP_Id = EMP_Id;
            this.MRT_Id = MRT_Id;
            // .Date drops the time of day, so both ends fall on midnight. A dateTo of 23:59
            // becomes 00:00 of the same day.
            this.StartDate = dateFrom.Date;
            this.EndDate = dateTo.Date;
        }
    }
}
