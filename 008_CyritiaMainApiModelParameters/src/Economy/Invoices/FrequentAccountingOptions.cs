/*
 * Five request shapes for cached option lists, each holding only OFF_Id. With identical fields,
 * the type alone tells one call from another.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
    public class FrequentOptionsCacheGetAllTaxRatesParameter
    {
        public int OFF_Id { get; set; }
    }

    public class FrequentOptionsCacheGetAllAccountsParameter
    {
        public int OFF_Id { get; set; }
    }

    public class FrequentOptionsCacheGetAllAccouningGroupsParameter
    {
        public int OFF_Id { get; set; }
    }

    public class FrequentOptionsCacheGetAllCostPoolsParameter
    {
        public int OFF_Id { get; set; }
    }

    public class FrequentOptionsCacheGetAllRegionsParameter
    {
        public int OFF_Id { get; set; }
    }
}
