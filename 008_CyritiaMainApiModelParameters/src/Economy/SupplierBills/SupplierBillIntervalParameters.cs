/*
 * Declares plain property classes for operations on supplier bill intervals, with no logic of
 * their own. Most are keyed by OFF_Id and, where one interval is meant, by SII_Id. The save class
 * instead carries a whole Cyritia.Main.Model.SupplierBillInterval in mod and no separate OFF_Id.
 * The set-default class carries just OFF_Id and SII_Id with no flag. The set-active class differs
 * by also carrying SII_Active.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    // --- SupplierBillIntervalGetSingleParameter.cs ---
    public class SupplierBillIntervalGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
    }

    // --- SupplierBillIntervalSearchParameter.cs ---
    public class SupplierBillIntervalSearchParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// ActiveOnly is false when the caller does not set it.
        /// </summary>
        public bool ActiveOnly { get; set; }
    }

    // --- SupplierBillIntervalGetNewParameter.cs ---
    public class SupplierBillIntervalGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    // --- SupplierBillIntervalSaveParameter.cs ---
    public class SupplierBillIntervalSaveParameter
    {
        /// <summary>
        /// null! creates no object, so mod is null until a caller assigns it.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillInterval mod { get; set; } = null!;
    }

    // --- SupplierBillIntervalCheckDeleteParameter.cs ---
    public class SupplierBillIntervalCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
    }

    // --- SupplierBillIntervalDeleteParameter.cs ---
    public class SupplierBillIntervalDeleteParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class has the same two properties as the check-delete class above.
        /// </summary>
        public int SII_Id { get; set; }
    }

    // --- SupplierBillIntervalSetActiveParameter.cs ---
    public class SupplierBillIntervalSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
        /// <summary>
        /// SII_Active is false when omitted.
        /// </summary>
        public bool SII_Active { get; set; }
    }

    // --- SupplierBillIntervalSetDefaultParameter.cs ---
    public class SupplierBillIntervalSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
    }

    // --- SupplierBillIntervalChangeOrderParameter.cs ---
    public class SupplierBillIntervalChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
        /// <summary>
        /// Up is false when omitted, so callers must set it when they need true.
        /// </summary>
        public bool Up { get; set; }
    }

    // --- SupplierBillIntervalChangeOrderAlphaParameter.cs ---
    public class SupplierBillIntervalChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// falling is lowercase, unlike Up above, and is false when omitted.
        /// </summary>
        public bool falling { get; set; }
    }
}
