/*
 * Holds a query text with its id and name.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class SystemQuery
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Query { get; set; }
    }
}
