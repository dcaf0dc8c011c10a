/*
 * Offers one interface for PriceAddServiceType operations and for the service types allowed for
 * them. Each call runs either in process on the server PriceAddServiceType object or remotely via
 * RestCall, as the inherited LocalCall flag decides. Both branches of a method receive the same
 * arguments. Only the remote branch also carries ParentId_Transport, read from ParentId at call
 * time, because the local server object got ParentId from the setter instead. Reads return
 * DataSet, most updates return bool, Save and Copy return int, and one method returns a string.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists;

public class PriceAddServiceType : CallerBase, IChildK2ServerComponent, IPriceAddServiceType
{
    private int _parentId;

    /// <summary>
    /// Casts the base class's untyped reference on every access. It throws InvalidCastException
    /// unless that object is the server PriceAddServiceType that CreateServerReferenceInstance
    /// returns.
    /// </summary>
    Cyritia.Main.Server.Economy.PriceLists.PriceAddServiceType ServerReference => (Cyritia.Main.Server.Economy.PriceLists.PriceAddServiceType) UntypedServerReference;


    #region IChildK2ServerComponent
    /// <summary>
    /// Builds the in-process server object from the inherited connection settings and logger. Every
    /// local branch below calls into it.
    /// </summary>
    public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
    {
        return new Cyritia.Main.Server.Economy.PriceLists.PriceAddServiceType(ConnectionSettings, CyritiaLogger);
    }

    /// <summary>
    /// Kept here so each remote request can copy it into ParentId_Transport.
    /// </summary>
    public int ParentId
    {
        get { return _parentId; }

        set
        {
            _parentId = value;

            // Only the local path needs the server object updated. The remote path sends the
            // stored value with every request instead.
            if (LocalCall)
            {
                this.ServerReference.ParentId = value;
            }
        }
    }
    #endregion


    /// <summary>
    /// Returns the bool produced by whichever path ran; the proxy adds no check of its own.
    /// </summary>
    public bool SetName(int OFF_Id, int PAT_Id, string PAT_Name)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetName(OFF_Id, PAT_Id, PAT_Name);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/SetName/",
                new PriceAddServiceTypeSetNameParameter
                    {OFF_Id = OFF_Id,PAT_Id = PAT_Id,PAT_Name = PAT_Name, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetAllSingle(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAllSingle(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsPriceAddServiceType/GetAllSingle/",
                new PriceAddServiceTypeGetAllSingleParameter {OFF_Id = OFF_Id,PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// This is the only method returning a string. RestCall&lt;string&gt; carries it back on the
    /// remote path, and this proxy does not inspect an empty or null result from either path.
    /// </summary>
    public string GetAddServiceTypeDescription(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAddServiceTypeDescription(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<string>("/EconomyPriceListsPriceAddServiceType/GetAddServiceTypeDescription/",
                new PriceAddServiceTypeGetAddServiceTypeDescriptionParameter {OFF_Id = OFF_Id, PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Selects by SEL_Id, while GetAllowedServiceTypes selects by PAT_Id. Both return the DataSet
    /// produced by the chosen path.
    /// </summary>
    public DataSet GetAllServiceTypes(int OFF_Id, int SEL_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAllServiceTypes(OFF_Id, SEL_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsPriceAddServiceType/GetAllServiceTypes/",
                new PriceAddServiceTypeGetAllServiceTypesParameter {OFF_Id = OFF_Id,SEL_Id = SEL_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Allow is forwarded as is together with PAT_Id and PST_Id. This proxy runs no check first,
    /// and the bool result comes only from the path that ran.
    /// </summary>
    public bool SetAllowedServiceType(int OFF_Id, int PAT_Id, int PST_Id, bool Allow)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetAllowedServiceType(OFF_Id, PAT_Id, PST_Id, Allow);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/SetAllowedServiceType/",
                new PriceAddServiceTypeSetAllowedServiceTypeParameter
                    {OFF_Id = OFF_Id,PAT_Id = PAT_Id,PST_Id = PST_Id,Allow = Allow, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetAllowedServiceTypes(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAllowedServiceTypes(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsPriceAddServiceType/GetAllowedServiceTypes/",
                new PriceAddServiceTypeGetAllowedServiceTypesParameter {OFF_Id = OFF_Id, PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Takes SEL_Id like GetAllServiceTypes but goes to a different server method and route.
    /// </summary>
    public DataSet GetAll(int OFF_Id, int SEL_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAll(OFF_Id, SEL_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsPriceAddServiceType/GetAll/",
                new PriceAddServiceTypeGetAllParameter {OFF_Id = OFF_Id,SEL_Id = SEL_Id, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetSingle(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetSingle(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsPriceAddServiceType/GetSingle/",
                new PriceAddServiceTypeGetSingleParameter {OFF_Id = OFF_Id, PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Eight values go across. PAT_SEL_Id is a separate argument from the SEL_Id the listing
    /// methods take, and the three bool flags are sent under their own property names. Adding a
    /// field means changing the server call and this initializer together so both paths stay equal.
    /// </summary>
    public int Save(int OFF_Id, int PAT_Id, int PAT_SEL_Id, string PAT_Name, string PAT_Descr, bool PAT_DisplayInMenu,
        bool PAT_AvailInternet, bool PAT_AvailableInMobileDevice)
    {
        if (LocalCall)
        {
            return this.ServerReference.Save(OFF_Id, PAT_Id, PAT_SEL_Id, PAT_Name, PAT_Descr, PAT_DisplayInMenu,
                PAT_AvailInternet, PAT_AvailableInMobileDevice);
        }
        else
        {
            return this.RestCall<int>("/EconomyPriceListsPriceAddServiceType/Save/",
                new PriceAddServiceTypeSaveParameter
                    {OFF_Id = OFF_Id,PAT_Id = PAT_Id,PAT_SEL_Id = PAT_SEL_Id,PAT_Name = PAT_Name,PAT_Descr = PAT_Descr,PAT_DisplayInMenu = PAT_DisplayInMenu,PAT_AvailInternet = PAT_AvailInternet,PAT_AvailableInMobileDevice = PAT_AvailableInMobileDevice, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// CheckDelete is its own call, separate from Delete, and is not invoked by Delete here. A
    /// caller wanting both needs two calls, and two round trips on the remote path.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.CheckDelete(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/CheckDelete/",
                new PriceAddServiceTypeCheckDeleteParameter {OFF_Id = OFF_Id,PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    public bool Delete(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.Delete(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/Delete/",
                new PriceAddServiceTypeDeleteParameter {OFF_Id = OFF_Id, PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// The second argument is named ItemId, not PAT_Id, and goes into the parameter's ItemId
    /// property under that name.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/ChangeOrderAlpha/",
                new PriceAddServiceTypeChangeOrderAlphaParameter {OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Up is only forwarded; the proxy decides nothing about order itself.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrder(OFF_Id, PAT_Id, Up);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/ChangeOrder/",
                new PriceAddServiceTypeChangeOrderParameter {OFF_Id = OFF_Id,PAT_Id = PAT_Id,Up = Up, ParentId_Transport = this.ParentId});
        }
    }

    public bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetActive(OFF_Id, PAT_Id, PAT_Active);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/SetActive/",
                new PriceAddServiceTypeSetActiveParameter
                    {OFF_Id = OFF_Id,PAT_Id = PAT_Id,PAT_Active = PAT_Active, ParentId_Transport = this.ParentId});
        }
    }

    public bool SetDefault(int OFF_Id, int PAT_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetDefault(OFF_Id, PAT_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/SetDefault/",
                new PriceAddServiceTypeSetDefaultParameter {OFF_Id = OFF_Id, PAT_Id = PAT_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Takes one PAT_Id and a target SEL_Id_To and returns an int from either path. CopyRoot
    /// instead takes a source and a target SEL_Id and returns only a bool.
    /// </summary>
    public int Copy(int OFF_Id, int PAT_Id, int SEL_Id_To)
    {
        if (LocalCall)
        {
            return this.ServerReference.Copy(OFF_Id, PAT_Id, SEL_Id_To);
        }
        else
        {
            return this.RestCall<int>("/EconomyPriceListsPriceAddServiceType/Copy/",
                new PriceAddServiceTypeCopyParameter {OFF_Id = OFF_Id,PAT_Id = PAT_Id,SEL_Id_To = SEL_Id_To, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// SEL_Id_From and SEL_Id_To keep their order on both paths, so call sites must pass the source
    /// first.
    /// </summary>
    public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
    {
        if (LocalCall)
        {
            return this.ServerReference.CopyRoot(OFF_Id, SEL_Id_From, SEL_Id_To);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/CopyRoot/",
                new PriceAddServiceTypeCopyRootParameter
                    {OFF_Id = OFF_Id,SEL_Id_From = SEL_Id_From,SEL_Id_To = SEL_Id_To, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Both ids are PAT_Id values. The proxy keeps them under PAT_Id_Move and PAT_Id_Target in that
    /// order on both paths, so call sites must not swap them.
    /// </summary>
    public bool ChangeOrderDrag(int OFF_Id, int PAT_Id_Move, int PAT_Id_Target)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrderDrag(OFF_Id, PAT_Id_Move, PAT_Id_Target);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsPriceAddServiceType/ChangeOrderDrag/",
                new PriceAddServiceTypeChangeOrderDragParameter
                    {OFF_Id = OFF_Id,PAT_Id_Move = PAT_Id_Move,PAT_Id_Target = PAT_Id_Target, ParentId_Transport = this.ParentId});
        }
    }
}
