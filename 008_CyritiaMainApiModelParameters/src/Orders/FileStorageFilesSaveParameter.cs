/*
 * Wraps one Cyritia.Main.Model.FileStorageFile, null until assigned, with no OFF_Id field.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class FileStorageFilesSaveParameter
    {
        public Cyritia.Main.Model.FileStorageFile fsf { get; set; }
    }
}
