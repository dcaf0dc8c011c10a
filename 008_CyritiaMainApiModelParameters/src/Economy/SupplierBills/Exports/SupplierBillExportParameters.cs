/*
 * Declares plain property classes for operations on supplier bill exports, with no logic of their
 * own. Most are keyed by OFF_Id and, where one record is meant, by SES_Id. The export save class
 * and the code save class instead carry a whole model object in mod and no separate ids. Any check
 * on the values therefore happens in the code that consumes these objects.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports
{
    // ------------------------------
    // Supplier Bill Export Parameter Classes
    // ------------------------------

    public class SupplierBillExportGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    public class SupplierBillExportGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    public class SupplierBillExportSearchParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// ActiveOnly is false when omitted. The collection-setting classes use a differently named
        /// flag, ShowInactive, instead.
        /// </summary>
        public bool ActiveOnly { get; set; }
    }

    public class SupplierBillExportSaveParameter
    {
        /// <summary>
        /// null! creates no object, so mod is null until a caller assigns a
        /// Cyritia.Main.Model.SupplierBillExport.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillExport mod { get; set; } = null!;
    }

    public class SupplierBillExportCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    public class SupplierBillExportDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    public class SupplierBillExportSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
        public bool SES_Active { get; set; }
    }

    public class SupplierBillExportGetAllParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class has the same two properties as the search class above, OFF_Id and ActiveOnly.
        /// </summary>
        public bool ActiveOnly { get; set; }
    }

    public class SupplierBillExportGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    public class SupplierBillExportChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
        public bool Up { get; set; }
    }

    public class SupplierBillExportChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class SupplierBillExportGetAllCodesParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    public class SupplierBillExportSaveCodesParameter
    {
        /// <summary>
        /// As with the export save class, mod is null until assigned, here expecting a
        /// Cyritia.Main.Model.SupplierBillExportCode.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillExportCode mod { get; set; } = null!;
    }
}
