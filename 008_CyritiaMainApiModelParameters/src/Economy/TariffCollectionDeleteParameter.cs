/*
 * Carries OFF_Id and TCO_Id, both ints that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
    }
}
