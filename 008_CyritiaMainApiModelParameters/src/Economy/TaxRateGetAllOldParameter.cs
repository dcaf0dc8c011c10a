/*
 * Carries OFF_Id and an ActiveOnly flag, capitalised unlike activeOnly in the search parameters.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateGetAllOldParameter
    {
        public int OFF_Id { get; set; }
        public bool ActiveOnly { get; set; }
    }
}
