/*
 * Lets callers run each OffTime operation either in process or over REST, with the inherited
 * LocalCall flag picking the path on every call. On the local path each method passes its
 * arguments unchanged to the server-side OffTime object reached through ServerReference. On the
 * remote path it copies them into a parameter object for that method and hands it to RestCall with
 * a route. ParentId reaches the server object through the property setter on the local path, and
 * it travels inside every parameter object on the remote path.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists;

public class OffTime : CallerBase, IChildK2ServerComponent, IOffTime
{
    private int _parentId;

    /// <summary>
    /// Casts the untyped reference from CallerBase on each access. The cast throws
    /// InvalidCastException unless that object is the server OffTime type, which is what
    /// CreateServerReferenceInstance builds.
    /// </summary>
    Cyritia.Main.Server.Economy.PriceLists.OffTime ServerReference => (Cyritia.Main.Server.Economy.PriceLists.OffTime) UntypedServerReference;


    #region IChildK2ServerComponent

    /// <summary>
    /// Builds the in-process server object from the inherited connection settings and logger. The
    /// local branch of each method below ends up calling this object.
    /// </summary>
    public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
    {
        return new Cyritia.Main.Server.Economy.PriceLists.OffTime(ConnectionSettings, CyritiaLogger);
    }

    /// <summary>
    /// The remote path reads this on every request and copies it into ParentId_Transport. The local
    /// server object gets the value only through this setter.
    /// </summary>
    public int ParentId
    {
        get { return _parentId; }

        set
        {
            _parentId = value;

            // When LocalCall is false, the server object is left alone here and the value goes out
            // with each request instead.
            if (LocalCall)
            {
                this.ServerReference.ParentId = value;
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns the bool from whichever path ran, without changing it, so callers see the same
    /// result type locally and remotely.
    /// </summary>
    public bool SetName(int OFF_Id, int OTI_Id, string OTI_Name)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetName(OFF_Id, OTI_Id, OTI_Name);
        }
        else
        {
            // The route names this proxy's group and method and ends with a slash. Both the route
            // and the parameter type must match the remote endpoint, or the two paths stop
            // reaching the same operation.
            return this.RestCall<bool>("/EconomyPriceListsOffTime/SetName/",
                new OffTimeSetNameParameter
                    {OFF_Id = OFF_Id,OTI_Id = OTI_Id,OTI_Name = OTI_Name, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetAllSingle(int OFF_Id, int OTI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAllSingle(OFF_Id, OTI_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTime/GetAllSingle/",
                new OffTimeGetAllSingleParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Unlike the other reads here, this takes OTG_Id rather than OTI_Id and passes it under that
    /// same name on both paths.
    /// </summary>
    public DataSet GetAll(int OFF_Id, int OTG_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetAll(OFF_Id, OTG_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTime/GetAll/",
                new OffTimeGetAllParameter {OFF_Id = OFF_Id,OTG_Id = OTG_Id, ParentId_Transport = this.ParentId});
        }
    }

    public DataSet GetSingle(int OFF_Id, int OTI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.GetSingle(OFF_Id, OTI_Id);
        }
        else
        {
            return this.RestCall<DataSet>("/EconomyPriceListsOffTime/GetSingle/",
                new OffTimeGetSingleParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Nine values go across, including NodaTime LocalDate and LocalTime values set on the
    /// parameter object as they are. A new field has to be added to the server call and to this
    /// initializer together to keep both paths alike.
    /// </summary>
    public int Save(int OFF_Id, int OTI_Id, int OTI_OTG_Id, LocalDate OTI_Date, LocalTime OTI_StartTime,
        LocalTime OTI_EndTime, decimal OTI_PriceFactor, bool OTI_RepeatWeekday, bool OTI_RepeatTime)
    {
        if (LocalCall)
        {
            return this.ServerReference.Save(OFF_Id, OTI_Id, OTI_OTG_Id, OTI_Date, OTI_StartTime, OTI_EndTime,
                OTI_PriceFactor, OTI_RepeatWeekday, OTI_RepeatTime);
        }
        else
        {
            return this.RestCall<int>("/EconomyPriceListsOffTime/Save/",
                new OffTimeSaveParameter
                {
                    OFF_Id = OFF_Id,
                    OTI_Id = OTI_Id,
                    OTI_OTG_Id = OTI_OTG_Id,
                    OTI_Date = OTI_Date,
                    OTI_StartTime = OTI_StartTime,
                    OTI_EndTime = OTI_EndTime,
                    OTI_PriceFactor = OTI_PriceFactor,
                    OTI_RepeatWeekday = OTI_RepeatWeekday,
                    OTI_RepeatTime = OTI_RepeatTime,
                    ParentId_Transport = this.ParentId
                });
        }
    }

    /// <summary>
    /// CheckDelete and Delete are separate calls, each with its own round trip when remote. This
    /// proxy never calls one before the other.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int OTI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.CheckDelete(OFF_Id, OTI_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/CheckDelete/",
                new OffTimeCheckDeleteParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id, ParentId_Transport = this.ParentId});
        }
    }

    public bool Delete(int OFF_Id, int OTI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.Delete(OFF_Id, OTI_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/Delete/",
                new OffTimeDeleteParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// The second argument is named ItemId and goes into the parameter's ItemId property rather
    /// than OTI_Id.
    /// </summary>
    public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/ChangeOrderAlpha/",
                new OffTimeChangeOrderAlphaParameter {OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = this.ParentId});
        }
    }

    /// <summary>
    /// Up is only forwarded; this proxy makes no ordering decision itself.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int OTI_Id, bool Up)
    {
        if (LocalCall)
        {
            return this.ServerReference.ChangeOrder(OFF_Id, OTI_Id, Up);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/ChangeOrder/",
                new OffTimeChangeOrderParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id,Up = Up, ParentId_Transport = this.ParentId});
        }
    }

    public bool SetActive(int OFF_Id, int OTI_Id, bool OTI_Active)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetActive(OFF_Id, OTI_Id, OTI_Active);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/SetActive/",
                new OffTimeSetActiveParameter
                {
                    OFF_Id = OFF_Id,
                    OTI_Id = OTI_Id,
                    OTI_Active = OTI_Active,
                    ParentId_Transport = this.ParentId
                });
        }
    }

    public bool SetDefault(int OFF_Id, int OTI_Id)
    {
        if (LocalCall)
        {
            return this.ServerReference.SetDefault(OFF_Id, OTI_Id);
        }
        else
        {
            return this.RestCall<bool>("/EconomyPriceListsOffTime/SetDefault/",
                new OffTimeSetDefaultParameter {OFF_Id = OFF_Id,OTI_Id = OTI_Id, ParentId_Transport = this.ParentId});
        }
    }
}
