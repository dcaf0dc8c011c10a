/*
 * Holds one address record as flat properties whose names match the columns of a DataRow, plus the
 * OFF_Id it inherits from ModelBase. The constructor gives every text property an empty string, so
 * an instance that is never loaded has no null text. Load then overwrites every property from one
 * row. Columns read by a direct cast must be present and non-null, while the optional ids,
 * coordinates and service times are handed to Util helpers. Because the class is marked
 * serializable, any property type added here must be serializable too.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    [Serializable]
    public class Address : ModelBase
    {
        public  int                             ADR_Id                  { get; set; }
        public  int                             ADR_DEL_Id              { get; set; }
        public  int                             ADR_COU_Id              { get; set; }
        public  int                             ADR_GZO_Id              { get; set; }
        public  int                             ADR_CUS_Id              { get; set; }
        public  int                             ADR_HUB_Id              { get; set; }
        public  int                             ADR_APA_Id              { get; set; }
        public  string                          ADR_AddrLine1           { get; set; }
        public  string                          ADR_AddrLine2           { get; set; }
        public  string                          ADR_AddrLine3           { get; set; }
        public  string                          ADR_Company             { get; set; }
        public  string                          ADR_Street              { get; set; }
        public  string                          ADR_StreetNo            { get; set; }
        public  string                          ADR_ZipCode             { get; set; }
        public  string                          ADR_City                { get; set; }
        public  string                          ADR_State               { get; set; }
        public  string                          ADR_EntreCode           { get; set; }
        public  string                          ADR_Phone               { get; set; }
        public  string                          ADR_Fax                 { get; set; }
        public  string                          ADR_EmailAddress        { get; set; }
        public  string                          ADR_Info                { get; set; }
        public  decimal?                        ADR_Longitude           { get; set; }
        public  decimal?                        ADR_Latitude            { get; set; }
        public  int?                            ADR_CalculatedServiceTimeFirstStopSeconds { get; set; }
        public  int?                            ADR_CalculatedServiceTimeAdditionalStopSeconds { get; set; }
        public  int                             ADR_Order               { get; set; }

        /// <summary>
        /// Only the fourteen string properties are set here; the int ids and ADR_Order start at 0
        /// and the coordinates and service times at null, as C# defaults give.
        /// </summary>
        public Address()
        {
            ADR_AddrLine1                   = string.Empty;        
            ADR_AddrLine2                   = string.Empty;        
            ADR_AddrLine3                   = string.Empty;        
            ADR_Company                     = string.Empty;        
            ADR_Street                      = string.Empty;        
            ADR_StreetNo                    = string.Empty;        
            ADR_ZipCode                     = string.Empty;        
            ADR_City                        = string.Empty;        
            ADR_State                       = string.Empty;        
            ADR_EntreCode                   = string.Empty;        
            ADR_Phone                       = string.Empty;        
            ADR_Fax                         = string.Empty;        
            ADR_EmailAddress                = string.Empty;        
            ADR_Info                        = string.Empty;
        }

        public static void LoadAsSearchResult(DataRow dr)
        {

        }

        /// <summary>
        /// Reads each column by the property's own name. A missing column makes the DataRow indexer
        /// throw ArgumentException, and a direct cast of DBNull throws InvalidCastException, so the
        /// row must select all of these columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id                          = (int)dr["OFF_Id"];
            // ADR_Id and ADR_COU_Id are unboxed straight to int, so their columns must hold a
            // non-null int; a long or short value throws even when the number fits.
            ADR_Id                          = (int)dr["ADR_Id"];
            // These ids are passed to Util.CheckForNullInteger rather than cast, unlike ADR_Id and
            // ADR_COU_Id; what a DBNull turns into is decided there.
            ADR_DEL_Id                      = Util.CheckForNullInteger(dr["ADR_DEL_Id"]);
            ADR_COU_Id                      = (int)dr["ADR_COU_Id"];
            ADR_GZO_Id                      = Util.CheckForNullInteger(dr["ADR_GZO_Id"]);
            ADR_CUS_Id                      = Util.CheckForNullInteger(dr["ADR_CUS_Id"]);
            ADR_HUB_Id                      = Util.CheckForNullInteger(dr["ADR_HUB_Id"]);
            ADR_APA_Id                      = Util.CheckForNullInteger(dr["ADR_APA_Id"]);
            // Text columns are cast directly, so a DBNull here throws; the empty strings set by
            // the constructor are not kept as a fallback.
            ADR_AddrLine1                   = (string)dr["ADR_AddrLine1"];
            ADR_AddrLine2                   = (string)dr["ADR_AddrLine2"];
            ADR_AddrLine3                   = (string)dr["ADR_AddrLine3"];
            ADR_Company                     = (string)dr["ADR_Company"];
            ADR_Street                      = (string)dr["ADR_Street"];
            ADR_StreetNo                    = (string)dr["ADR_StreetNo"];
            ADR_ZipCode                     = (string)dr["ADR_ZipCode"];
            ADR_City                        = (string)dr["ADR_City"];
            ADR_State                       = (string)dr["ADR_State"];
            ADR_EntreCode                   = (string)dr["ADR_EntreCode"];
            ADR_Phone                       = (string)dr["ADR_Phone"];
            ADR_Fax                         = (string)dr["ADR_Fax"];
            ADR_EmailAddress                = (string)dr["ADR_EmailAddress"];
            ADR_Info                        = (string)dr["ADR_Info"];
            // Longitude and latitude stay decimal?, so an address with no position can be told
            // apart from one at exactly zero.
            ADR_Longitude                   = Util.CheckForNullableDecimal(dr["ADR_Longitude"]);
            ADR_Latitude                    = Util.CheckForNullableDecimal(dr["ADR_Latitude"]);
            // ADR_Order is required and unboxed as int, so unlike the service times below it has
            // no null state.
            ADR_Order                       = (int)dr["ADR_Order"];
            // Both service times are nullable second counts, so having no value is kept apart from
            // a value of 0 seconds.
            ADR_CalculatedServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["ADR_CalculatedServiceTimeFirstStopSeconds"]);
            ADR_CalculatedServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["ADR_CalculatedServiceTimeAdditionalStopSeconds"]);
        }
    }
}
