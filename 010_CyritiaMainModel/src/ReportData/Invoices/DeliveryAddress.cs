/*
 * Describes one end of a shipment: the delivery and shipment ids, dates, and either the sender or
 * the receiver address, chosen by the flag given to Load. Load fills only identity, dates and
 * address. The time window, the log times and Distance stay at their defaults until
 * ConnectShipment copies them in from another DeliveryAddress. The four calculated-distance and
 * emission properties have private setters and are set nowhere in this class, so ConnectShipment
 * reads them only from the instance passed to it.
 */
namespace Cyritia.Main.Model.ReportData.Invoices
{
    using NodaTime;
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class DeliveryAddress
    {
        public Int32 OFF_Id { get; set; }
        public Int32 SHI_Id { get; set; }
        public Int32 SHI_DEL_Id { get; set; }
        /// <summary>
        /// Stays at its default 0 after Load. ConnectShipment treats 0M as "not yet set" when
        /// deciding whether to copy a distance in.
        /// </summary>
        public decimal Distance { get; set; }
        public LocalDate? SHI_ShipmentDate { get; set; }
        public LocalDate? SHI_PickupDate { get; set; }
        public LocalTime? SHI_PickupTime { get; set; }
        public DateTime SHI_EarliestPickupDateTime { get; set; }
        public DateTime SHI_EarliestDeliveryDateTime { get; set; }
        public DateTime SHI_LatestPickupDateTime { get; set; }
        public DateTime SHI_LatestDeliveryDateTime { get; set; }
        public DateTime? SHI_LogPickupTime { get; set; }
        public DateTime? SHI_LogDeliveryTime { get; set; }
        public decimal? SHI_CalculatedDistanceKM { get; private set; }
        public decimal? SHI_CalculatedCustomerDistanceKM { get; private set; }
        public decimal? SHI_EmissionEstimate { get; private set; }
        public decimal? SHI_CalculatedEmissionEstimate { get; private set; }
		public string ADT_Name { get; set; }
		public Int32 ADR_Id { get; set; }
		public string ADR_AddrLine1 { get; set; }
		public string ADR_AddrLine2 { get; set; }
		public string ADR_AddrLine3 { get; set; }
		public string ADR_Street { get; set; }
		public string ADR_StreetNo { get; set; }
		public string ADR_ZipCode { get; set; }
		public string ADR_City { get; set; }
		public string ADR_CountryCode { get; set; }
		public string ADR_CountryName { get; set; }
		public string ADR_Info { get; set; }
		public bool ADR_CustomerVisible { get; set; }
		public Int32 ADR_GZO_Id { get; set; }
		public LocalDate DEL_OrderDate { get; set; }

		public DeliveryAddress() { }

        /// <summary>
        /// The flag selects the column set: true reads the *_From columns, false the *_To columns
        /// of the same row.
        /// </summary>
        public DeliveryAddress(DataRow dr, Boolean from)
        {
            this.Load(dr, from);
        }

        /// <summary>
        /// The common columns are read first, then one address side. A row used for either side
        /// must carry the shared ids and the matching suffixed columns. ADR_Id, ADT_Name and
        /// ADR_CustomerVisible are unboxed directly and so must be non-null.
        /// </summary>
        public void Load(DataRow dr, bool from)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.SHI_Id = (Int32)dr["SHI_Id"];
            this.SHI_DEL_Id = (Int32)dr["SHI_DEL_Id"];
            this.DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
            this.SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);

            // Both branches assign the same properties and differ only in column suffix. Changing
            // one side without the other makes sender and receiver objects disagree.
            if (from)
            {
				this.ADR_Id = (Int32)dr["ADR_Id_From"];
				this.ADT_Name = (string)dr["ADT_Name_From"];
				this.ADR_AddrLine1 = (string)dr["ADR_AddrLine1_From"];
                this.ADR_AddrLine2 = (string)dr["ADR_AddrLine2_From"];
                this.ADR_AddrLine3 = (string)dr["ADR_AddrLine3_From"];
                this.ADR_Street = (string)dr["ADR_Street_From"];
                this.ADR_StreetNo = (string)dr["ADR_StreetNo_From"];
                this.ADR_ZipCode = (string)dr["ADR_ZipCode_From"];
                this.ADR_City = (string)dr["ADR_City_From"];
                this.ADR_CountryCode = (string)dr["ADR_CountryCode_From"];
                this.ADR_CountryName = (string)dr["ADR_CountryName_From"];
                this.ADR_CustomerVisible = (bool)dr["ADR_CustomerVisible_From"];
                this.ADR_Info = (string)dr["ADR_Info_From"];
                this.ADR_GZO_Id = Util.CheckForNullInteger(dr["ADR_GZO_Id_From"]);
            }
            else
            {
				this.ADR_Id = (Int32)dr["ADR_Id_To"];
				this.ADT_Name = (string)dr["ADT_Name_To"];
				this.ADR_AddrLine1 = (string)dr["ADR_AddrLine1_To"];
                this.ADR_AddrLine2 = (string)dr["ADR_AddrLine2_To"];
                this.ADR_AddrLine3 = (string)dr["ADR_AddrLine3_To"];
                this.ADR_Street = (string)dr["ADR_Street_To"];
                this.ADR_StreetNo = (string)dr["ADR_StreetNo_To"];
                this.ADR_ZipCode = (string)dr["ADR_ZipCode_To"];
                this.ADR_City = (string)dr["ADR_City_To"];
                this.ADR_CountryCode = (string)dr["ADR_CountryCode_To"];
                this.ADR_CountryName = (string)dr["ADR_CountryName_To"];
                this.ADR_CustomerVisible = (bool)dr["ADR_CustomerVisible_To"];
                this.ADR_Info = (string)dr["ADR_Info_To"];
                this.ADR_GZO_Id = Util.CheckForNullInteger(dr["ADR_GZO_Id_To"]);
            }
        }

        /// <summary>
        /// Copies the pickup and delivery windows from adr unchanged. With sender true, adr's
        /// pickup log time goes into this object's delivery log time; with sender false, adr's
        /// delivery log time goes into this object's pickup log time. The distance handling is the
        /// same in both branches.
        /// </summary>
        public void ConnectShipment(DeliveryAddress adr, bool sender)
        {
            this.SHI_EarliestPickupDateTime = Util.CheckForNullDate(adr.SHI_EarliestPickupDateTime);
            this.SHI_LatestPickupDateTime = Util.CheckForNullDate(adr.SHI_LatestPickupDateTime);
            this.SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(adr.SHI_EarliestDeliveryDateTime);
            this.SHI_LatestDeliveryDateTime = Util.CheckForNullDate(adr.SHI_LatestDeliveryDateTime);

            if (sender)
            {
                this.SHI_LogDeliveryTime = Util.CheckForNullDate(adr.SHI_LogPickupTime);
                // Only a Distance still at 0M is replaced, so once a call has set a nonzero value,
                // later calls leave it as it is.
                if (this.Distance == 0M)
                {
                    this.Distance = Util.CheckForNullDecimal(adr.SHI_CalculatedCustomerDistanceKM);
                }
            }
            else
            {
                this.SHI_LogPickupTime = Util.CheckForNullDate(adr.SHI_LogDeliveryTime);
                if (this.Distance == 0M)
                {
                    this.Distance = Util.CheckForNullDecimal(adr.SHI_CalculatedCustomerDistanceKM);
                }
            }
        }
    }
}
