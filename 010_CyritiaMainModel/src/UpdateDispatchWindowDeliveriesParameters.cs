/*
 * Carries a delivery id, a reactivate flag and a list of earlier REG ids as parameters for
 * updating dispatch window deliveries. The list is null until a caller assigns it.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class UpdateDispatchWindowDeliveriesParameters : ModelBase
    {
        public int DEL_Id { get; set; }
        public bool Reactivate { get; set; }
        public List<int> OldREG_Ids { get; set; }
    }
}
