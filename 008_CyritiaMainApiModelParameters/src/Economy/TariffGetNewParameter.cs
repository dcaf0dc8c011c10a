/*
 * Holds only OFF_Id, an int that is 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
