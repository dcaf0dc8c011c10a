using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for DispatchV2GetMultipleDeliveries.
/// </summary>
public class DispatchV2GetMultipleDeliveriesParameter
{
    /// <summary>
    /// List of delivery office id and id.
    /// </summary>
    public List<OfficeIdAndId> dels { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetMultiplePositions.
/// </summary>
public class DispatchV2GetMultiplePositionsParameter
{
    /// <summary>
    /// List of position list office id and id.
    /// </summary>
    public List<OfficeIdAndId> pols { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSingleQueuePosition.
/// </summary>
public class DispatchV2GetSingleQueuePositionParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Vehicle id.
    /// </summary>
    public int VHC_Id { get; set; }

    /// <summary>
    /// Employee id.
    /// </summary>
    public int EMP_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSingleWorkingSession.
/// </summary>
public class DispatchV2GetSingleWorkingSessionParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Working session id.
    /// </summary>
    public int WSE_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSingleShipmentChange.
/// </summary>
public class DispatchV2GetSingleShipmentChangeParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Shipment change id.
    /// </summary>
    public int SCA_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSingleFreeTextMessage.
/// </summary>
public class DispatchV2GetSingleFreeTextMessageParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Free text message id.
    /// </summary>
    public int FTM_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSingleCustomer.
/// </summary>
public class DispatchV2GetSingleCustomerParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Customer id.
    /// </summary>
    public int CUS_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetFreeTextMessages.
/// </summary>
public class DispatchV2GetFreeTextMessagesParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Date from.
    /// </summary>
    public DateTime dateFrom { get; set; }

    /// <summary>
    /// Date to.
    /// </summary>
    public DateTime dateTo { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetAll.
/// </summary>
public class DispatchV2GetAllParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// List of region ids.
    /// </summary>
    public List<int> REG_Ids { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetSettingsData.
/// </summary>
public class DispatchV2GetSettingsDataParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Work group id.
    /// </summary>
    public int SWG_Id { get; set; }

    /// <summary>
    /// User id.
    /// </summary>
    public int USR_Id { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetVerificationData.
/// </summary>
public class DispatchV2GetVerificationDataParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// List of region ids.
    /// </summary>
    public List<int> REG_Ids { get; set; }

    /// <summary>
    /// Date from.
    /// </summary>
    public DateTime? DateFrom { get; set; }

    /// <summary>
    /// Seconds behind.
    /// </summary>
    public int secondsBehind { get; set; }
}

/// <summary>
/// Parameter for DispatchV2GetInvalidLogData.
/// </summary>
public class DispatchV2GetInvalidLogDataParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}
