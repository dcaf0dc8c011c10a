/*
 * Fills an employee cache item from one data row with EMP_ columns plus OFF_Id. The row
 * constructor calls Load, which only forwards to LoadAsSearchResult, so both load paths set the
 * same properties. Most foreign-key ids, two optional flags and the four routing coordinates go
 * through Util helpers. Names, contact texts, time values and the other flags are cast directly
 * and throw InvalidCastException when their column is DBNull.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache {
    public class Employee : CacheItemModelBase {
        /// <summary>
        /// EMP_SUP_Id, EMP_RPS_Id, EMP_REG_Id, EMP_FEG_Id and EMP_CEG_Id are plain ints filled
        /// through Util.CheckForNullInteger. A null column must therefore still produce an int, and
        /// readers can't tell it apart from whatever int that helper returns for it.
        /// </summary>
        public int EMP_SUP_Id {
            get;
            set;
        }

        /// <summary>
        /// Unlike the sibling ids, EMP_COU_Id is cast directly, so a null in this column stops the
        /// whole load.
        /// </summary>
        public int EMP_COU_Id {
            get;
            set;
        }

        public int EMP_RPS_Id {
            get;
            set;
        }

        public int EMP_REG_Id {
            get;
            set;
        }

        public int EMP_FEG_Id {
            get;
            set;
        }

        public int EMP_CEG_Id {
            get;
            set;
        }

        public bool EMP_Driver {
            get;
            set;
        }

        /// <summary>
        /// Declared bool? so that it can carry no value, unlike EMP_Driver and the other plain bool
        /// flags.
        /// </summary>
        public bool? EMP_NoFuelExtra {
            get;
            set;
        }

        public bool? EMP_NoCurrencyExtra {
            get;
            set;
        }

        public bool EMP_AllowToRecalculateETAAutomatically {
            get;
            set;
        }

        public bool EMP_AllowToRecalculateRouteAutomatically {
            get;
            set;
        }

        public string EMP_FirstName {
            get;
            set;
        }

        public string EMP_LastName {
            get;
            set;
        }

        public string EMP_Phone1 {
            get;
            set;
        }

        public string EMP_Phone2 {
            get;
            set;
        }

        public string EMP_PhoneMobile {
            get;
            set;
        }

        public string EMP_EmailAddress {
            get;
            set;
        }

        public string EMP_SMSPhoneNumber {
            get;
            set;
        }

        /// <summary>
        /// EMP_StayTime and the two factors below are read by direct unboxing. A factor column must
        /// hold a boxed decimal: unboxing a double or an int to decimal throws even when the number
        /// would fit.
        /// </summary>
        public int EMP_StayTime {
            get;
            set;
        }

        public decimal EMP_ServiceTimeFactor {
            get;
            set;
        }

        public decimal EMP_DrivingTimeFactor {
            get;
            set;
        }

        /// <summary>
        /// The fallback and home longitude/latitude pairs are nullable and read from separate
        /// columns, so one half of a pair can hold a value while the other has none.
        /// </summary>
        public decimal? EMP_RoutingFallbackLocationLongitude {
            get;
            set;
        }

        public decimal? EMP_RoutingFallbackLocationLatitude {
            get;
            set;
        }

        public decimal? EMP_RoutingHomeLocationLongitude {
            get;
            set;
        }

        public decimal? EMP_RoutingHomeLocationLatitude {
            get;
            set;
        }

        public bool EMP_SkipApproval {
            get;
            set;
        }
        public DateTime EMP_Changed {
            get;
            set;
        }
        public Employee() { }

        public Employee(DataRow dr) {
            Load(dr);
        }

        /// <summary>
        /// Assignments run top to bottom and stop at the first failing cast or unknown column. The
        /// properties assigned before that point stay set on this instance.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["EMP_Id"];
            EMP_SUP_Id = Util.CheckForNullInteger(dr["EMP_SUP_Id"]);
            EMP_COU_Id = (int)dr["EMP_COU_Id"];
            EMP_RPS_Id = Util.CheckForNullInteger(dr["EMP_RPS_Id"]);
            EMP_REG_Id = Util.CheckForNullInteger(dr["EMP_REG_Id"]);
            EMP_FEG_Id = Util.CheckForNullInteger(dr["EMP_FEG_Id"]);
            EMP_CEG_Id = Util.CheckForNullInteger(dr["EMP_CEG_Id"]);
            EMP_Driver = (bool)dr["EMP_Driver"];
            EMP_NoFuelExtra = Util.CheckForNullableBool(dr["EMP_NoFuelExtra"]);
            EMP_NoCurrencyExtra = Util.CheckForNullableBool(dr["EMP_NoCurrencyExtra"]);
            EMP_AllowToRecalculateETAAutomatically = (bool)dr["EMP_AllowToRecalculateETAAutomatically"];
            EMP_AllowToRecalculateRouteAutomatically = (bool)dr["EMP_AllowToRecalculateRouteAutomatically"];
            EMP_FirstName = (string)dr["EMP_FirstName"];
            EMP_LastName = (string)dr["EMP_LastName"];
            // The inherited Code holds EMP_CallNo. Name and IsDefault are never assigned in this
            // load.
            Code = (string)dr["EMP_CallNo"];
            EMP_Phone1 = (string)dr["EMP_Phone1"];
            EMP_Phone2 = (string)dr["EMP_Phone2"];
            EMP_PhoneMobile = (string)dr["EMP_PhoneMobile"];
            EMP_EmailAddress = (string)dr["EMP_EmailAddress"];
            EMP_SMSPhoneNumber = (string)dr["EMP_SMSPhoneNumber"];
            EMP_StayTime = (int)dr["EMP_StayTime"];
            EMP_ServiceTimeFactor = (decimal)dr["EMP_ServiceTimeFactor"];
            EMP_DrivingTimeFactor = (decimal)dr["EMP_DrivingTimeFactor"];
            EMP_RoutingFallbackLocationLongitude = Util.CheckForNullableDecimal(dr["EMP_RoutingFallbackLocationLongitude"]);
            EMP_RoutingFallbackLocationLatitude = Util.CheckForNullableDecimal(dr["EMP_RoutingFallbackLocationLatitude"]);
            EMP_RoutingHomeLocationLongitude = Util.CheckForNullableDecimal(dr["EMP_RoutingHomeLocationLongitude"]);
            EMP_RoutingHomeLocationLatitude = Util.CheckForNullableDecimal(dr["EMP_RoutingHomeLocationLatitude"]);
            EMP_SkipApproval = (bool)dr["EMP_SkipApproval"];
            IsActive = (bool)dr["EMP_Active"];
            EMP_Changed = (DateTime)dr["EMP_Changed"];
        }

        public void Load(DataRow dr) {
            LoadAsSearchResult(dr);
        }
    }
}
