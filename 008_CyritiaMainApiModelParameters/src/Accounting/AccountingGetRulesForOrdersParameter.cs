/*
 * Holds four lists of OfficeIdAndId values, and each list is null until assigned because none of
 * them has an initializer.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetRulesForOrdersParameter
{
    public        List<OfficeIdAndId> PCC_Ids { get; set; }
    public        List<OfficeIdAndId> CUS_Ids { get; set; }
    public        List<OfficeIdAndId> PLI_Ids { get; set; }
    public        List<OfficeIdAndId> CPR_Ids { get; set; }
}
