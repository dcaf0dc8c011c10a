/*
 * Wraps a cached customer-project model in an item that raises a change notification when a value
 * changes. Each CPR_ property reads either an inherited base field (Id, ParentId, Name, Code,
 * Default, Active) or a field of the held _model. Each private setter writes the value back and
 * raises OnPropertyChanged only when the value differs. GetData asks the cache data source for
 * matching rows, and Load fills every property from one model. The injected ICache serves the
 * read-only navigation members, which look up the owning customer and narrow its project numbers
 * and notification preferences to this project on each access.
 */
using AsyncAwaitBestPractices;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// The type argument is the cache model whose fields back most of the properties through _model.
/// </summary>
public class CustomerProject : CacheItem<Model.Cache.CustomerProject>
{
    /// <summary>
    /// Used only by Customer, ProjectNumbers (through Customer) and NotificationPreferences, never
    /// by Load or GetData. The constructor stores it without a check, so those members need a
    /// usable cache.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// The project id is kept in the inherited Id, so base-class code sees the same value. It is
    /// also the key that ProjectNumbers and NotificationPreferences match against.
    /// </summary>
    public int CPR_Id
    {
        get => Id;
        private set
        {
            // Every setter in these classes uses this guard: assigning the current value raises
            // nothing, so reloading an unchanged field makes no notification.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(CPR_Id));
            }
        }
    }

    /// <summary>
    /// The owning customer id is kept in the inherited ParentId. Customer and
    /// NotificationPreferences combine it with OFF_Id to reach the parent's data.
    /// </summary>
    public int CPR_CUS_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged(nameof(CPR_CUS_Id));
            }
        }
    }

    /// <summary>
    /// This property and the other ids and strings with no base-class counterpart live only on
    /// _model, and read and write that object directly.
    /// </summary>
    public int CPR_PLI_Id
    {
        get => _model.CPR_PLI_Id;
        private set
        {
            if (_model.CPR_PLI_Id != value)
            {
                _model.CPR_PLI_Id = value;
                OnPropertyChanged(nameof(CPR_PLI_Id));
            }
        }
    }

    public int CPR_COU_Id
    {
        get => _model.CPR_COU_Id;
        private set
        {
            if (_model.CPR_COU_Id != value)
            {
                _model.CPR_COU_Id = value;
                OnPropertyChanged(nameof(CPR_COU_Id));
            }
        }
    }

    public int CPR_CII_Id
    {
        get => _model.CPR_CII_Id;
        private set
        {
            if (_model.CPR_CII_Id != value)
            {
                _model.CPR_CII_Id = value;
                OnPropertyChanged(nameof(CPR_CII_Id));
            }
        }
    }

    public int CPR_IPC_Id
    {
        get => _model.CPR_IPC_Id;
        private set
        {
            if (_model.CPR_IPC_Id != value)
            {
                _model.CPR_IPC_Id = value;
                OnPropertyChanged(nameof(CPR_IPC_Id));
            }
        }
    }

    public int CPR_ITS_Id
    {
        get => _model.CPR_ITS_Id;
        private set
        {
            if (_model.CPR_ITS_Id != value)
            {
                _model.CPR_ITS_Id = value;
                OnPropertyChanged(nameof(CPR_ITS_Id));
            }
        }
    }

    public string CPR_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(CPR_Name));
            }
        }
    }

    public string CPR_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged(nameof(CPR_Code));
            }
        }
    }

    public string CPR_Descr
    {
        get => _model.CPR_Descr;
        private set
        {
            // Strings compare by value, so equal text in a different instance raises nothing,
            // while null versus an empty string counts as a change.
            if (_model.CPR_Descr != value)
            {
                _model.CPR_Descr = value;
                OnPropertyChanged(nameof(CPR_Descr));
            }
        }
    }

    public string CPR_Company
    {
        get => _model.CPR_Company;
        private set
        {
            if (_model.CPR_Company != value)
            {
                _model.CPR_Company = value;
                OnPropertyChanged(nameof(CPR_Company));
            }
        }
    }

    public string CPR_AddrLine1
    {
        get => _model.CPR_AddrLine1;
        private set
        {
            if (_model.CPR_AddrLine1 != value)
            {
                _model.CPR_AddrLine1 = value;
                OnPropertyChanged(nameof(CPR_AddrLine1));
            }
        }
    }

    public string CPR_AddrLine2
    {
        get => _model.CPR_AddrLine2;
        private set
        {
            if (_model.CPR_AddrLine2 != value)
            {
                _model.CPR_AddrLine2 = value;
                OnPropertyChanged(nameof(CPR_AddrLine2));
            }
        }
    }

    public string CPR_AddrLine3
    {
        get => _model.CPR_AddrLine3;
        private set
        {
            if (_model.CPR_AddrLine3 != value)
            {
                _model.CPR_AddrLine3 = value;
                OnPropertyChanged(nameof(CPR_AddrLine3));
            }
        }
    }

    public string CPR_Street
    {
        get => _model.CPR_Street;
        private set
        {
            if (_model.CPR_Street != value)
            {
                _model.CPR_Street = value;
                OnPropertyChanged(nameof(CPR_Street));
            }
        }
    }

    public string CPR_StreetNo
    {
        get => _model.CPR_StreetNo;
        private set
        {
            if (_model.CPR_StreetNo != value)
            {
                _model.CPR_StreetNo = value;
                OnPropertyChanged(nameof(CPR_StreetNo));
            }
        }
    }

    public string CPR_ZipCode
    {
        get => _model.CPR_ZipCode;
        private set
        {
            if (_model.CPR_ZipCode != value)
            {
                _model.CPR_ZipCode = value;
                OnPropertyChanged(nameof(CPR_ZipCode));
            }
        }
    }

    public string CPR_City
    {
        get => _model.CPR_City;
        private set
        {
            if (_model.CPR_City != value)
            {
                _model.CPR_City = value;
                OnPropertyChanged(nameof(CPR_City));
            }
        }
    }

    public string CPR_State
    {
        get => _model.CPR_State;
        private set
        {
            if (_model.CPR_State != value)
            {
                _model.CPR_State = value;
                OnPropertyChanged(nameof(CPR_State));
            }
        }
    }

    public string CPR_EntreCode
    {
        get => _model.CPR_EntreCode;
        private set
        {
            if (_model.CPR_EntreCode != value)
            {
                _model.CPR_EntreCode = value;
                OnPropertyChanged(nameof(CPR_EntreCode));
            }
        }
    }

    public string CPR_Phone1
    {
        get => _model.CPR_Phone1;
        private set
        {
            if (_model.CPR_Phone1 != value)
            {
                _model.CPR_Phone1 = value;
                OnPropertyChanged(nameof(CPR_Phone1));
            }
        }
    }

    public string CPR_Phone2
    {
        get => _model.CPR_Phone2;
        private set
        {
            if (_model.CPR_Phone2 != value)
            {
                _model.CPR_Phone2 = value;
                OnPropertyChanged(nameof(CPR_Phone2));
            }
        }
    }

    public string CPR_FaxNo
    {
        get => _model.CPR_FaxNo;
        private set
        {
            if (_model.CPR_FaxNo != value)
            {
                _model.CPR_FaxNo = value;
                OnPropertyChanged(nameof(CPR_FaxNo));
            }
        }
    }

    public string CPR_EmailAddress
    {
        get => _model.CPR_EmailAddress;
        private set
        {
            if (_model.CPR_EmailAddress != value)
            {
                _model.CPR_EmailAddress = value;
                OnPropertyChanged(nameof(CPR_EmailAddress));
            }
        }
    }

    public string CPR_InvRef
    {
        get => _model.CPR_InvRef;
        private set
        {
            if (_model.CPR_InvRef != value)
            {
                _model.CPR_InvRef = value;
                OnPropertyChanged(nameof(CPR_InvRef));
            }
        }
    }

    /// <summary>
    /// Default and Active go to inherited base fields rather than _model, even though the model
    /// supplies them as IsDefault and IsActive.
    /// </summary>
    public bool CPR_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged(nameof(CPR_Default));
            }
        }
    }

    public bool CPR_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(CPR_Active));
            }
        }
    }

    /// <summary>
    /// Passes the office id, parent customer ids and project ids to the data source unchanged and
    /// returns its result, which the signature allows to be null.
    /// </summary>
    public override List<ResultContainer>? GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerProjects(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Copies every field through the private setters, so each value that differs from the current
    /// one raises its own notification, and a model equal to the current state raises none.
    /// </summary>
    public override void Load(Model.Cache.CustomerProject model)
    {
        // OFF_Id is assigned first, so any handler reacting to the notifications below already
        // sees the new office id that Customer and the list properties rely on.
        OFF_Id = model.OFF_Id;
        CPR_Id = model.Id;
        CPR_CUS_Id = model.ParentId;
        CPR_PLI_Id = model.CPR_PLI_Id;
        CPR_COU_Id = model.CPR_COU_Id;
        CPR_CII_Id = model.CPR_CII_Id;
        CPR_IPC_Id = model.CPR_IPC_Id;
        CPR_ITS_Id = model.CPR_ITS_Id;
        CPR_Name = model.Name;
        CPR_Code = model.Code;
        CPR_Descr = model.CPR_Descr;
        CPR_Company = model.CPR_Company;
        CPR_AddrLine1 = model.CPR_AddrLine1;
        CPR_AddrLine2 = model.CPR_AddrLine2;
        CPR_AddrLine3 = model.CPR_AddrLine3;
        CPR_Street = model.CPR_Street;
        CPR_StreetNo = model.CPR_StreetNo;
        CPR_ZipCode = model.CPR_ZipCode;
        CPR_City = model.CPR_City;
        CPR_State = model.CPR_State;
        CPR_EntreCode = model.CPR_EntreCode;
        CPR_Phone1 = model.CPR_Phone1;
        CPR_Phone2 = model.CPR_Phone2;
        CPR_FaxNo = model.CPR_FaxNo;
        CPR_EmailAddress = model.CPR_EmailAddress;
        CPR_InvRef = model.CPR_InvRef;
        CPR_Default = model.IsDefault;
        CPR_Active = model.IsActive;
    }

    /// <summary>
    /// Recomputed on every access by asking the customer cache for this project's owner under
    /// OFF_Id. Nothing is stored on this item.
    /// </summary>
    public Customer Customer => _cache.Customers.GetSingle(OFF_Id, CPR_CUS_Id, true);

    public List<ProjectNumber> ProjectNumbers
    {
        get
        {
            // A new list is built on every read, so adding or removing entries in it leaves the
            // customer's own collection unchanged.
            List<ProjectNumber> projectNumbers = [];

            // An OFF_Id of 0 skips the customer lookup entirely and yields an empty list.
            if (OFF_Id != 0)
            {
                foreach (ProjectNumber projectNumber in Customer.ProjectNumbers)
                {
                    // The zero check means a project whose CPR_Id is 0 never collects anything.
                    // For example, with CPR_Id 5 and numbers linked to 0, 5 and 7, only the one
                    // linked to 5 is returned.
                    if (projectNumber.CPN_CPR_Id != 0 && projectNumber.CPN_CPR_Id == CPR_Id)
                    {
                        projectNumbers.Add(projectNumber);
                    }
                }
            }

            return projectNumbers;
        }
    }

    public List<NotificationPreference> NotificationPreferences
    {
        get
        {
            List<NotificationPreference> list = [];
            // As in ProjectNumbers, an OFF_Id of 0 returns an empty list without querying the
            // cache. Otherwise every preference of the parent customer in that office is read.
            if (OFF_Id != 0)
            {
                foreach (NotificationPreference item in _cache.NotificationPreferences.GetAll(OFF_Id, CPR_CUS_Id))
                {
                    // Keeps entries that are triggered by the payer and point at this project. For
                    // example, with CPR_Id 5, the entries (payer, 5), (not payer, 5) and (payer,
                    // 0) yield only the first. There is no zero check here, unlike ProjectNumbers.
                    if (item.NOP_TriggeredByPayer && item.NOP_CPR_Id == CPR_Id)
                    {
                        list.Add(item);
                    }
                }

                return list;
            }

            return list;
        }
    }

    /// <summary>
    /// This is the only constructor. The cache is required up front because the navigation members
    /// have no other way to reach it.
    /// </summary>
    public CustomerProject(ICache cache)
    {
        _cache = cache;
    }
}
