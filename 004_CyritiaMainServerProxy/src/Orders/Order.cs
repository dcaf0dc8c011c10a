/*
 * Forwards general order operations to the injected caller. These include delivery and
 * working-session lookups, reference lists such as currencies and expense types, container
 * availability, package ids, delete checks, credit checks and direct payments. Each method packs
 * its arguments into a parameter object named after the class and method and sends it with the
 * route /OrdersOrder/ plus the method name. It returns RestCall's typed result unchanged. There is
 * no cache or shared state besides the caller, so the calls are independent and may come in any
 * order.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Collections.Generic;
using System.Data;
using ServerModel = Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class Order : IOrder
    {
        /// <summary>
        /// Set once in the constructor and read by every method. Each call hands it a route string
        /// and a freshly built parameter object.
        /// </summary>
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// Stores the caller as given. A null caller is accepted here and shows up as a
        /// NullReferenceException at the first method call.
        /// </summary>
        public Order(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        public DataSet GetDeliveryMinimal(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetDeliveryMinimal/", new OrderGetDeliveryMinimalParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// The only call here that returns a decimal. The value comes straight from
        /// RestCall&lt;decimal&gt; with no rounding or range check.
        /// </summary>
        public decimal GetAddServiceTypeOffTimeFactor(int OFF_Id, int PLI_Id, int PAT_Id)
        {
            return _callerBase.RestCall<decimal>("/OrdersOrder/GetAddServiceTypeOffTimeFactor/", new OrderGetAddServiceTypeOffTimeFactorParameter { OFF_Id = OFF_Id, PLI_Id = PLI_Id, PAT_Id = PAT_Id });
        }
        public DataSet GetExpenseTypes(int OFF_Id, int PLI_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetExpenseTypes/", new OrderGetExpenseTypesParameter { OFF_Id = OFF_Id, PLI_Id = PLI_Id });
        }
        public DataSet GetCurrencies(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetCurrencies/", new OrderGetCurrenciesParameter { OFF_Id = OFF_Id });
        }
        /// <summary>
        /// Unlike GetCollectionFreights, which takes DateTime bounds, this call takes NodaTime
        /// LocalDate values for its date range.
        /// </summary>
        public DataSet GetContainersAvailable(int OFF_Id, int CON_COT_Id, NodaTime.LocalDate DateFrom, NodaTime.LocalDate DateTo)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetContainersAvailable/", new OrderGetContainersAvailableParameter { OFF_Id = OFF_Id, CON_COT_Id = CON_COT_Id, DateFrom = DateFrom, DateTo = DateTo });
        }
        public int GetOfficeIdForDelivery(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrder/GetOfficeIdForDelivery/", new OrderGetOfficeIdForDeliveryParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        public bool SetAsPayingCustomer(int OFF_Id, int CUS_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrder/SetAsPayingCustomer/", new OrderSetAsPayingCustomerParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id });
        }
        public DataSet GetCollectionFreights(int OFF_Id, DateTime DateFrom, DateTime DateTo)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetCollectionFreights/", new OrderGetCollectionFreightsParameter { OFF_Id = OFF_Id, DateFrom = DateFrom, DateTo = DateTo });
        }
        public string GetPackageId(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id)
        {
            return _callerBase.RestCall<string>("/OrdersOrder/GetPackageId/", new OrderGetPackageIdParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, PST_Id = PST_Id, PCA_Id = PCA_Id });
        }
        /// <summary>
        /// Shares the four id arguments of GetPackageId and adds NumberOfPackageIds. It returns a
        /// list of strings instead of one string, passed back as RestCall yields it.
        /// </summary>
        public List<string> GetPackageIds(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id, int NumberOfPackageIds)
        {
            return _callerBase.RestCall<List<string>>("/OrdersOrder/GetPackageIds/", new OrderGetPackageIdsParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, PST_Id = PST_Id, PCA_Id = PCA_Id, NumberOfPackageIds = NumberOfPackageIds });
        }
        /// <summary>
        /// The three CheckDelete methods differ only in the id they send (PAS_Id, PEX_Id or DEX_Id)
        /// and in their route. Each returns the bool from RestCall.
        /// </summary>
        public bool CheckDeleteAddService(int OFF_Id, int PAS_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrder/CheckDeleteAddService/", new OrderCheckDeleteAddServiceParameter { OFF_Id = OFF_Id, PAS_Id = PAS_Id });
        }
        public bool CheckDeleteExpense(int OFF_Id, int PEX_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrder/CheckDeleteExpense/", new OrderCheckDeleteExpenseParameter { OFF_Id = OFF_Id, PEX_Id = PEX_Id });
        }
        public bool CheckDeleteDirectExpense(int OFF_Id, int DEX_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrder/CheckDeleteDirectExpense/", new OrderCheckDeleteDirectExpenseParameter { OFF_Id = OFF_Id, DEX_Id = DEX_Id });
        }
        /// <summary>
        /// Returns a DataSet rather than a bool like the delete checks, with its tables passed back
        /// as RestCall yields them.
        /// </summary>
        public DataSet CheckCustomerCredit(int OFF_Id, int CUS_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/CheckCustomerCredit/", new OrderCheckCustomerCreditParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id });
        }
        /// <summary>
        /// Fetches a working session by its own id, whereas GetWorkingSession selects one by
        /// employee and vehicle ids.
        /// </summary>
        public DataSet GetWorkingSessionById(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetWorkingSessionById/", new OrderGetWorkingSessionByIdParameter { OFF_Id = OFF_Id, WSE_Id = WSE_Id });
        }
        public DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrder/GetWorkingSession/", new OrderGetWorkingSessionParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id });
        }
        /// <summary>
        /// RegisterDirectPaymentOld and RegisterDirectPayment have identical signatures and
        /// parameter properties; only the route and parameter type differ. Calling the wrong one
        /// changes which route is used, and the compiler does not catch it.
        /// </summary>
        public List<ServerModel.DeliveryReceiptInformation> RegisterDirectPaymentOld(int OFF_Id, int DEL_Id, int BAA_Id, int USR_Id, NodaTime.LocalDate REC_PaymentDate)
        {
            return _callerBase.RestCall<List<ServerModel.DeliveryReceiptInformation>>("/OrdersOrder/RegisterDirectPaymentOld/", new OrderRegisterDirectPaymentOldParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, BAA_Id = BAA_Id, USR_Id = USR_Id, REC_PaymentDate = REC_PaymentDate });
        }
        public List<ServerModel.DeliveryReceiptInformation> RegisterDirectPayment(int OFF_Id, int DEL_Id, int BAA_Id, int USR_Id, NodaTime.LocalDate REC_PaymentDate)
        {
            return _callerBase.RestCall<List<ServerModel.DeliveryReceiptInformation>>("/OrdersOrder/RegisterDirectPayment/", new OrderRegisterDirectPaymentParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, BAA_Id = BAA_Id, USR_Id = USR_Id, REC_PaymentDate = REC_PaymentDate });
        }
        /// <summary>
        /// Deletes by receipt id REC_Id and returns the same DeliveryReceiptInformation list type
        /// as the register calls. That type is named through the ServerModel alias for
        /// Cyritia.Main.Model.Order.
        /// </summary>
        public List<ServerModel.DeliveryReceiptInformation> DeleteDirectPayment(int OFF_Id, int REC_Id, int USR_Id)
        {
            return _callerBase.RestCall<List<ServerModel.DeliveryReceiptInformation>>("/OrdersOrder/DeleteDirectPayment/", new OrderDeleteDirectPaymentParameter { OFF_Id = OFF_Id, REC_Id = REC_Id, USR_Id = USR_Id });
        }
    }
}
