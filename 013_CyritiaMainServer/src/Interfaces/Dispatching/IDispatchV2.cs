using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Loads dispatch data: deliveries, positions, queues, working sessions, messages, customers,
/// settings and verifications.
/// </summary>
public interface IDispatchV2
{
    /// <summary>
    /// Loads the specified deliveries and returns the delivery together with all belonging packages
    /// and their scan logs and the cross border consignments.
    /// </summary>
    /// <param name="dels">the list specifying the office id and deliveryId</param>
    /// <returns>the updated deliveries including all belonging entities</returns>
    DataContainer GetMultipleDeliveries(List<OfficeIdAndId> dels);

    /// <summary>
    /// Loads the specified positions
    /// </summary>
    /// <param name="pols">the list specifying the office id and the positionId</param>
    /// <returns>the list of loaded positions</returns>
    DataContainer GetMultiplePositions(List<OfficeIdAndId> pols);

    /// <summary>
    /// Returns the queue position for the specified vehicle and driver including its complete history.
    /// </summary>
    /// <param name="OFF_Id">the office id of the office generating the lookup in case of a foreign transport.</param>
    /// <param name="VHC_Id">the queued vehicleId</param>
    /// <param name="EMP_Id">the queued employeeId</param>
    /// <returns>the queue position including queue history</returns>
    QueuePosition GetSingleQueuePosition(int OFF_Id, int VHC_Id, int EMP_Id);

    /// <summary>
    /// Returns the employee and vehicle working session
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="WSE_Id"></param>
    /// <returns>the workingsession record</returns>
    Cyritia.Main.Model.Dispatch.WorkingSession GetSingleWorkingSession(int OFF_Id, int WSE_Id);

    /// <summary>
    /// Returns a shipment change including the count of open changes for the same shipment
    /// </summary>
    /// <param name="OFF_Id">the office id part of the change id</param>
    /// <param name="SCA_Id">the shipment change id to return</param>
    /// <returns>the specified shipment change record</returns>
    ShipmentChange GetSingleShipmentChange(int OFF_Id, int SCA_Id);

    /// <summary>
    /// Returns a single free text message from any status (incoming/outgoing, confirmed/unconfirmed, awaiting or noticed)
    /// </summary>
    /// <param name="OFF_Id">the office id of the office sending the message</param>
    /// <param name="FTM_Id">the message id of the message</param>
    /// <returns>the message to return</returns>
    FreeTextMessage GetSingleFreeTextMessage(int OFF_Id, int FTM_Id);

    /// <summary>
    /// Returns a single customer loaded with its pairs (for pricing) and all its email-addresses
    /// </summary>
    /// <param name="OFF_Id">the office id of the office requesting the customer</param>
    /// <param name="CUS_Id">the customerId of the customer to load</param>
    /// <returns>the loaded customer</returns>
    Cyritia.Main.Model.Dispatch.Customer GetSingleCustomer(int OFF_Id, int CUS_Id);

    /// <summary>
    /// Returns free text messages from the acutal office. They could be awaiting reception confirmation, awaiting noticing or already noticed.
    /// </summary>
    /// <param name="OFF_Id">the office id of the office id generating the filter request</param>
    /// <param name="dateFrom">only return not confirmed and awaiting (whether incoming or outgoing) plus confirmed or noticed within this dateinterval</param>
    /// <param name="dateTo">only return not confirmed and awaiting (whether incoming or outgoing) plus confirmed or noticed within this dateinterval</param>
    /// <returns>records embedded in a container.</returns>
    List<FreeTextMessage> GetFreeTextMessages(int OFF_Id, DateTime dateFrom, DateTime dateTo);

    /// <summary>
    /// Returns all vehicles/employees (in one single response) optimized for the office requesting, so:
    /// Same374Offifce gets 1000 records, the others only 300.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <returns>a combined record containing all employee and vehicle record incl. virtual resources</returns>
    DataContainer GetAll(int OFF_Id, List<int> REG_Ids);

    /// <summary>
    /// Sends back a collection of the user's settings model for the states window and related entities:
    /// Auto requests, negagive warning settings and overview filters.
    /// If USR_Id is not included, an error will be thrown.
    /// If either SWG_Id is null or not found in the office entity, the users last chosen settings will be included in the response. If none found, a message will be included.
    /// If SWG_Id is not found in the office entity after null abobe or specific SWG_Id, a message will be included.
    /// If USR_Id is included but no auto requests are related to it, no auto requests will be loaded. Then the method will check with auto requests of type SASetting and the specified REG_Id. First match returned.
    /// Negative warning settings : If USR_Id is included but no negative warning settings are related to it, default values will be loaded.
    /// </summary>
    /// <param name="OFF_Id">the office id forwarded by the command classes</param>
    /// <param name="SWG_Id">the state window id so best matching setting is loaded (if any)</param>
    /// <param name="USR_Id">the userid necessary to act</param>
    /// <returns></returns>
    StateWindowSettings GetSettingsData(int OFF_Id, int SWG_Id, int USR_Id);

    /// <summary>
    /// Returns all necessary data for the verificayion screen:
    /// verifications, shipments, customers, addresses (supplier+receiver), vehicles, employees, permanent alerts and temperature data. 
    /// </summary>
    /// <param name="OFF_Id">the office id forwarded by the command classes</param>
    /// <param name="REG_Ids">the list of regions to include. Should be one ore to the max of what the user has available.</param>
    /// <param name="DateFrom">If null, all verifications will be returned (groups that has no subset match filter). Else, only the verifications since the specified time will be returned</param>
    /// <param name="secondsBehind">Only special devices report now and then. For those devices, we want to share their temp data on verification row with what was recently received.</param>
    /// <returns></returns>
    VerificationData GetVerificationData(int OFF_Id, List<int> REG_Ids, DateTime? DateFrom, int secondsBehind);


    /// <summary>
    /// Special hardcoded query. Returns incomplete tempererature data for registrations belonging to receiving office id.
    /// </summary>
    /// <param name="OFF_Id">the id of the receiving office id, but could also be foreign (where we receive but not own the regstrations)</param>
    /// <returns></returns>
    List<TemperatureLogData> GetInvalidLogData(int OFF_Id);
}
