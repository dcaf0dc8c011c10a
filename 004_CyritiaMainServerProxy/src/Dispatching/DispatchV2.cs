/*
 * Each method copies its arguments into a matching parameter object and hands it to the injected
 * caller's RestCall. The route is the segment DispatchingDispatchV2 plus the method name, for
 * example "/DispatchingDispatchV2/GetAll/", and the reply comes back as the declared type. The
 * class keeps no state beyond the caller, so its methods can be called in any order. Batch lookups
 * take lists of OfficeIdAndId pairs, and single lookups take OFF_Id plus one record id.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching;

public class DispatchV2 : IDispatchV2
{
    /// <summary>
    /// This is the only dependency, and every request in this class goes through it.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public DispatchV2(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// The list is passed as is, so an empty or null list reaches RestCall unchanged and is not
    /// rejected or filtered here.
    /// </summary>
    public DataContainer GetMultipleDeliveries(List<OfficeIdAndId> dels)
    {
        var para = new DispatchV2GetMultipleDeliveriesParameter { dels = dels };
        return _callerBase.RestCall<DataContainer>("/DispatchingDispatchV2/GetMultipleDeliveries/", para);
    }

    public DataContainer GetMultiplePositions(List<OfficeIdAndId> pols)
    {
        var para = new DispatchV2GetMultiplePositionsParameter { pols = pols };
        return _callerBase.RestCall<DataContainer>("/DispatchingDispatchV2/GetMultiplePositions/", para);
    }

    public QueuePosition GetSingleQueuePosition(int OFF_Id, int VHC_Id, int EMP_Id)
    {
        var para = new DispatchV2GetSingleQueuePositionParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id, EMP_Id = EMP_Id };
        return _callerBase.RestCall<QueuePosition>("/DispatchingDispatchV2/GetSingleQueuePosition/", para);
    }

    /// <summary>
    /// Returns the Model.Dispatch variant of WorkingSession, not the Model.WorkingSession that
    /// DriverWorkingSession.GetWorkingSession2 returns.
    /// </summary>
    public Model.Dispatch.WorkingSession GetSingleWorkingSession(int OFF_Id, int WSE_Id)
    {
        var para = new DispatchV2GetSingleWorkingSessionParameter { OFF_Id = OFF_Id, WSE_Id = WSE_Id };
        return _callerBase.RestCall<Model.Dispatch.WorkingSession>("/DispatchingDispatchV2/GetSingleWorkingSession/", para);
    }

    public Model.Dispatch.ShipmentChange GetSingleShipmentChange(int OFF_Id, int SCA_Id)
    {
        var para = new DispatchV2GetSingleShipmentChangeParameter { OFF_Id = OFF_Id, SCA_Id = SCA_Id };
        return _callerBase.RestCall<Model.Dispatch.ShipmentChange>("/DispatchingDispatchV2/GetSingleShipmentChange/", para);
    }

    public Model.Dispatch.FreeTextMessage GetSingleFreeTextMessage(int OFF_Id, int FTM_Id)
    {
        var para = new DispatchV2GetSingleFreeTextMessageParameter { OFF_Id = OFF_Id, FTM_Id = FTM_Id };
        return _callerBase.RestCall<Model.Dispatch.FreeTextMessage>("/DispatchingDispatchV2/GetSingleFreeTextMessage/", para);
    }

    public Model.Dispatch.Customer GetSingleCustomer(int OFF_Id, int CUS_Id)
    {
        var para = new DispatchV2GetSingleCustomerParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id };
        return _callerBase.RestCall<Model.Dispatch.Customer>("/DispatchingDispatchV2/GetSingleCustomer/", para);
    }

    /// <summary>
    /// Both bounds go out exactly as given, and nothing here checks that dateFrom precedes dateTo
    /// or converts DateTime kinds.
    /// </summary>
    public List<Model.Dispatch.FreeTextMessage> GetFreeTextMessages(int OFF_Id, DateTime dateFrom, DateTime dateTo)
    {
        var para = new DispatchV2GetFreeTextMessagesParameter { OFF_Id = OFF_Id, dateFrom = dateFrom, dateTo = dateTo };
        return _callerBase.RestCall<List<Model.Dispatch.FreeTextMessage>>("/DispatchingDispatchV2/GetFreeTextMessages/", para);
    }

    /// <summary>
    /// REG_Ids is forwarded unchanged alongside OFF_Id, and an empty or null list is not
    /// special-cased here.
    /// </summary>
    public DataContainer GetAll(int OFF_Id, List<int> REG_Ids)
    {
        var para = new DispatchV2GetAllParameter { OFF_Id = OFF_Id, REG_Ids = REG_Ids };
        return _callerBase.RestCall<DataContainer>("/DispatchingDispatchV2/GetAll/", para);
    }

    public StateWindowSettings GetSettingsData(int OFF_Id, int SWG_Id, int USR_Id)
    {
        var para = new DispatchV2GetSettingsDataParameter { OFF_Id = OFF_Id, SWG_Id = SWG_Id, USR_Id = USR_Id };
        return _callerBase.RestCall<StateWindowSettings>("/DispatchingDispatchV2/GetSettingsData/", para);
    }

    /// <summary>
    /// DateFrom may be null and is forwarded as null, and secondsBehind is forwarded with no range
    /// check in this method.
    /// </summary>
    public VerificationData GetVerificationData(int OFF_Id, List<int> REG_Ids, DateTime? DateFrom, int secondsBehind)
    {
        var para = new DispatchV2GetVerificationDataParameter { OFF_Id = OFF_Id, REG_Ids = REG_Ids, DateFrom = DateFrom, secondsBehind = secondsBehind };
        return _callerBase.RestCall<VerificationData>("/DispatchingDispatchV2/GetVerificationData/", para);
    }

    /// <summary>
    /// Takes only OFF_Id, so this call carries no date or record filter of its own.
    /// </summary>
    public List<TemperatureLogData> GetInvalidLogData(int OFF_Id)
    {
        var para = new DispatchV2GetInvalidLogDataParameter { OFF_Id = OFF_Id };
        return _callerBase.RestCall<List<TemperatureLogData>>("/DispatchingDispatchV2/GetInvalidLogData/", para);
    }
}
