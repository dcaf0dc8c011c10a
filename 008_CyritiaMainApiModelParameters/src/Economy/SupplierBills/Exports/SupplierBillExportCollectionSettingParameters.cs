/*
 * Groups plain property classes, each named after an operation on
 * SupplierBillExportCollectionSetting records, with no methods, validation or shared state. Every
 * class except the save class carries OFF_Id. Where one record is meant, the class also carries
 * SCS_Id. The save class instead carries a whole
 * Cyritia.Main.Model.SupplierBillExportCollectionSetting in mod. Unset int and bool properties
 * keep their defaults of 0 and false, so the object itself cannot show whether a field was
 * omitted.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports
{
    // ------------------------------
    // Parameters for SupplierBillExportCollectionSetting Services
    // ------------------------------

    public class SupplierBillExportCollectionSettingGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool ShowInactive { get; set; }
    }

    public class SupplierBillExportCollectionSettingGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingSaveParameter
    {
        /// <summary>
        /// The null! initialiser satisfies the nullable checker without creating an object, so mod
        /// stays null until a caller assigns it.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillExportCollectionSetting mod { get; set; } = null!;
    }

    public class SupplierBillExportCollectionSettingSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
        public bool SCS_Active { get; set; }
    }

    public class SupplierBillExportCollectionSettingCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
        public bool Up { get; set; }
    }

    public class SupplierBillExportCollectionSettingChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// falling is spelled in lowercase, unlike its neighbours, so any case-sensitive name match
        /// must use this exact spelling.
        /// </summary>
        public bool falling { get; set; }
    }

    public class SupplierBillExportCollectionSettingGetAllParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class has the same shape as the search class above: OFF_Id plus ShowInactive, which
        /// is false when omitted.
        /// </summary>
        public bool ShowInactive { get; set; }
    }

    public class SupplierBillExportCollectionSettingGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingGetExportsParameter
    {
        public int OFF_Id { get; set; }
        public int SCS_Id { get; set; }
    }

    public class SupplierBillExportCollectionSettingSaveExportDsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class carries two ids, SEC_SCS_Id and SEC_SES_Id, instead of the single SCS_Id the
        /// other classes use. Checked is the accompanying flag.
        /// </summary>
        public int SEC_SCS_Id { get; set; }
        public int SEC_SES_Id { get; set; }
        public bool Checked { get; set; }
    }
}
