/*
 * Holds an employee record with identity, address, pay, routing and scan settings plus child
 * lists, and fills it from a DataRow. The constructor sets defaults: empty strings, the active and
 * driver flags on, both time factors at 1.0m, the employed date from Time.Today, and empty lists.
 * LoadAsSearchResult reads the few columns a list needs, and Load calls it first and then reads
 * the rest, so a row given to Load must carry every column of both. Most ids and optional values
 * go through Util.CheckForNull… helpers, while the other columns are cast directly and throw
 * InvalidCastException on DBNull.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class Employee : ModelBase
    {
        public int EMP_Id { get; set; }
        /// <summary>
        /// These four status ids pair with the four EMP_Never… flags below; Load reads the ids
        /// through CheckForNullInteger but the flags by direct cast, so only the flag columns must
        /// be non-null.
        /// </summary>
        public int EMP_STS_Id_WarnIfOtherResourceOnOutScan { get; set; }
        public int EMP_STS_Id_WarnIfOtherResourceOnPickupScan { get; set; }
        public int EMP_STS_Id_BlockIfOtherResourceOnOutScan { get; set; }
        public int EMP_STS_Id_BlockIfOtherResourceOnPickupScan { get; set; }
        /// <summary>
        /// The constructor sets most of these ids to 0 explicitly, and Load reads each one except
        /// EMP_COU_Id through CheckForNullInteger; EMP_POL_Id and EMP_GZO_Id are read by neither
        /// load method.
        /// </summary>
        public int EMP_BAN_Id { get; set; }
        public int EMP_SAA_Id { get; set; }
        public int EMP_SUP_Id { get; set; }
        public int EMP_COU_Id { get; set; }
        public int EMP_HUB_Id { get; set; }
        public int EMP_CCP_Id { get; set; }
        public int EMP_RPA_Id { get; set; }
        public int EMP_RPS_Id { get; set; }
        public int EMP_SII_Id { get; set; }
        public int EMP_REG_Id { get; set; }
        public int EMP_FEG_Id { get; set; }
        public int EMP_CEG_Id { get; set; }
        public int EMP_POL_Id { get; set; }
        public int EMP_GZO_Id { get; set; }
        public int EMP_IOS_Id { get; set; }
        /// <summary>
        /// With JsonIgnoreCondition.Never, System.Text.Json writes this property even when the
        /// serializer is set to skip default values, so a false driver flag still appears in the
        /// JSON.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool EMP_Driver { get; set; }
        /// <summary>
        /// Nullable, unlike the other flags, and read through CheckForNullableBool rather than a
        /// direct cast.
        /// </summary>
        public bool? EMP_NoFuelExtra { get; set; }
        public bool? EMP_NoCurrencyExtra { get; set; }
        public bool EMP_AllowToRecalculateETAAutomatically { get; set; }
        public bool EMP_AllowToRecalculateRouteAutomatically { get; set; }
        public bool EMP_NeverWarnIfOtherResourceOnOutScan { get; set; }
        public bool EMP_NeverWarnIfOtherResourceOnPickupScan { get; set; }
        public bool EMP_NeverBlockIfOtherResourceOnOutScan { get; set; }
        public bool EMP_NeverBlockIfOtherResourceOnPickupScan { get; set; }
        /// <summary>
        /// Neither load method sets these three, so after Load they keep their current values,
        /// which are null on a fresh instance.
        /// </summary>
        public DateTime? EMP_ZoneEntryTime { get; set; }
        public DateTime? EMP_EmptyTime { get; set; }
        public int? EMP_QueuePosition { get; set; }
        public string EMP_EmpNo { get; set; }
        public string EMP_FirstName { get; set; }
        public string EMP_LastName { get; set; }
        public string EMP_PersonalNo { get; set; }
        public string EMP_AddrLine1 { get; set; }
        public string EMP_AddrLine2 { get; set; }
        public string EMP_AddrLine3 { get; set; }
        public string EMP_Company { get; set; }
        public string EMP_Street { get; set; }
        public string EMP_StreetNo { get; set; }
        public string EMP_CallNo { get; set; }
        public string EMP_ZipCode { get; set; }
        public string EMP_City { get; set; }
        public string EMP_State { get; set; }
        public string EMP_Phone1 { get; set; }
        public string EMP_Phone2 { get; set; }
        public string EMP_PhoneMobile { get; set; }
        public string EMP_EmailAddress { get; set; }
        public string EMP_BankAccountNo { get; set; }
        /// <summary>
        /// NodaTime dates with no time of day; the constructor fills the employed date from
        /// Time.Today, while the resign date starts null.
        /// </summary>
        public LocalDate? EMP_EmployedDate { get; set; }
        public LocalDate? EMP_ResignDate { get; set; }
        /// <summary>
        /// The pay decimals are cast directly in Load, so their columns must be non-null.
        /// </summary>
        public decimal EMP_Salary { get; set; }
        public decimal EMP_BonusCompensation { get; set; }
        public decimal EMP_WeeklyHours { get; set; }
        public decimal EMP_TaxAdjustment { get; set; }
        public string EMP_Text { get; set; }
        public string EMP_SMSPhoneNumber { get; set; }
        public int EMP_StayTime { get; set; }
        public string EMP_Username { get; set; }
        /// <summary>
        /// Both factors start at 1.0m and, like EMP_Driver, are always serialized by
        /// System.Text.Json.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal EMP_ServiceTimeFactor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal EMP_DrivingTimeFactor { get; set; }
        /// <summary>
        /// Optional coordinates kept as nullable decimals and read through CheckForNullableDecimal
        /// in Load.
        /// </summary>
        public decimal? EMP_RoutingFallbackLocationLongitude { get; set; }
        public decimal? EMP_RoutingFallbackLocationLatitude { get; set; }
        public decimal? EMP_RoutingHomeLocationLongitude { get; set; }
        public decimal? EMP_RoutingHomeLocationLatitude { get; set; }
        public bool EMP_SkipApproval { get; set; }
        /// <summary>
        /// Stores into the inherited IsActive, so setting either name changes both.
        /// </summary>
        public bool EMP_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// The lists are created empty by the constructor and filled by neither load method;
        /// AccountingRules is not set in the constructor, so it is null until assigned.
        /// </summary>
        public List<WorkingSession> WorkingSessions { get; set; }
        public List<ActiveDevice> ActiveDevices { get; set; }
        public List<RoutingAttribute> RoutingAttributes { get; set; }
        public List<RegisterAttachment> RegisterAttachments { get; set; }
        public AccountingRuleGroup AccountingRules { get; set; }

        public Employee()
        {
            EMP_EmpNo = string.Empty;
            EMP_FirstName = string.Empty;
            EMP_LastName = string.Empty;
            EMP_PersonalNo = string.Empty;
            EMP_AddrLine1 = string.Empty;
            EMP_AddrLine2 = string.Empty;
            EMP_AddrLine3 = string.Empty;
            EMP_Company = string.Empty;
            EMP_Street = string.Empty;
            EMP_StreetNo = string.Empty;
            EMP_CallNo = string.Empty;
            EMP_ZipCode = string.Empty;
            EMP_City = string.Empty;
            EMP_State = string.Empty;
            EMP_Phone1 = string.Empty;
            EMP_Phone2 = string.Empty;
            EMP_PhoneMobile = string.Empty;
            EMP_EmailAddress = string.Empty;
            EMP_BankAccountNo = string.Empty;
            EMP_Text = string.Empty;
            EMP_SMSPhoneNumber = string.Empty;
            EMP_Username = string.Empty;
            // New employees start active and as drivers; Load overwrites both from the row.
            EMP_Active = true;
            EMP_Driver = true;
            // Takes the date at construction time, so instances built on different days get
            // different employed dates; Load replaces it with the value read from the row.
            EMP_EmployedDate = Time.Today.ToNodaLocalDate();
            EMP_StayTime = 0;
            EMP_BAN_Id = 0;
            EMP_SAA_Id = 0;
            EMP_SUP_Id = 0;
            EMP_HUB_Id = 0;
            EMP_CCP_Id = 0;
            EMP_RPA_Id = 0;
            EMP_RPS_Id = 0;
            EMP_SII_Id = 0;
            EMP_REG_Id = 0;
            EMP_FEG_Id = 0;
            EMP_CEG_Id = 0;
            EMP_POL_Id = 0;
            EMP_GZO_Id = 0;
            EMP_IOS_Id = 0;
            EMP_ServiceTimeFactor = 1.0m;
            EMP_DrivingTimeFactor = 1.0m;
            EMP_SkipApproval = false;
            // The lists start empty rather than null, so callers can add to them straight away.
            WorkingSessions = new List<WorkingSession>();
            ActiveDevices = new List<ActiveDevice>();
            RoutingAttributes = new List<RoutingAttribute>();
            RegisterAttachments = new List<RegisterAttachment>();
        }

        /// <summary>
        /// Reads only the columns a search result needs; the text columns use ToString, which
        /// yields an empty string for DBNull, while EMP_Id and EMP_Active are cast and EMP_REG_Id
        /// goes through CheckForNullInteger.
        /// </summary>
        public void LoadAsSearchResult(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EMP_Id = (int)dr["EMP_Id"];
            EMP_REG_Id = Util.CheckForNullInteger(dr["EMP_REG_Id"]);
            EMP_FirstName = dr["EMP_FirstName"].ToString();
            EMP_LastName = dr["EMP_LastName"].ToString();
            EMP_EmpNo = dr["EMP_EmpNo"].ToString();
            EMP_PersonalNo = dr["EMP_PersonalNo"].ToString();
            EMP_CallNo = dr["EMP_CallNo"].ToString();
            EMP_Active = (bool)dr["EMP_Active"];
        }

        /// <summary>
        /// Runs the search load first, then reads the remaining columns; EMP_REG_Id and EMP_Active
        /// are read again here from the same row, so both end with the same values either way.
        /// </summary>
        public void Load(System.Data.DataRow dr)
        {
            LoadAsSearchResult(dr);

            EMP_BAN_Id = Util.CheckForNullInteger(dr["EMP_BAN_Id"]);
            EMP_SAA_Id = Util.CheckForNullInteger(dr["EMP_SAA_Id"]);
            EMP_SUP_Id = Util.CheckForNullInteger(dr["EMP_SUP_Id"]);
            EMP_HUB_Id = Util.CheckForNullInteger(dr["EMP_HUB_Id"]);
            // Unlike the other ids, this one is cast directly, so a null EMP_COU_Id makes Load
            // throw InvalidCastException.
            EMP_COU_Id = (int)dr["EMP_COU_Id"];
            EMP_CCP_Id = Util.CheckForNullInteger(dr["EMP_CCP_Id"]);
            EMP_RPA_Id = Util.CheckForNullInteger(dr["EMP_RPA_Id"]);
            EMP_RPS_Id = Util.CheckForNullInteger(dr["EMP_RPS_Id"]);
            EMP_SII_Id = Util.CheckForNullInteger(dr["EMP_SII_Id"]);
            EMP_REG_Id = Util.CheckForNullInteger(dr["EMP_REG_Id"]);
            EMP_FEG_Id = Util.CheckForNullInteger(dr["EMP_FEG_Id"]);
            EMP_CEG_Id = Util.CheckForNullInteger(dr["EMP_CEG_Id"]);
            EMP_IOS_Id = Util.CheckForNullInteger(dr["EMP_IOS_Id"]);
            EMP_Driver = (bool)dr["EMP_Driver"];
            EMP_NoFuelExtra = Util.CheckForNullableBool(dr["EMP_NoFuelExtra"]);
            EMP_NoCurrencyExtra = Util.CheckForNullableBool(dr["EMP_NoCurrencyExtra"]);
            EMP_AllowToRecalculateETAAutomatically = (bool)dr["EMP_AllowToRecalculateETAAutomatically"];
            EMP_AllowToRecalculateRouteAutomatically = (bool)dr["EMP_AllowToRecalculateRouteAutomatically"];
            // The address and contact strings are cast with (string), so, unlike the ToString
            // reads in LoadAsSearchResult, they throw on DBNull instead of becoming empty.
            EMP_AddrLine1 = (string)dr["EMP_AddrLine1"];
            EMP_AddrLine2 = (string)dr["EMP_AddrLine2"];
            EMP_AddrLine3 = (string)dr["EMP_AddrLine3"];
            EMP_Company = (string)dr["EMP_Company"];
            EMP_Street = (string)dr["EMP_Street"];
            EMP_StreetNo = (string)dr["EMP_StreetNo"];
            EMP_ZipCode = (string)dr["EMP_ZipCode"];
            EMP_City = (string)dr["EMP_City"];
            EMP_State = (string)dr["EMP_State"];
            EMP_Phone1 = (string)dr["EMP_Phone1"];
            EMP_Phone2 = (string)dr["EMP_Phone2"];
            EMP_PhoneMobile = (string)dr["EMP_PhoneMobile"];
            EMP_EmailAddress = (string)dr["EMP_EmailAddress"];
            EMP_BankAccountNo = (string)dr["EMP_BankAccountNo"];
            EMP_EmployedDate = Util.CheckForNullableLocalDate(dr["EMP_EmployedDate"]);
            EMP_ResignDate = Util.CheckForNullableLocalDate(dr["EMP_ResignDate"]);
            EMP_Salary = (decimal)dr["EMP_Salary"];
            EMP_BonusCompensation = (decimal)dr["EMP_BonusCompensation"];
            EMP_WeeklyHours = (decimal)dr["EMP_WeeklyHours"];
            EMP_TaxAdjustment = (decimal)dr["EMP_TaxAdjustment"];
            EMP_Text = (string)dr["EMP_Text"];
            EMP_SMSPhoneNumber = (string)dr["EMP_SMSPhoneNumber"];
            EMP_StayTime = (int)dr["EMP_StayTime"];
            EMP_Username = (string)dr["EMP_Username"];
            // The time factors are cast as decimal and must be non-null; a loaded row replaces the
            // 1.0m defaults.
            EMP_ServiceTimeFactor = (decimal)dr["EMP_ServiceTimeFactor"];
            EMP_DrivingTimeFactor = (decimal)dr["EMP_DrivingTimeFactor"];
            // Each coordinate is read on its own, so this code accepts a row that has a longitude
            // without a latitude.
            EMP_RoutingFallbackLocationLongitude = Util.CheckForNullableDecimal(dr["EMP_RoutingFallbackLocationLongitude"]);
            EMP_RoutingFallbackLocationLatitude = Util.CheckForNullableDecimal(dr["EMP_RoutingFallbackLocationLatitude"]);
            EMP_RoutingHomeLocationLongitude = Util.CheckForNullableDecimal(dr["EMP_RoutingHomeLocationLongitude"]);
            EMP_RoutingHomeLocationLatitude = Util.CheckForNullableDecimal(dr["EMP_RoutingHomeLocationLatitude"]);
            EMP_SkipApproval = (bool)dr["EMP_SkipApproval"];
            EMP_Active = (bool)dr["EMP_Active"];
            EMP_STS_Id_WarnIfOtherResourceOnOutScan = Util.CheckForNullInteger(dr["EMP_STS_Id_WarnIfOtherResourceOnOutScan"]);
            EMP_STS_Id_WarnIfOtherResourceOnPickupScan = Util.CheckForNullInteger(dr["EMP_STS_Id_WarnIfOtherResourceOnPickupScan"]);
            EMP_STS_Id_BlockIfOtherResourceOnOutScan = Util.CheckForNullInteger(dr["EMP_STS_Id_BlockIfOtherResourceOnOutScan"]);
            EMP_STS_Id_BlockIfOtherResourceOnPickupScan = Util.CheckForNullInteger(dr["EMP_STS_Id_BlockIfOtherResourceOnPickupScan"]);
            EMP_NeverWarnIfOtherResourceOnOutScan = (bool)dr["EMP_NeverWarnIfOtherResourceOnOutScan"];
            EMP_NeverWarnIfOtherResourceOnPickupScan = (bool)dr["EMP_NeverWarnIfOtherResourceOnPickupScan"];
            EMP_NeverBlockIfOtherResourceOnOutScan = (bool)dr["EMP_NeverBlockIfOtherResourceOnOutScan"];
            EMP_NeverBlockIfOtherResourceOnPickupScan = (bool)dr["EMP_NeverBlockIfOtherResourceOnPickupScan"];
        }
    }
}
