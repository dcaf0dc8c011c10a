/*
 * Carries a shipment id, the previous and current SCO ids and a user id as parameters for a
 * resource sync update.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class UpdateShipmentsResourceSyncParameters : ModelBase
    {
        public int SHI_Id { get; set; }
        public int SCO_Id_Previous { get; set; }
        public int SCO_Id_Current { get; set; }
        public int USR_Id { get; set; }
    }
}
