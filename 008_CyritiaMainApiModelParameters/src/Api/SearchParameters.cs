/*
 * Holds filter inputs for the search calls over countries, currencies, customer categories,
 * customers and invoice intervals. Each type pairs OFF_Id with one or more optional string filters
 * and an includeInactive flag. All members are plain settable properties with language defaults:
 * strings start null, ints 0 and bools false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Api;

public class SearchGetAllCountriesParameter
{
    public int OFF_Id { get; set; }
    public string COU_Name { get; set; }
    public string COU_Code { get; set; }
    /// <summary>
    /// includeInactive is a plain bool, so any caller that never assigns it sends false.
    /// </summary>
    public bool includeInactive { get; set; }
}

public class SearchGetAllCurrenciesParameter
{
    public int OFF_Id { get; set; }
    public string CUR_Name { get; set; }
    public string CUR_Code { get; set; }
    public bool includeInactive { get; set; }
}

public class SearchGetAllCustomerCategoriesParameter
{
    public int OFF_Id { get; set; }
    public string CUC_Name { get; set; }
    public bool includeInactive { get; set; }
}

public class SearchGetAllCustomersParameter
{
    public int OFF_Id { get; set; }
    public string CUS_Name { get; set; }
    public string CUS_CustomerCode { get; set; }
    public string CUS_CustomerNumber { get; set; }
    /// <summary>
    /// changedAfter is nullable, so an unset value is null and is distinct from every real
    /// timestamp; a non-nullable DateTime would read DateTime.MinValue instead.
    /// </summary>
    public DateTime? changedAfter { get; set; }
    public bool includeInactive { get; set; }
}

public class SearchGetAllInvoiceIntervalsParameter
{
    public int OFF_Id { get; set; }
    public string CII_Name { get; set; }
    public bool includeInactive { get; set; }
}
