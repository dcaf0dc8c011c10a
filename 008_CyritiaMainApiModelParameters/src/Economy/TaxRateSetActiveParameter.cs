/*
 * Carries OFF_Id, TAX_Id and a TAX_Active flag that stays false unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TAX_Id { get; set; }
        public bool TAX_Active { get; set; }
    }
}
