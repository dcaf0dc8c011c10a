/*
 * Carries a shipment's from and to address indices with estimated pickup and delivery times, a
 * description and a log time. It has no row loading, and its constructor sets nothing. Strings and
 * nullable values therefore start as null, and Automatic and ReorderAllowed start as false.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Settings;
using NodaTime.Extensions;
using NodaTime.Calendars;
using NodaTime.Text;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model
{
    public class AddressIndiciesParameters : ModelBase
    {
        #region Variables

        public int SHI_Id { get; set; }
        public int? SHI_AddressIndexFrom { get; set; }
        public int? SHI_AddressIndexTo { get; set; }
        public DateTime? SHI_EstimatedPickupTime { get; set; }
        public DateTime? SHI_EstimatedDeliveryTime { get; set; }
        public string Description { get; set; }
        public DateTime? LogTime { get; set; }
        public bool Automatic { get; set; }
        public bool ReorderAllowed { get; set; }
        #endregion

        public AddressIndiciesParameters()
        {
        }
    }
}
