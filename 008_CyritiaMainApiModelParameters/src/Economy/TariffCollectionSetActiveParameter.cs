/*
 * Carries OFF_Id, TCO_Id and a TCO_Active flag that stays false unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
        public bool TCO_Active { get; set; }
    }
}
