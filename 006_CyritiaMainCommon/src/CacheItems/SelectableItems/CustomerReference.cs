/*
 * Wraps a cached customer-reference model in an item that raises a change notification when a
 * value changes. Its properties hold ids, contact details, credentials, ordering options and
 * access flags. Id, ParentId, Name, Default and Active map to inherited base fields, and
 * everything else lives on the held _model. Each private setter assigns and raises
 * OnPropertyChanged only when the new value differs. GetData asks the cache data source for
 * references, and Load copies one model into the properties. The injected ICache serves Customer
 * and NotificationPreferences, which resolve the owning customer and the payer-triggered
 * preferences aimed at this reference on each access.
 */
using AsyncAwaitBestPractices;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// The type argument is the cache model that _model holds for all properties without a base-class
/// field.
/// </summary>
public class CustomerReference : CacheItem<Model.Cache.CustomerReference>
{
    /// <summary>
    /// Read only by Customer and NotificationPreferences. The constructor stores it without a
    /// check, so those two members need a usable cache.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// The reference id is kept in the inherited Id. NotificationPreferences compares it with
    /// NOP_CRE_Id.
    /// </summary>
    public int CRE_Id
    {
        get => Id;
        private set
        {
            // This equality guard is repeated in every setter below, so reassigning an unchanged
            // value never raises a notification.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(CRE_Id));
            }
        }
    }

    /// <summary>
    /// The owning customer id is kept in the inherited ParentId. Together with OFF_Id it locates
    /// the parent customer and its preferences.
    /// </summary>
    public int CRE_CUS_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged(nameof(CRE_CUS_Id));
            }
        }
    }

    /// <summary>
    /// This property and the other fields without a base counterpart read and write the same-named
    /// member of _model directly.
    /// </summary>
    public int CRE_MEG_Id
    {
        get => _model.CRE_MEG_Id;
        private set
        {
            if (_model.CRE_MEG_Id != value)
            {
                _model.CRE_MEG_Id = value;
                OnPropertyChanged(nameof(CRE_MEG_Id));
            }
        }
    }

    public int CRE_REG_Id_WebOrder
    {
        get => _model.CRE_REG_Id_WebOrder;
        private set
        {
            if (_model.CRE_REG_Id_WebOrder != value)
            {
                _model.CRE_REG_Id_WebOrder = value;
                OnPropertyChanged(nameof(CRE_REG_Id_WebOrder));
            }
        }
    }

    public int CRE_IOS_Id
    {
        get => _model.CRE_IOS_Id;
        private set
        {
            if (_model.CRE_IOS_Id != value)
            {
                _model.CRE_IOS_Id = value;
                OnPropertyChanged(nameof(CRE_IOS_Id));
            }
        }
    }

    public int CRE_WSS_Id
    {
        get => _model.CRE_WSS_Id;
        private set
        {
            if (_model.CRE_WSS_Id != value)
            {
                _model.CRE_WSS_Id = value;
                OnPropertyChanged(nameof(CRE_WSS_Id));
            }
        }
    }

    public int CRE_IFA_Id_From
    {
        get => _model.CRE_IFA_Id_From;
        private set
        {
            if (_model.CRE_IFA_Id_From != value)
            {
                _model.CRE_IFA_Id_From = value;
                OnPropertyChanged(nameof(CRE_IFA_Id_From));
            }
        }
    }

    public int CRE_IFA_Id_To
    {
        get => _model.CRE_IFA_Id_To;
        private set
        {
            if (_model.CRE_IFA_Id_To != value)
            {
                _model.CRE_IFA_Id_To = value;
                OnPropertyChanged(nameof(CRE_IFA_Id_To));
            }
        }
    }

    public string CRE_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(CRE_Name));
            }
        }
    }

    /// <summary>
    /// For nullable strings, switching between null and any text, even an empty string, counts as a
    /// difference and raises a notification.
    /// </summary>
    public string? CRE_EmailAddress
    {
        get => _model.CRE_EmailAddress;
        private set
        {
            if (_model.CRE_EmailAddress != value)
            {
                _model.CRE_EmailAddress = value;
                OnPropertyChanged(nameof(CRE_EmailAddress));
            }
        }
    }

    public string CRE_Password
    {
        get => _model.CRE_Password;
        private set
        {
            if (_model.CRE_Password != value)
            {
                _model.CRE_Password = value;
                OnPropertyChanged(nameof(CRE_Password));
            }
        }
    }

    /// <summary>
    /// Arrays compare by reference here. A new array with identical bytes still counts as a change,
    /// while the same instance never does, even if its contents were altered.
    /// </summary>
    public byte[]? CRE_Salt
    {
        get => _model.CRE_Salt;
        private set
        {
            if (_model.CRE_Salt != value)
            {
                _model.CRE_Salt = value;
                OnPropertyChanged(nameof(CRE_Salt));
            }
        }
    }

    public string CRE_ExternalUsername
    {
        get => _model.CRE_ExternalUsername;
        private set
        {
            if (_model.CRE_ExternalUsername != value)
            {
                _model.CRE_ExternalUsername = value;
                OnPropertyChanged(nameof(CRE_ExternalUsername));
            }
        }
    }

    public string CRE_ExternalPassword
    {
        get => _model.CRE_ExternalPassword;
        private set
        {
            if (_model.CRE_ExternalPassword != value)
            {
                _model.CRE_ExternalPassword = value;
                OnPropertyChanged(nameof(CRE_ExternalPassword));
            }
        }
    }

    public string? CRE_Phone
    {
        get => _model.CRE_Phone;
        private set
        {
            if (_model.CRE_Phone != value)
            {
                _model.CRE_Phone = value;
                OnPropertyChanged(nameof(CRE_Phone));
            }
        }
    }

    public string? CRE_MobilePhone
    {
        get => _model.CRE_MobilePhone;
        private set
        {
            if (_model.CRE_MobilePhone != value)
            {
                _model.CRE_MobilePhone = value;
                OnPropertyChanged(nameof(CRE_MobilePhone));
            }
        }
    }

    public string? CRE_AutomaticInternetOrderMessage
    {
        get => _model.CRE_AutomaticInternetOrderMessage;
        private set
        {
            if (_model.CRE_AutomaticInternetOrderMessage != value)
            {
                _model.CRE_AutomaticInternetOrderMessage = value;
                OnPropertyChanged(nameof(CRE_AutomaticInternetOrderMessage));
            }
        }
    }

    public string? CRE_ExtraOrderConfirmationEmail
    {
        get => _model.CRE_ExtraOrderConfirmationEmail;
        private set
        {
            if (_model.CRE_ExtraOrderConfirmationEmail != value)
            {
                _model.CRE_ExtraOrderConfirmationEmail = value;
                OnPropertyChanged(nameof(CRE_ExtraOrderConfirmationEmail));
            }
        }
    }

    /// <summary>
    /// For this nullable int, null and 0 are different values, so switching between them raises a
    /// notification.
    /// </summary>
    public int? CRE_NumberOfDaysToAddToDate
    {
        get => _model.CRE_NumberOfDaysToAddToDate;
        private set
        {
            if (_model.CRE_NumberOfDaysToAddToDate != value)
            {
                _model.CRE_NumberOfDaysToAddToDate = value;
                OnPropertyChanged(nameof(CRE_NumberOfDaysToAddToDate));
            }
        }
    }

    /// <summary>
    /// The bool properties from here on (apart from CRE_Default and CRE_Active) live on _model.
    /// This class only stores and announces them and acts on none of them.
    /// </summary>
    public bool CRE_ManualOrderDate
    {
        get => _model.CRE_ManualOrderDate;
        private set
        {
            if (_model.CRE_ManualOrderDate != value)
            {
                _model.CRE_ManualOrderDate = value;
                OnPropertyChanged(nameof(CRE_ManualOrderDate));
            }
        }
    }

    public bool CRE_AllowOrder
    {
        get => _model.CRE_AllowOrder;
        private set
        {
            if (_model.CRE_AllowOrder != value)
            {
                _model.CRE_AllowOrder = value;
                OnPropertyChanged(nameof(CRE_AllowOrder));
            }
        }
    }

    public bool CRE_AllowCalculatePrice
    {
        get => _model.CRE_AllowCalculatePrice;
        private set
        {
            if (_model.CRE_AllowCalculatePrice != value)
            {
                _model.CRE_AllowCalculatePrice = value;
                OnPropertyChanged(nameof(CRE_AllowCalculatePrice));
            }
        }
    }

    public bool CRE_AllowMultiOrder
    {
        get => _model.CRE_AllowMultiOrder;
        private set
        {
            if (_model.CRE_AllowMultiOrder != value)
            {
                _model.CRE_AllowMultiOrder = value;
                OnPropertyChanged(nameof(CRE_AllowMultiOrder));
            }
        }
    }

    public bool CRE_AllowSearch
    {
        get => _model.CRE_AllowSearch;
        private set
        {
            if (_model.CRE_AllowSearch != value)
            {
                _model.CRE_AllowSearch = value;
                OnPropertyChanged(nameof(CRE_AllowSearch));
            }
        }
    }

    public bool CRE_AllowAddresses
    {
        get => _model.CRE_AllowAddresses;
        private set
        {
            if (_model.CRE_AllowAddresses != value)
            {
                _model.CRE_AllowAddresses = value;
                OnPropertyChanged(nameof(CRE_AllowAddresses));
            }
        }
    }

    public bool CRE_AllowChangeOrder
    {
        get => _model.CRE_AllowChangeOrder;
        private set
        {
            if (_model.CRE_AllowChangeOrder != value)
            {
                _model.CRE_AllowChangeOrder = value;
                OnPropertyChanged(nameof(CRE_AllowChangeOrder));
            }
        }
    }

    public bool CRE_AllowInvoices
    {
        get => _model.CRE_AllowInvoices;
        private set
        {
            if (_model.CRE_AllowInvoices != value)
            {
                _model.CRE_AllowInvoices = value;
                OnPropertyChanged(nameof(CRE_AllowInvoices));
            }
        }
    }

    public bool CRE_AllowPOD
    {
        get => _model.CRE_AllowPOD;
        private set
        {
            if (_model.CRE_AllowPOD != value)
            {
                _model.CRE_AllowPOD = value;
                OnPropertyChanged(nameof(CRE_AllowPOD));
            }
        }
    }

    public bool CRE_AllowMap
    {
        get => _model.CRE_AllowMap;
        private set
        {
            if (_model.CRE_AllowMap != value)
            {
                _model.CRE_AllowMap = value;
                OnPropertyChanged(nameof(CRE_AllowMap));
            }
        }
    }

    public bool CRE_AllowSettings
    {
        get => _model.CRE_AllowSettings;
        private set
        {
            if (_model.CRE_AllowSettings != value)
            {
                _model.CRE_AllowSettings = value;
                OnPropertyChanged(nameof(CRE_AllowSettings));
            }
        }
    }

    public bool CRE_AllowUsers
    {
        get => _model.CRE_AllowUsers;
        private set
        {
            if (_model.CRE_AllowUsers != value)
            {
                _model.CRE_AllowUsers = value;
                OnPropertyChanged(nameof(CRE_AllowUsers));
            }
        }
    }

    public bool CRE_AllowArrivingDeparting
    {
        get => _model.CRE_AllowArrivingDeparting;
        private set
        {
            if (_model.CRE_AllowArrivingDeparting != value)
            {
                _model.CRE_AllowArrivingDeparting = value;
                OnPropertyChanged(nameof(CRE_AllowArrivingDeparting));
            }
        }
    }

    public bool CRE_ShowPrices
    {
        get => _model.CRE_ShowPrices;
        private set
        {
            if (_model.CRE_ShowPrices != value)
            {
                _model.CRE_ShowPrices = value;
                OnPropertyChanged(nameof(CRE_ShowPrices));
            }
        }
    }

    public bool CRE_ShowOnlyReferenceDeliveries
    {
        get => _model.CRE_ShowOnlyReferenceDeliveries;
        private set
        {
            if (_model.CRE_ShowOnlyReferenceDeliveries != value)
            {
                _model.CRE_ShowOnlyReferenceDeliveries = value;
                OnPropertyChanged(nameof(CRE_ShowOnlyReferenceDeliveries));
            }
        }
    }

    /// <summary>
    /// The nullable Guid compares by value, so null versus Guid.Empty counts as a change, while two
    /// equal Guids do not.
    /// </summary>
    public Guid? CRE_Guid
    {
        get => _model.CRE_Guid;
        private set
        {
            if (_model.CRE_Guid != value)
            {
                _model.CRE_Guid = value;
                OnPropertyChanged(nameof(CRE_Guid));
            }
        }
    }

    public bool CRE_PreferSMS
    {
        get => _model.CRE_PreferSMS;
        private set
        {
            if (_model.CRE_PreferSMS != value)
            {
                _model.CRE_PreferSMS = value;
                OnPropertyChanged(nameof(CRE_PreferSMS));
            }
        }
    }

    public bool CRE_InetUser
    {
        get => _model.CRE_InetUser;
        private set
        {
            if (_model.CRE_InetUser != value)
            {
                _model.CRE_InetUser = value;
                OnPropertyChanged(nameof(CRE_InetUser));
            }
        }
    }

    /// <summary>
    /// Default and Active use inherited base fields, filled from the model's IsDefault and IsActive
    /// rather than from CRE_-prefixed model members.
    /// </summary>
    public bool CRE_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged(nameof(CRE_Default));
            }
        }
    }

    public bool CRE_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(CRE_Active));
            }
        }
    }

    /// <summary>
    /// Passes the office id, parent customer ids and reference ids to the data source unchanged.
    /// The result may be null, as the signature permits.
    /// </summary>
    public override List<ResultContainer>? GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerReferences(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Copies each field through its private setter, so only the values that change raise
    /// notifications. Those notifications fire in the order of the assignments below, not the order
    /// of the declarations above.
    /// </summary>
    public override void Load(Model.Cache.CustomerReference model)
    {
        // OFF_Id is set before any other property, so handlers reacting to the following
        // notifications already see the new office id that Customer and NotificationPreferences
        // depend on.
        OFF_Id = model.OFF_Id;
        CRE_Id = model.Id;
        CRE_CUS_Id = model.ParentId;
        CRE_MEG_Id = model.CRE_MEG_Id;
        CRE_REG_Id_WebOrder = model.CRE_REG_Id_WebOrder;
        CRE_IOS_Id = model.CRE_IOS_Id;
        CRE_WSS_Id = model.CRE_WSS_Id;
        CRE_IFA_Id_From = model.CRE_IFA_Id_From;
        CRE_IFA_Id_To = model.CRE_IFA_Id_To;
        CRE_Name = model.Name;
        CRE_EmailAddress = model.CRE_EmailAddress;
        CRE_Password = model.CRE_Password;
        CRE_Salt = model.CRE_Salt;
        CRE_ExternalUsername = model.CRE_ExternalUsername;
        CRE_ExternalPassword = model.CRE_ExternalPassword;
        CRE_Phone = model.CRE_Phone;
        CRE_MobilePhone = model.CRE_MobilePhone;
        CRE_AutomaticInternetOrderMessage = model.CRE_AutomaticInternetOrderMessage;
        CRE_ExtraOrderConfirmationEmail = model.CRE_ExtraOrderConfirmationEmail;
        CRE_NumberOfDaysToAddToDate = model.CRE_NumberOfDaysToAddToDate;
        CRE_ManualOrderDate = model.CRE_ManualOrderDate;
        // This flag is assigned ahead of the CRE_Allow group, although it is declared after it.
        // Handlers that read several flags see it updated first.
        CRE_ShowOnlyReferenceDeliveries = model.CRE_ShowOnlyReferenceDeliveries;
        CRE_AllowOrder = model.CRE_AllowOrder;
        CRE_AllowCalculatePrice = model.CRE_AllowCalculatePrice;
        CRE_AllowMultiOrder = model.CRE_AllowMultiOrder;
        CRE_AllowSearch = model.CRE_AllowSearch;
        CRE_AllowAddresses = model.CRE_AllowAddresses;
        CRE_AllowChangeOrder = model.CRE_AllowChangeOrder;
        CRE_AllowInvoices = model.CRE_AllowInvoices;
        CRE_AllowPOD = model.CRE_AllowPOD;
        CRE_AllowMap = model.CRE_AllowMap;
        CRE_AllowSettings = model.CRE_AllowSettings;
        CRE_AllowUsers = model.CRE_AllowUsers;
        CRE_AllowArrivingDeparting = model.CRE_AllowArrivingDeparting;
        CRE_ShowPrices = model.CRE_ShowPrices;
        CRE_Guid = model.CRE_Guid;
        CRE_PreferSMS = model.CRE_PreferSMS;
        CRE_InetUser = model.CRE_InetUser;
        CRE_Default = model.IsDefault;
        CRE_Active = model.IsActive;
    }

    /// <summary>
    /// Each read performs a new lookup of the owning customer by OFF_Id and CRE_CUS_Id. Nothing is
    /// cached on this item.
    /// </summary>
    public Customer Customer => _cache.Customers.GetSingle(OFF_Id, CRE_CUS_Id, true);

    public List<NotificationPreference> NotificationPreferences
    {
        get
        {
            // A new list is built per read, so the caller can change it without affecting the
            // preference cache's own collection.
            List<NotificationPreference> list = [];
            // An OFF_Id of 0 returns the empty list without querying the preference cache.
            if (OFF_Id != 0)
            {
                foreach (NotificationPreference item in _cache.NotificationPreferences.GetAll(OFF_Id, CRE_CUS_Id))
                {
                    // Keeps payer-triggered preferences aimed at this reference. For example, with
                    // CRE_Id 3, the entries (payer, 3), (not payer, 3) and (payer, 8) yield only
                    // the first. With no zero check, a CRE_Id of 0 matches preferences whose
                    // NOP_CRE_Id is 0.
                    if (item.NOP_TriggeredByPayer && item.NOP_CRE_Id == CRE_Id)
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
    /// This is the only constructor. The cache must be supplied here because the navigation members
    /// read nothing else.
    /// </summary>
    public CustomerReference(ICache cache)
    {
        _cache = cache;
    }
}
