/*
 * Holds one delivery attachment record and fills it from a DataRow whose column names match the
 * property names. The constructor sets the string properties to empty strings, so an instance
 * built in code starts with no null strings. Load then overwrites every mapped property from the
 * row and calls SetOriginalValues last.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryAttachment : OrderModelBase
    {
        /// <summary>
        /// Id reads and writes DEA_Id, so the two always hold the same number.
        /// </summary>
        public override int Id
        {
            get => DEA_Id;
            set => DEA_Id = value;
        }

        public int DEA_Id { get; set; }
        public int DEA_DEL_Id { get; set; }
        public int DEA_FSF_Id { get; set; }
        public int DEA_FFT_Id { get; set; }
        public string DEA_Comment { get; set; }
        public string DEA_TextData { get; set; }
        public DateTime? DEA_CreateTime { get; set; }
        public string DEA_Guid { get; set; }
        public bool DEA_NoExport { get; set; }
        public bool? DEA_ShowOnWeb { get; set; }
        public bool? DEA_IncludeWithInvoice { get; set; }
        public string? DEA_OrderId { get; set; }
        public string? DEA_FreightBill { get; set; }
        public string? DEA_ExternalId { get; set; }
        public string? DEA_PackageId { get; set; }
        /// <summary>
        /// FSF_Data is a public field, not a property, and Load never assigns it, so its bytes
        /// survive a reload.
        /// </summary>
        public byte[] FSF_Data;
        public string FSF_OriginalFileName { get; set; }

        public DeliveryAttachment() : base()
        {
            FSF_OriginalFileName = "";
            DEA_Comment = "";
            DEA_TextData = "";
            DEA_OrderId = "";
            DEA_FreightBill = "";
            DEA_ExternalId = "";
            DEA_PackageId = "";
        }

        public void Load(DataRow dr)
        {
            // Each column key is the property's own name through nameof, so renaming a property
            // changes the column that is looked up. A column missing from the row makes the
            // DataRow indexer throw ArgumentException. The plain casts throw InvalidCastException
            // when the column holds DBNull.
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DEA_Id = (int)dr["" + nameof(DEA_Id) + ""];
            DEA_DEL_Id = Util.CheckForNullInteger(dr["" + nameof(DEA_DEL_Id) + ""]);
            DEA_FSF_Id = Util.CheckForNullInteger(dr["" + nameof(DEA_FSF_Id) + ""]);
            DEA_FFT_Id = Util.CheckForNullInteger(dr["" + nameof(DEA_FFT_Id) + ""]);
            DEA_Comment = Util.CheckForNullString(dr["" + nameof(DEA_Comment) + ""]);
            DEA_TextData = Util.CheckForNullString(dr["" + nameof(DEA_TextData) + ""]);
            DEA_CreateTime = Util.CheckForNullableDate(dr["" + nameof(DEA_CreateTime) + ""]);
            // ToString on DBNull returns an empty string, so DEA_Guid is never null after Load,
            // unlike the four "as" reads below.
            DEA_Guid = dr["" + nameof(DEA_Guid) + ""].ToString();
            DEA_NoExport = (bool)dr["" + nameof(DEA_NoExport) + ""];
            DEA_ShowOnWeb = Util.CheckForNullableBool(dr["" + nameof(DEA_ShowOnWeb) + ""]);
            DEA_IncludeWithInvoice = Util.CheckForNullableBool(dr["" + nameof(DEA_IncludeWithInvoice) + ""]);
            // These four columns are read with "as" because the properties are nullable, so a
            // DBNull here gives null.
            DEA_OrderId = dr["" + nameof(DEA_OrderId) + ""] as string;
            DEA_FreightBill = dr["" + nameof(DEA_FreightBill) + ""] as string;
            DEA_ExternalId = dr["" + nameof(DEA_ExternalId) + ""] as string;
            DEA_PackageId = dr["" + nameof(DEA_PackageId) + ""] as string;
            FSF_OriginalFileName = Util.CheckForNullString(dr["" + nameof(FSF_OriginalFileName) + ""]);
            // Runs after every property has been assigned, so it sees the values that were loaded.
            this.SetOriginalValues<DeliveryAttachment> (null);
        }
    }
}
