/*
 * Carries OFF_Id, TCO_Id and a bool, like TariffChangeOrderParameter but keyed on TCO_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
        public bool Up { get; set; }
    }
}
