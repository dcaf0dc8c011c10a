/*
 * Carries one street number inside an imported address range, with an optional letter and its own
 * position. Unlike the range, latitude and longitude here are not nullable and start at 0, and
 * Letter starts as null.
 */
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;

namespace Cyritia.Main.Model
{
    public class AddressImportAddressNumberData {
        #region Variables

        public int ADA_Id { get; set; }
        public int StreetNumber { get; set; }
        public string Letter { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        #endregion

        public AddressImportAddressNumberData()
        {
        }
    }

}
