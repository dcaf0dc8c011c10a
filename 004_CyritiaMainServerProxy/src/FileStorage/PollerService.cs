/*
 * Proxy for the file-storage poller routes under /FileStoragePollerService/: listing storages,
 * registering assignment lists, saving files and delivery attachments, matching freight bills, and
 * reading or writing storage attributes. Each method copies its arguments into a parameter object
 * and returns the typed result of the injected caller's RestCall. No state beyond the caller is
 * kept, so the class puts no order on these calls.
 */
namespace Cyritia.Main.ServerProxy.FileStorage
{
	using Cyritia.Main.Api.Model.Parameters.FileStorage;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.FileStorage;
	using System;
	using System.Collections.Generic;

	public class PollerService : IPollerService
	{

		private readonly ICallerBase _callerBase;

		public PollerService(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// The parameter object is created with no properties set, but it is still passed to
		/// RestCall.
		/// </summary>
		public List<Cyritia.Main.Model.FileStorage> GetFileStoragesForPolling()
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.FileStorage>>($"/FileStoragePollerService/GetFileStoragesForPolling/", new PollerServiceGetFileStoragesForPollingParameter()
			{
			}, null);
		}

		/// <summary>
		/// assignmentListId is a string, unlike the integer ids sent with it.
		/// </summary>
		public int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId)
		{
			return _callerBase.RestCall<int>($"/FileStoragePollerService/RegisterAssignmentListById/", new PollerServiceRegisterAssignmentListByIdParameter()
			{
				OFF_Id = OFF_Id,
				FST_Id = FST_Id,
				FSF_Id = FSF_Id,
				assignmentListId = assignmentListId
			}, null);
		}

		/// <summary>
		/// All nine values are copied one to one onto the parameter object, including DEA_NoExport;
		/// null strings are forwarded as null.
		/// </summary>
		public int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport)
		{
			return _callerBase.RestCall<int>($"/FileStoragePollerService/SaveDeliveryAttachment/", new PollerServiceSaveDeliveryAttachmentParameter()
			{
				OFF_Id = OFF_Id,
				DEA_Id = DEA_Id,
				DEA_DEL_Id = DEA_DEL_Id,
				DEA_FSF_Id = DEA_FSF_Id,
				DEA_FFT_Id = DEA_FFT_Id,
				DEA_Comment = DEA_Comment,
				DEA_OrderId = DEA_OrderId,
				DEA_FreightBill = DEA_FreightBill,
				DEA_NoExport = DEA_NoExport
			}, null);
		}

		/// <summary>
		/// With an int? return, a null from the endpoint reaches the caller unchanged, so callers
		/// must handle a missing value.
		/// </summary>
		public int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill)
		{
			return _callerBase.RestCall<int?>($"/FileStoragePollerService/GetMatchingOrdersForFreightBill/", new PollerServiceGetMatchingOrdersForFreightBillParameter()
			{
				OFF_Id = OFF_Id,
				freightBill = freightBill
			}, null);
		}

		public int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key)
		{
			return _callerBase.RestCall<int?>($"/FileStoragePollerService/GetFileStorageAttribute/", new PollerServiceGetFileStorageAttributeParameter()
			{
				OFF_Id = OFF_Id,
				FST_Id = FST_Id,
				key = key
			}, null);
		}

		/// <summary>
		/// All four value slots of different types are sent; the proxy neither requires exactly one
		/// nor chooses among them, and GetFileStorageAttribute reads back only an int?.
		/// </summary>
		public bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue, string stringValue, decimal? decimalValue)
		{
			return _callerBase.RestCall<bool>($"/FileStoragePollerService/SetFileStorageAttribute/", new PollerServiceSetFileStorageAttributeParameter()
			{
				OFF_Id = OFF_Id,
				FST_Id = FST_Id,
				key = key,
				integerValue = integerValue,
				dateValue = dateValue,
				stringValue = stringValue,
				decimalValue = decimalValue
			}, null);
		}

		public int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName, string FSF_StoragePath)
		{
			return _callerBase.RestCall<int>($"/FileStoragePollerService/SaveFileStorageFile/", new PollerServiceSaveFileStorageFileParameter()
			{
				OFF_Id = OFF_Id,
				FSF_Id = FSF_Id,
				FSF_FST_Id = FSF_FST_Id,
				FSF_FFT_Id = FSF_FFT_Id,
				FSF_OriginalFileName = FSF_OriginalFileName,
				FSF_StoragePath = FSF_StoragePath
			}, null);
		}

		/// <summary>
		/// Only the key is sent; no office id is part of this request.
		/// </summary>
		public bool ValidateFileStorageWebAccessKey(string key)
		{
			return _callerBase.RestCall<bool>($"/FileStoragePollerService/ValidateFileStorageWebAccessKey/", new PollerServiceValidateFileStorageWebAccessKeyParameter()
			{
				key = key
			}, null);
		}




	}
}
