/*
 * Describes one delivery option: its code, names, a set of availability and completion flags,
 * optional foreground and background values, and two related lists. LoadAsSearchResult reads the
 * columns shown in a result list, and Load reads those plus every remaining flag. Neither loader
 * fills RoutingAttributes or PriceServiceTypeDeliveryOptions, which the constructor only creates
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class DeliveryOption : ModelBase
    {
        public int DEO_Id { get; set; }
        public string DEO_Code { get; set; }
        public string DEO_Name { get; set; }
        public string DEO_InternetName { get; set; }
        public string DEO_Descr { get; set; }
        public bool DEO_AvailableForOrder { get; set; }
        public bool DEO_AvailableForVehicle { get; set; }
        public bool DEO_AvailableForEmployee { get; set; }
        public bool DEO_AvailableForSubcontractor { get; set; }
        public bool DEO_AvailableForDispatch { get; set; }
        public bool DEO_AvailInternet { get; set; }
        public bool DEO_AvailableForRouteOptimization { get; set; }
        public bool DEO_ExpectsCompletion { get; set; }
        public bool DEO_SetReadyForInvoicingOnCompletion { get; set; }
        /// <summary>
        /// These two are nullable, so they can hold no value; Load reads them with
        /// Util.CheckForNullableInteger instead of a direct unbox.
        /// </summary>
        public int? DEO_Foreground { get; set; }
        public int? DEO_Background { get; set; }
        public bool DEO_Active { get => IsActive; set => IsActive = value; }
        public int SortOrder { get; set; }

        public List<RoutingAttribute> RoutingAttributes { get; set; }
        public List<PriceServiceTypeDeliveryOption> PriceServiceTypeDeliveryOptions { get; set; }

        /// <summary>
        /// Every flag except DEO_Active starts false; DEO_AvailableForDispatch is not set here and
        /// keeps the default false.
        /// </summary>
        public DeliveryOption()
        {
            DEO_Code = string.Empty;
            DEO_Name = string.Empty;
            DEO_InternetName = string.Empty;
            DEO_Descr = string.Empty;
            DEO_AvailableForOrder = false;
            DEO_AvailableForVehicle = false;
            DEO_AvailableForEmployee = false;
            DEO_AvailableForSubcontractor = false;
            DEO_AvailInternet = false;
            DEO_AvailableForRouteOptimization = false;
            DEO_ExpectsCompletion = false;
            DEO_SetReadyForInvoicingOnCompletion = false;
            DEO_Active = true;
            RoutingAttributes = new List<RoutingAttribute>();
            PriceServiceTypeDeliveryOptions = new List<PriceServiceTypeDeliveryOption>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEO_Id = (int)dr["DEO_Id"];
            // ToString turns a DBNull code or name into an empty string, while the bool unboxes
            // below throw on DBNull.
            DEO_Code = dr["DEO_Code"].ToString();
            DEO_Name = dr["DEO_Name"].ToString();
            DEO_InternetName = dr["DEO_InternetName"].ToString();
            // Convert.ToBoolean lets DEO_Default come from a bool, int or string column, so an int
            // value of 0 gives false.
            IsDefault = Convert.ToBoolean(dr["DEO_Default"]);
            DEO_Active = (bool)dr["DEO_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            DEO_Descr = dr["DEO_Descr"].ToString();
            // Nine bool flags are unboxed directly, so each of their columns must hold a non-null
            // bool.
            DEO_AvailableForOrder = (bool)dr["DEO_AvailableForOrder"];
            DEO_AvailableForVehicle = (bool)dr["DEO_AvailableForVehicle"];
            DEO_AvailableForEmployee = (bool)dr["DEO_AvailableForEmployee"];
            DEO_AvailableForSubcontractor = (bool)dr["DEO_AvailableForSubcontractor"];
            DEO_AvailableForDispatch = (bool)dr["DEO_AvailableForDispatch"];
            DEO_AvailInternet = (bool)dr["DEO_AvailInternet"];
            DEO_AvailableForRouteOptimization = (bool)dr["DEO_AvailableForRouteOptimization"];
            DEO_ExpectsCompletion = (bool)dr["DEO_ExpectsCompletion"];
            DEO_SetReadyForInvoicingOnCompletion = (bool)dr["DEO_SetReadyForInvoicingOnCompletion"];
            DEO_Foreground = Util.CheckForNullableInteger(dr["DEO_Foreground"]);
            DEO_Background = Util.CheckForNullableInteger(dr["DEO_Background"]);
        }
    }
}
