/*
 * Holds a named external data format for a customer id, with a class name, file prefix, user id
 * and transform template.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class ExternalDataFormat
    {
        public int CUS_Id { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string ClassName { get; set; }
        public string FilePrefix { get; set; }
        public string UserId { get; set; }
        public string TransformTemplate { get; set; }
    }
}
