/*
 * Holds one scheduled order read from a flat DataRow. The row carries pickup and delivery
 * addresses, time windows, resource names, summaries and the auto-generation settings. Load can be
 * called directly, or through the DataRow constructor. Most columns are read through null helpers
 * from Cyritia.Main.Utility, and only the schedule id and the order date are cast directly. Dates
 * are split by type: the pickup, delivery and audit times use nullable DateTime, while the
 * validity range and generation times use NodaTime LocalDate and LocalTime.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ScheduledOrder : ModelBase
    {
        public int OSC_Id { get; set; }

        public string CUS_CustomerCode { get; set; }

        public string Company { get; set; }

        public string AddrLine1From { get; set; }

        public string AddrLine1To { get; set; }

        public string AddrLine2From { get; set; }

        public string AddrLine2To { get; set; }

        public string AddrLine3From { get; set; }

        public string AddrLine3To { get; set; }

        public string StreetFrom { get; set; }

        public string StreetTo { get; set; }

        public string StreetNoFrom { get; set; }

        public string StreetNoTo { get; set; }

        public string ZipCodeFrom { get; set; }

        public string ZipCodeTo { get; set; }

        public string CityFrom { get; set; }

        public string CityTo { get; set; }

        /// <summary>
        /// The four pickup and delivery window bounds are nullable, so an order may leave any of
        /// its time window ends unset.
        /// </summary>
        public DateTime? EarliestPickup { get; set; }

        public DateTime? LatestPickup { get; set; }

        public DateTime? EarliestDelivery { get; set; }

        public DateTime? LatestDelivery { get; set; }

        public string ResourcePickup { get; set; }

        public string ResourceDelivery { get; set; }

        public string ResourcePointToPoint { get; set; }

        public string ResourceLineHaul1 { get; set; }

        public string ResourceLineHaul2 { get; set; }

        /// <summary>
        /// Unlike the resource name strings above, the first line haul also keeps a numeric id,
        /// which Load reads from SHI_Id_LineHaul1.
        /// </summary>
        public int SHI_Id_LineHaul1 { get; set; }

        public int DEL_Id { get; set; }

        public DateTime OrderDate { get; set; }

        public string GoodsType { get; set; }

        public string InternalMessage { get; set; }

        public string PriceItemSummary { get; set; }

        public string ContainerSummary { get; set; }

        public string FreightBillNumber { get; set; }

        public string TemplateName { get; set; }

        public int Type { get; set; }

        public int Existing { get; set; }

        public string Trail { get; set; }

        public DateTime? LastUpdated { get; set; }

        public DateTime? LastInvoiced { get; set; }

        /// <summary>
        /// Load never sets SortOrder, so it stays 0 unless a caller assigns it.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Load fills this from the OSC_AutoGenerate column; the property name does not match the
        /// column name.
        /// </summary>
        public bool AutoGenerate { get; set; }

        /// <summary>
        /// The start of the validity range is a non-nullable LocalDate, while the end is nullable,
        /// so a schedule can be open-ended.
        /// </summary>
        public LocalDate OSC_ValidFromDate { get; set; }

        public LocalDate? OSC_ValidUntilDate { get; set; }

        /// <summary>
        /// The per-order generation time and the system-wide SYS_GenerateScheduledOrdersTime are
        /// both carried on each order, because Load reads them from the same row.
        /// </summary>
        public LocalTime? OSC_GenerateTime { get; set; }

        public int OSC_GenerateFutureDays { get; set; }

        public LocalTime? SYS_GenerateScheduledOrdersTime { get; set; }

        /// <summary>
        /// Load never sets this property, so it stays null until a caller assigns it.
        /// </summary>
        public ObjectSchedule ObjectSchedule { get; set; }

        /// <summary>
        /// Leaves every property at its type default, including null strings, because no
        /// empty-string defaults are set here.
        /// </summary>
        public ScheduledOrder()
        {
        }

        /// <summary>
        /// Builds the object and fills it straight from the row. Any exception from Load escapes
        /// the constructor.
        /// </summary>
        public ScheduledOrder(DataRow dr)
        {
            Load(dr);
        }

        public void Load(DataRow dr)
        {
            // One of only two direct casts in Load, so OSC_Id must be present and non-null. All
            // other columns go through helpers.
            OSC_Id = (int)dr["OSC_Id"];
            CUS_CustomerCode = Util.CheckForNullString(dr["CUS_CustomerCode"]);
            Company = Util.CheckForNullString(dr["Company"]);
            AddrLine1From = Util.CheckForNullString(dr["AddrLine1From"]);
            AddrLine1To = Util.CheckForNullString(dr["AddrLine1To"]);
            AddrLine2From = Util.CheckForNullString(dr["AddrLine2From"]);
            AddrLine2To = Util.CheckForNullString(dr["AddrLine2To"]);
            AddrLine3From = Util.CheckForNullString(dr["AddrLine3From"]);
            AddrLine3To = Util.CheckForNullString(dr["AddrLine3To"]);
            StreetFrom = Util.CheckForNullString(dr["StreetFrom"]);
            StreetTo = Util.CheckForNullString(dr["StreetTo"]);
            StreetNoFrom = Util.CheckForNullString(dr["StreetNoFrom"]);
            StreetNoTo = Util.CheckForNullString(dr["StreetNoTo"]);
            ZipCodeFrom = Util.CheckForNullString(dr["ZipCodeFrom"]);
            ZipCodeTo = Util.CheckForNullString(dr["ZipCodeTo"]);
            CityFrom = Util.CheckForNullString(dr["CityFrom"]);
            CityTo = Util.CheckForNullString(dr["CityTo"]);
            // Nullable date helper, so an empty column can map to a null DateTime? instead of
            // throwing.
            EarliestPickup = Util.CheckForNullableDate(dr["EarliestPickup"]);
            LatestPickup = Util.CheckForNullableDate(dr["LatestPickup"]);
            EarliestDelivery = Util.CheckForNullableDate(dr["EarliestDelivery"]);
            LatestDelivery = Util.CheckForNullableDate(dr["LatestDelivery"]);
            ResourcePickup = Util.CheckForNullString(dr["ResourcePickup"]);
            ResourceDelivery = Util.CheckForNullString(dr["ResourceDelivery"]);
            ResourcePointToPoint = Util.CheckForNullString(dr["ResourcePointToPoint"]);
            ResourceLineHaul1 = Util.CheckForNullString(dr["ResourceLineHaul1"]);
            ResourceLineHaul2 = Util.CheckForNullString(dr["ResourceLineHaul2"]);
            SHI_Id_LineHaul1 = Util.CheckForNullInteger(dr["SHI_Id_LineHaul1"]);
            // OFF_Id goes through the integer helper here, where most other models cast it
            // directly.
            OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
            DEL_Id = Util.CheckForNullInteger(dr["DEL_Id"]);
            // OrderDate is cast directly to a non-nullable DateTime, so a DBNull order date throws
            // InvalidCastException.
            OrderDate = (DateTime)dr["OrderDate"];
            GoodsType = Util.CheckForNullString(dr["GoodsType"]);
            InternalMessage = Util.CheckForNullString(dr["InternalMessage"]);
            PriceItemSummary = Util.CheckForNullString(dr["PriceItemSummary"]);
            ContainerSummary = Util.CheckForNullString(dr["ContainerSummary"]);
            Type = Util.CheckForNullInteger(dr["Type"]);
            Existing = Util.CheckForNullInteger(dr["Existing"]);
            Trail = Util.CheckForNullString(dr["Trail"]);
            LastUpdated = Util.CheckForNullableDate(dr["LastUpdated"]);
            LastInvoiced = Util.CheckForNullableDate(dr["LastInvoiced"]);
            AutoGenerate = Util.CheckForNullBool(dr["OSC_AutoGenerate"]);
            // Valid-from goes through a non-nullable LocalDate helper, while valid-until on the
            // next line uses the nullable variant, matching the property types.
            OSC_ValidFromDate = Util.CheckForNullLocalDate(dr["OSC_ValidFromDate"]);
            OSC_ValidUntilDate = Util.CheckForNullableLocalDate(dr["OSC_ValidUntilDate"]);
            // FreightBillNumber and TemplateName are read here, out of declaration order, which
            // has no effect because each assignment is independent.
            FreightBillNumber = Util.CheckForNullString(dr["FreightBillNumber"]);
            TemplateName = Util.CheckForNullString(dr["TemplateName"]);
            OSC_GenerateTime = Util.CheckForNullableLocalTime(dr["OSC_GenerateTime"]);
            OSC_GenerateFutureDays = Util.CheckForNullInteger(dr["OSC_GenerateFutureDays"]);
            // A missing column on any of these lines throws ArgumentException, so the query must
            // supply every column Load reads, including this SYS_ one.
            SYS_GenerateScheduledOrdersTime = Util.CheckForNullableLocalTime(dr["SYS_GenerateScheduledOrdersTime"]);
        }
    }
}
