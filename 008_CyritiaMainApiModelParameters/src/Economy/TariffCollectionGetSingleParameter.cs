/*
 * Carries OFF_Id and TCO_Id as ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
    }
}
