/*
 * Sends editor requests for service price lists to a remote service. Each method wraps its
 * arguments in a parameter object named after it and hands that object, with a route under
 * /EconomyPriceListsServiceList/, to RestCall on the injected caller. The value returned is typed
 * to match the method. Apart from that caller the class holds no state, so the methods are
 * independent round trips with no local validation or caching.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists;

public class ServiceList : IEditorDataAccess, IServiceList
{
    /// <summary>
    /// Set by the constructor and read by every method. Without it this class cannot reach the
    /// service.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public ServiceList(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Needs the Model. prefix because, inside this class, ServiceList names the proxy class and
    /// not the model.
    /// </summary>
    public Model.ServiceList GetNew(int OFF_Id)
    {
        ServiceListGetNewParameter serviceListGetNewParameter = new() { OFF_Id = OFF_Id };
        return _callerBase.RestCall<Model.ServiceList>("/EconomyPriceListsServiceList/GetNew/", serviceListGetNewParameter);
    }

    /// <summary>
    /// The list returned is the service's reply after the default is set; nothing is merged
    /// locally.
    /// </summary>
    public List<Model.ServiceList> SetDefault(int OFF_Id, int SEL_Id)
    {
        ServiceListSetDefaultParameter serviceListSetDefaultParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id };
        return _callerBase.RestCall<List<Model.ServiceList>>("/EconomyPriceListsServiceList/SetDefault/", serviceListSetDefaultParameter);
    }

    public bool SetActive(int OFF_Id, int SEL_Id, bool SEL_Active)
    {
        ServiceListSetActiveParameter serviceListSetActiveParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id, SEL_Active = SEL_Active };
        return _callerBase.RestCall<bool>("/EconomyPriceListsServiceList/SetActive/", serviceListSetActiveParameter);
    }

    /// <summary>
    /// Reports whether a delete would be allowed. Delete itself does not call it.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int SEL_Id)
    {
        ServiceListCheckDeleteParameter serviceListCheckDeleteParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id };
        return _callerBase.RestCall<bool>("/EconomyPriceListsServiceList/CheckDelete/", serviceListCheckDeleteParameter);
    }

    public bool Delete(int OFF_Id, int SEL_Id)
    {
        ServiceListDeleteParameter serviceListDeleteParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id };
        return _callerBase.RestCall<bool>("/EconomyPriceListsServiceList/Delete/", serviceListDeleteParameter);
    }

    public bool ChangeOrder(int OFF_Id, int SEL_Id, bool Up)
    {
        ServiceListChangeOrderParameter serviceListChangeOrderParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id, Up = Up };
        return _callerBase.RestCall<bool>("/EconomyPriceListsServiceList/ChangeOrder/", serviceListChangeOrderParameter);
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        ServiceListChangeOrderAlphaParameter serviceListChangeOrderAlphaParameter = new() { OFF_Id = OFF_Id, falling = falling };
        return _callerBase.RestCall<bool>("/EconomyPriceListsServiceList/ChangeOrderAlpha/", serviceListChangeOrderAlphaParameter);
    }

    /// <summary>
    /// activeOnly is forwarded unchanged, and the service does the filtering.
    /// </summary>
    public List<Model.ServiceList> Search(int OFF_Id, bool activeOnly)
    {
        ServiceListSearchParameter serviceListSearchParameter = new() { OFF_Id = OFF_Id, activeOnly = activeOnly };
        return _callerBase.RestCall<List<Model.ServiceList>>("/EconomyPriceListsServiceList/Search/", serviceListSearchParameter);
    }

    public Model.ServiceList GetSingle(int OFF_Id, int SEL_Id)
    {
        ServiceListGetSingleParameter serviceListGetSingleParameter = new() { OFF_Id = OFF_Id, SEL_Id = SEL_Id };
        return _callerBase.RestCall<Model.ServiceList>("/EconomyPriceListsServiceList/GetSingle/", serviceListGetSingleParameter);
    }

    /// <summary>
    /// The model is sent as the only field of its parameter object. The NoResult reply is
    /// discarded, so a failure reaches the caller only as an exception from RestCall.
    /// </summary>
    public void Save(Model.ServiceList mod)
    {
        ServiceListSaveParameter serviceListSaveParameter = new() { mod = mod };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyPriceListsServiceList/Save/", serviceListSaveParameter);
    }
}
