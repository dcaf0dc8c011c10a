/*
 * Implements IPollerAccess as a client of a web API. Each method packs its arguments into an
 * anonymous object and sends it through the authenticated base client to a fixed path under
 * /Poller, returning the reply as the requested type. The base URL comes from the file retriever
 * host and optional port, and every request uses credential type 2 with the given API key. No
 * method adds validation or error handling of its own, so failures behave as the base SendRequest
 * makes them.
 */
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.FileStorage;

public class PollerWebApiAccess : ApiClientWithAuthentication, IPollerAccess
{
    public PollerWebApiAccess(ICyritiaLogger cyritiaLogger, string fileRetriever, int? fileRetrieverPort, string apiKey)
        : base(cyritiaLogger, ProperBaseUrl.GetProperBaseUrl(fileRetriever, fileRetrieverPort), new ApiCredentials() { CredentialType = 2, ApiKey = apiKey })
    {
    }

    public bool CreateAndSavePodForDeliveryAttachment(int OFF_Id, int DEA_Id, int DEL_Id)
    {
        // The anonymous object takes its property names from the parameters, so renaming a
        // parameter also renames the property handed to SendRequest.
        var request = new { OFF_Id, DEA_Id, DEL_Id };
        return base.SendRequest<bool>($"/Poller/CreateAndSavePodForDeliveryAttachment", request);
    }

    public bool CreateAndSavePodForFileStorageFileType(int OFF_Id, int DEA_Id, int FFT_Id, int DEL_Id)
    {
        var request = new { OFF_Id, DEA_Id, FFT_Id, DEL_Id };
        return base.SendRequest<bool>($"/Poller/CreateAndSavePodForFileStorageFileType", request);
    }

    public int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key)
    {
        var request = new { OFF_Id, FST_Id, key };
        // The nullable return type lets a null reply come back as null instead of as a number.
        return base.SendRequest<int?>($"/Poller/GetFileStorageAttribute", request);
    }

    public List<Cyritia.Main.Model.FileStorage> GetFileStorages()
    {
        // GetFileStorages still hands SendRequest an empty object as its request.
        var request = new { };
        return base.SendRequest<List<Cyritia.Main.Model.FileStorage>>($"/Poller/GetFileStorages", request);
    }

    public int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill)
    {
        var request = new { OFF_Id, freightBill };
        return base.SendRequest<int?>($"/Poller/GetMatchingOrdersForFreightBill", request);
    }

    public int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId)
    {
        var request = new { OFF_Id, FST_Id, FSF_Id, assignmentListId };
        return base.SendRequest<int>($"/Poller/RegisterAssignmentListById", request);
    }

    public int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport)
    {
        var request = new { OFF_Id, DEA_Id, DEA_DEL_Id, DEA_FSF_Id, DEA_FFT_Id, DEA_Comment, DEA_OrderId, DEA_FreightBill, DEA_NoExport };
        // The DEA_ prefixes carry over into the request's property names because they come
        // straight from the parameters.
        return base.SendRequest<int>($"/Poller/SaveDeliveryAttachment", request);
    }

    public int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName, string FSF_StoragePath)
    {
        var request = new { OFF_Id, FSF_Id, FSF_FST_Id, FSF_FFT_Id, FSF_OriginalFileName, FSF_StoragePath };
        return base.SendRequest<int>($"/Poller/SaveFileStorageFile", request);
    }

    public bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue, string stringValue, decimal? decimalValue)
    {
        var request = new { OFF_Id, FST_Id, key, integerValue, dateValue, stringValue, decimalValue };
        // All four value arguments are sent together, whether or not they are null.
        return base.SendRequest<bool>($"/Poller/SetFileStorageAttribute", request);
    }
}
