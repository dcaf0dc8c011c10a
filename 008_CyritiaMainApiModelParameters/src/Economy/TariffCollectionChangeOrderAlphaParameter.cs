/*
 * Carries OFF_Id and a falling flag, like TariffChangeOrderAlphaParameter.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
