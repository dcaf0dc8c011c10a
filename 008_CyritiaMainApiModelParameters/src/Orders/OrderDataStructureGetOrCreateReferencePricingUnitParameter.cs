/*
 * Carries OFF_Id, RPU_RPT_Id and five more RPU integer ids (DEL, PAS, PEX, PIT and DCO), and all
 * of them default to 0 when unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrCreateReferencePricingUnitParameter
    {
        public int OFF_Id { get; set; }

        public int RPU_RPT_Id { get; set; }

        public int RPU_DEL_Id { get; set; }
        public int RPU_PAS_Id { get; set; }
        public int RPU_PEX_Id { get; set; }
        public int RPU_PIT_Id { get; set; }
        public int RPU_DCO_Id { get; set; }
    }
}
