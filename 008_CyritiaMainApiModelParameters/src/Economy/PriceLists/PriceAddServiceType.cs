/*
 * Request parameter classes made only of public get/set auto-properties, with no logic, one class
 * per operation. Every class here carries OFF_Id and ParentId_Transport, plus the ids and values
 * its operation needs. Nothing is checked or given a default beyond what the language does: an
 * unset int reads 0, an unset bool false and an unset string null.
 */
using Cyritia.Main.Utility.Enums;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceAddServiceTypeGetAllServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int SEL_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
    /// <summary>
    /// Pairs a PAT_Id with a PST_Id and a bool Allow. Allow is false unless the caller sets it, so
    /// an object built without it carries false.
    /// </summary>
    public class PriceAddServiceTypeSetAllowedServiceTypeParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }

        public int PST_Id { get; set; }
        public bool Allow { get; set; }

        public int ParentId_Transport { get; set; }

    }
    public class PriceAddServiceTypeGetAllowedServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeGetAllParameter
    {
        public int OFF_Id { get; set; }
        
        public int SEL_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeSaveParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }
        public int PAT_SEL_Id { get; set; }
        
        public string PAT_Name { get; set; }
        public string PAT_Descr { get; set; }
        public bool PAT_DisplayInMenu { get; set; }
        public bool PAT_AvailInternet { get; set; }
        public bool PAT_AvailableInMobileDevice { get; set; }

        public int ParentId_Transport { get; set; }
        /// <summary>
        /// mod is a separate property beside the flat PAT_ fields. Assigning one never fills the
        /// other, so whichever one a caller depends on must be set explicitly.
        /// </summary>
        public Cyritia.Main.Model.PriceAddServiceType mod { get; set; }

    }

    public class PriceAddServiceTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        
        public int PAT_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }

        public int ParentId_Transport { get; set; }
        /// <summary>
        /// Boolean is the same type as bool, so falling reads false when it is left unset.
        /// </summary>
        public Boolean falling { get; set; }

    }

    public class PriceAddServiceTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }
        /// <summary>
        /// Up is the only direction input and reads false when unset. The drag variant at the end
        /// names two PAT_Ids instead of taking a flag.
        /// </summary>
        public bool Up { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }

        public bool PAT_Active { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeCopyParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }

        /// <summary>
        /// Copy names one PAT_Id and only a destination SEL_Id_To. CopyRoot below names both a
        /// SEL_Id_From and a SEL_Id_To and carries no PAT_Id.
        /// </summary>
        public int SEL_Id_To { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeCopyRootParameter
    {
        public int OFF_Id { get; set; }
        public int SEL_Id_From { get; set; }
        public int SEL_Id_To { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceAddServiceTypeChangeOrderDragParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// PAT_Id_Move and PAT_Id_Target are independent fields, and either one sends 0 if it is
        /// left unset.
        /// </summary>
        public int PAT_Id_Move { get; set; }
        public int PAT_Id_Target { get; set; }

        public int ParentId_Transport { get; set; }

    }
}
