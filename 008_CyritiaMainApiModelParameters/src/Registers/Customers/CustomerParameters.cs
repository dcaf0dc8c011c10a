/*
 * Defines the inputs for cost pool, customer category, customer, statistical group and terminal
 * requests. Each is a class of public get/set auto-properties with no constructors or logic, so
 * every value is whatever the caller assigns. The three register groups under the separator
 * comments repeat one set of ten shapes, and differ only in the prefix of the id and active flag.
 * Unset members keep language defaults (ints 0, bools false, strings and model references null),
 * and nothing in this file rejects those values.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers.Customers
{
    //--------------------------------------------CostPool-------------------------------------------- 
    public class CostPoolGetNewParameter
    {
        /// <summary>
        /// Carries only OFF_Id. A caller that never sets it sends 0, and nothing here prevents
        /// that.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class CostPoolSetDefaultParameter
    {
        /// <summary>
        /// OFF_Id is paired with the CCP_Id to act on. Both are non-nullable ints, so an omitted id
        /// arrives as 0 rather than null.
        /// </summary>
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
    }
    public class CostPoolSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
        /// <summary>
        /// CCP_Active holds the requested state. Left unset it is false, so leaving it out reads
        /// the same as sending false.
        /// </summary>
        public bool CCP_Active { get; set; }
    }
    public class CostPoolCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
    }
    public class CostPoolDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
    }
    public class CostPoolChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
        /// <summary>
        /// Up is a bare bool with no third value. When unset it is false, which cannot be told
        /// apart from an explicit false.
        /// </summary>
        public bool Up { get; set; }
    }

    public class CostPoolChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// falling defaults to false, so a caller that relies on the default gets the false case.
        /// </summary>
        public bool falling { get; set; }
    }

    public class CostPoolSearchParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// activeOnly is false unless the caller sets it.
        /// </summary>
        public bool activeOnly { get; set; }
    }

    public class CostPoolGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CCP_Id { get; set; }
    }

    public class CostPoolSaveParameter
    {
        /// <summary>
        /// The save shape has no OFF_Id of its own and wraps a whole CostPool model instead. mod
        /// stays null until assigned.
        /// </summary>
        public CostPool mod { get; set; }
    }
 
    //--------------------------------------------CustomerCategory-------------------------------------------- 
    public class CustomerCategoryGetNewParameter
    {
        /// <summary>
        /// This group mirrors the cost pool shapes member for member, using CUC_Id and CUC_Active
        /// in place of the CCP_ names.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class CustomerCategorySetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
    }
    public class CustomerCategorySetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
        public bool CUC_Active { get; set; }
    }
    public class CustomerCategoryCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
    }
    public class CustomerCategoryDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
    }
    public class CustomerCategoryChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
        public bool Up { get; set; }
    }

    public class CustomerCategoryChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class CustomerCategorySearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class CustomerCategoryGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CUC_Id { get; set; }
    }

    public class CustomerCategorySaveParameter
    {
        /// <summary>
        /// mod is a CustomerCategory model and is null until assigned.
        /// </summary>
        public CustomerCategory mod { get; set; }
    }

    //--------------------------------------------Customer-------------------------------------------- 

    public class CustomerGetAllForExcelExportParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// The two flags are independent bools. A bare request has IncludeNonPaying and
        /// MainCustomers both false.
        /// </summary>
        public bool IncludeNonPaying { get; set; }
        public bool MainCustomers { get; set; }
    }
    
    public class CustomerGetOrCreateInvoiceIntervalParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Each GetOrCreate shape pairs OFF_Id with one String value. IAF_Fee, IPC_Days and
        /// IIR_Interest below are also text rather than numbers, so callers format any number
        /// themselves, and an unset value arrives null.
        /// </summary>
        public String CII_Name { get; set; }
    }

    public class CustomerGetOrCreateInvoiceFeeParameter
    {
        public int OFF_Id { get; set; }
        public String IAF_Fee { get; set; }
    }


    public class CustomerGetOrCreatePaymentConditionParameter
    {
        public int OFF_Id { get; set; }
        public String IPC_Days { get; set; }
    }

    public class CustomerGetOrCreateInterestRateParameter
    {
        public int OFF_Id { get; set; }
        public String IIR_Interest { get; set; }
    }

    //--------------------------------------------CustomerStatisticalGroup-------------------------------------------- 
    public class StatisticalCustomerGetNewParameter
    {
        /// <summary>
        /// These StatisticalCustomer shapes sit under the CustomerStatisticalGroup heading and are
        /// keyed by CSG_Id. Their save shape wraps a CustomerStatisticalGroup model.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class StatisticalCustomerSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
    }
    public class StatisticalCustomerSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
        public bool CSG_Active { get; set; }
    }
    public class StatisticalCustomerCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
    }
    public class StatisticalCustomerDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
    }

    public class StatisticalCustomerChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
        public bool Up { get; set; }
    }

    public class StatisticalCustomerChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class StatisticalCustomerSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }

    public class StatisticalCustomerGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CSG_Id { get; set; }
    }

    public class StatisticalCustomerSaveParameter
    {
        public CustomerStatisticalGroup mod { get; set; }
    }
     
    //--------------------------------------------Terminal-------------------------------------------- 
    public class TerminalCheckLoginParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Username and Password are plain strings that are null when unset. Nothing here trims or
        /// checks them.
        /// </summary>
        public String Username { get; set; }
        public String Password { get; set; }
    }
    public class TerminalUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// The target is named by HUB_Id together with OFF_Id. newPassword is a plain string and is
        /// null when unset.
        /// </summary>
        public int HUB_Id { get; set; }
        public String newPassword { get; set; }
    }
}
