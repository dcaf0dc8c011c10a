/*
 * Declares delete, fetch by FSF_Id or by DEA_Id, and save of FileStorageFile records; Save takes
 * the whole model and no separate OFF_Id.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IFileStorageFiles
    {
        bool Delete(int OFF_Id, Int32 FSF_Id);
        FileStorageFile GetSingle(int OFF_Id, Int32 FSF_Id);
        FileStorageFile GetSingleByDEA_Id(int OFF_Id, Int32 DEA_Id);
        int Save(Cyritia.Main.Model.FileStorageFile fsf);
    }
}
