/*
 * Carries OFF_Id, TCO_Id and an activeOnly flag; unlike TariffCollectionSearchParameter, it also
 * holds TCO_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffSearchParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
