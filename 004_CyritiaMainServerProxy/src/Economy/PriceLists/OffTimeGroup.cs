/*
 * Forwards OffTimeGroup operations either straight to the in-process server OffTimeGroup or
 * through RestCall, deciding per call from the inherited LocalCall flag. Each method has the same
 * two branches. The local branch passes the arguments unchanged to ServerReference. The remote
 * branch copies them into a parameter object for that method, adds ParentId_Transport from the
 * ParentId property, and sends it under a route starting with /EconomyPriceListsOffTimeGroup/.
 * Both paths read ParentId state, so it has to be set before the calls that depend on it.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists;

public class OffTimeGroup : CallerBase, IChildK2ServerComponent, IOffTimeGroup
{
    private int _parentId;

    /// <summary>
    /// The cast on each access throws InvalidCastException unless the base reference holds the
    /// server OffTimeGroup type built by CreateServerReferenceInstance.
    /// </summary>
    Cyritia.Main.Server.Economy.PriceLists.OffTimeGroup ServerReference => (Cyritia.Main.Server.Economy.PriceLists.OffTimeGroup) UntypedServerReference;


    #region IChildK2ServerComponent
    /// <summary>
    /// Creates the server object from the inherited connection settings and logger; the local
    /// branch of every method here calls it.
    /// </summary>
    public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
    {
        return new Cyritia.Main.Server.Economy.PriceLists.OffTimeGroup(ConnectionSettings, CyritiaLogger);
    }

    /// <summary>
    /// The remote branches read this value at call time, while the local server object receives it
    /// only from this setter.
    /// </summary>
    public int ParentId
    {
        get { return _parentId; }

        set
        {
            _parentId = value;

            // The server object is updated only when LocalCall is true at the moment of setting.
            if (LocalCall)
            {
                this.ServerReference.ParentId = value;
            }
        }
    }
    #endregion


    /// <summary>
    /// Returns the bool from whichever path ran. The remote branch sends OTG_Name along with both
    /// ids.
    /// </summary>
    public bool SetName(int OFF_Id, int OTG_Id, string OTG_Name)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetName(OFF_Id, OTG_Id, OTG_Name);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/SetName/",
                new OffTimeGroupSetNameParameter
                    {OFF_Id = OFF_Id,OTG_Id = OTG_Id,OTG_Name = OTG_Name, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetAllSingle(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAllSingle(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTimeGroup/GetAllSingle/",
                new OffTimeGroupGetAllSingleParameter {OFF_Id = OFF_Id,OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// GetSingle and GetAllSingle take the same two ids but go to different server methods and
    /// routes, so the two are not interchangeable.
    /// </summary>
    public DataSet GetSingle(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetSingle(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTimeGroup/GetSingle/",
                new OffTimeGroupGetSingleParameter {OFF_Id = OFF_Id, OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Unlike the other writes, this also takes PLI_Id, the same value GetAll selects by. The int
    /// result comes back as is from either path.
    /// </summary>
    public int Save(int OFF_Id, int OTG_Id, int PLI_Id, string OTG_Name, string OTG_Descr)
    {
        if (LocalCall)
        {
            return this.ServerReference.Save(OFF_Id, OTG_Id, PLI_Id, OTG_Name, OTG_Descr);
        }
        else
        {
            return this.RestCall<int>("/EconomyPriceListsOffTimeGroup/Save/",
                new OffTimeGroupSaveParameter
                    {OFF_Id = OFF_Id,OTG_Id = OTG_Id,PLI_Id = PLI_Id,OTG_Name = OTG_Name,OTG_Descr = OTG_Descr, ParentId_Transport = this.ParentId});
        }
    }

    public bool CheckDelete(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.CheckDelete(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/CheckDelete/",
                new OffTimeGroupCheckDeleteParameter {OFF_Id = OFF_Id, OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    public bool Delete(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.Delete(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/Delete/",
                new OffTimeGroupDeleteParameter {OFF_Id = OFF_Id, OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Here the second argument is OTG_Id on both paths, whereas OffTime and PriceAddServiceType
    /// send ItemId for this operation.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrderAlpha(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/ChangeOrderAlpha/",
                new OffTimeGroupChangeOrderAlphaParameter {OFF_Id = OFF_Id, OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Up is forwarded unchanged; no ordering logic runs in this proxy.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int OTG_Id, bool Up)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrder(OFF_Id, OTG_Id, Up);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/ChangeOrder/",
                new OffTimeGroupChangeOrderParameter {OFF_Id = OFF_Id,OTG_Id = OTG_Id,Up = Up, ParentId_Transport = this.ParentId});
        }
    }

    public bool SetActive(int OFF_Id, int OTG_Id, bool OTG_Active)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetActive(OFF_Id, OTG_Id, OTG_Active);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/SetActive/",
                new OffTimeGroupSetActiveParameter
                    {OFF_Id = OFF_Id,OTG_Id = OTG_Id,OTG_Active = OTG_Active, ParentId_Transport = this.ParentId});
        }
    }

    public bool SetDefault(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetDefault(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTimeGroup/SetDefault/",
                new OffTimeGroupSetDefaultParameter {OFF_Id = OFF_Id, OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Selects by PLI_Id instead of OTG_Id but otherwise follows the same two-branch pattern, with
    /// the route and parameter type matching the method name.
    /// </summary>
    public DataSet GetAll(int OFF_Id, int PLI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAll(OFF_Id, PLI_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTimeGroup/GetAll/",
                new OffTimeGroupGetAllParameter {OFF_Id = OFF_Id,PLI_Id = PLI_Id, ParentId_Transport = this.ParentId});
        }
    }
}
