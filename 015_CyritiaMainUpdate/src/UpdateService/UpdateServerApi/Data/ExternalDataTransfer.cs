/*
 * Holds an external data transfer link: an office, a customer, the data format ids for request and
 * response, and an active flag.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class ExternalDataTransfer
    {
        public int OFF_Id { get; set; }
        public int Id { get; set; }
        public int CUS_Id { get; set; }
        public int EDF_Id { get; set; }
        public int EDF_Id_Response { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
