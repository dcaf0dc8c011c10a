/*
 * Pairs OFF_Id with DEA_Id rather than FSF_Id as the key.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class FileStorageFilesGetSingleByDEA_IdParameter
    {
        public int OFF_Id { get; set; }
        public int DEA_Id { get; set; }
    }
}
