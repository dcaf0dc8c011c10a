/*
 * Pairs the integer keys OFF_Id and FSF_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class FileStorageFilesDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int FSF_Id { get; set; }
    }
}
