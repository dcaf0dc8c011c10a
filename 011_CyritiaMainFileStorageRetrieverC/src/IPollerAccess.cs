using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.FileStorage.Retriever.Core;

public interface IPollerAccess
{
    /// <summary>
    /// Insert or Update Delivery Attachment
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="DEA_Id">DEA_Id if known otherwise pass 0</param>
    /// <param name="DEA_DEL_Id">DEL_Id if known otherwise pass 0</param>
    /// <param name="DEA_FSF_Id">FSF_Id if known otherwise pass 0</param>
    /// <param name="DEA_FFT_Id">FIle Storage File Type if known otherwise pass 0</param>
    /// <param name="DEA_Comment">File name or comment</param>
    /// <param name="DEA_OrderId">DEA_OrderId if DEA_DEL_Id is not available otherwise pass null</param>
    /// <param name="DEA_FreightBill">DEA_FreightBill the only way if no DEL_Id or Order_Id)</param>
    /// <returns>Delivery Attachment Id</returns>
    int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id,
        string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport = false);



    /// <summary>
    /// Get matching orders
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="freightBill">Freight bill</param>
    /// <returns>List of matching orders</returns>
    int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill);

    /// <summary>
    /// Get a file storage attribute
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="FST_Id">File storage type id</param>
    /// <param name="key">Key</param>
    /// <returns>Integer value or null</returns>
    int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key);

    /// <summary>
    /// Set a file storage attribute
    /// </summary>
    /// <param name="OFF_Id">off_id</param>
    /// <param name="FST_Id">fst_id</param>
    /// <param name="key">key</param>
    /// <param name="integerValue">integer_value</param>
    /// <param name="dateValue">date_value</param>
    /// <param name="stringValue">string_value</param>
    /// <param name="decimalValue">decimal_value</param>
    bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue = null, string stringValue = null, decimal? decimalValue = null);

    /// <summary>
    /// Save file storage file
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="FSF_Id">Id</param>
    /// <param name="FSF_FST_Id">File storage type id</param>
    /// <param name="FSF_FFT_Id">File type id</param>
    /// <param name="FSF_OriginalFileName">Original file name</param>
    /// <param name="FSF_StoragePath">Storage path</param>
    /// <returns>Id of Saved File Storage File</returns>
    int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName,
        string FSF_StoragePath);

    /// <summary>
    /// Links an assignment list id to a stored file and returns an integer id.
    /// </summary>
    int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId);

    /// <summary>
    /// We need to send these values in real time so the driver can see the informaton in DriverPal
    /// </summary>
    bool CreateAndSavePodForFileStorageFileType(int OFF_Id, int DEA_Id,
          int FFT_Id, int DEL_Id);

    /// <summary>
    /// We need to send these values in real time so the driver can see the informaton in DriverPal
    /// </summary>
    bool CreateAndSavePodForDeliveryAttachment(int OFF_Id, int DEA_Id,int DEL_Id);

    /// <summary>
    /// Get file storages
    /// </summary>
    /// <returns>List of file storage data</returns>
    List<Model.FileStorage> GetFileStorages();



}
