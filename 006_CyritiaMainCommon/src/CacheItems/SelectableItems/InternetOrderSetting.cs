#pragma warning disable 1591

using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{ 
    /// <summary>
    /// The base type argument is written as Model.Cache.InternetOrderSetting because inside this
    /// class the short name InternetOrderSetting means the class itself. GetData and Load need the
    /// same qualification. Values are kept in two places. IOS_Id and IOS_Name go through the
    /// inherited Id and Name, and every other property reads and writes the _model member of the
    /// same name. A new setting therefore needs a property of the same guarded shape and a matching
    /// assignment in Load. Without the Load line the property would only ever show whatever _model
    /// already held.
    /// </summary>
    public class InternetOrderSetting : CacheItem<Model.Cache.InternetOrderSetting>
    {


        /// <summary>
        /// Backed by the inherited Id rather than by _model, so setting it leaves any Id member
        /// inside _model as it was. Load fills it from model.Id. The notification it raises names
        /// IOS_Id, so a listener that watches Id itself gets no event from this setter.
        /// </summary>
        public int IOS_Id
        {
            get { return Id; }
            private set
            {
                // The comparison comes before the write, so loading id 42 over 42 writes nothing
                // and raises nothing. Loading 43 over 42 stores 43 and raises exactly one IOS_Id
                // notification.
                if (Id != value)
                {
                    Id = value;
                    // nameof keeps the notified name in step with the property if it is renamed,
                    // which bindings that match on the name depend on.
                    OnPropertyChanged(nameof(IOS_Id));
                }
            }
        }


        /// <summary>
        /// A non-nullable int, so the guard is a plain value comparison. Loading 0 over 0 stays
        /// silent, and loading 7 over 0 stores 7 and raises one IOS_WSS_Id notification.
        /// </summary>
        public int IOS_WSS_Id
        {
            get { return _model.IOS_WSS_Id; }
            private set
            {
                // This compares against _model directly and not against a copy, so the stored
                // member is the single source for both the getter and this check.
                if (_model.IOS_WSS_Id != value)
                {
                    _model.IOS_WSS_Id = value;
                    OnPropertyChanged(nameof(IOS_WSS_Id));
                }
            }
        }

        /// <summary>
        /// A nullable int compared with the lifted != operator. Null against null counts as equal
        /// and stays silent, while null against 30, or 30 against null, counts as a change and
        /// notifies. The number is passed through without any conversion or range check.
        /// </summary>
        public int? IOS_StartupPageRefreshInterval
        {
            get { return _model.IOS_StartupPageRefreshInterval; }
            private set
            {
                if (_model.IOS_StartupPageRefreshInterval != value)
                {
                    _model.IOS_StartupPageRefreshInterval = value;
                    OnPropertyChanged(nameof(IOS_StartupPageRefreshInterval));
                }
            }
        }

        /// <summary>
        /// Follows the same nullable rule as IOS_StartupPageRefreshInterval. A missing value stays
        /// null and is not turned into zero, so readers have to handle null themselves.
        /// </summary>
        public int? IOS_DaysAvailableForSearch
        {
            get { return _model.IOS_DaysAvailableForSearch; }
            private set
            {
                if (_model.IOS_DaysAvailableForSearch != value)
                {
                    _model.IOS_DaysAvailableForSearch = value;
                    OnPropertyChanged(nameof(IOS_DaysAvailableForSearch));
                }
            }
        }

        /// <summary>
        /// Held as a non-nullable int, unlike the nullable limits around it, so Load always copies
        /// a number here. Nothing in this class resolves or checks the id it holds.
        /// </summary>
        public int IOS_IMG_Id_VehicleIcon
        {
            get { return _model.IOS_IMG_Id_VehicleIcon; }
            private set 
            {
                if (_model.IOS_IMG_Id_VehicleIcon != value)
                {
                    _model.IOS_IMG_Id_VehicleIcon = value;
                    OnPropertyChanged(nameof(IOS_IMG_Id_VehicleIcon));
                }
            }
        }

        /// <summary>
        /// Nullable and stored without bounds. A zero or negative limit from the model is accepted
        /// and handed to readers exactly as given.
        /// </summary>
        public int? IOS_SearchResultLimit
        {
            get { return _model.IOS_SearchResultLimit; }
            private set 
            {
                if (_model.IOS_SearchResultLimit != value)
                {
                    _model.IOS_SearchResultLimit = value;
                    OnPropertyChanged(nameof(IOS_SearchResultLimit));
                }
            }
        }

        /// <summary>
        /// Decimal comparison ignores trailing zeros. If _model holds 1.5 and Load brings 1.50, the
        /// guard sees no change, skips the write and raises nothing, and _model keeps 1.5 with its
        /// original scale. A null and any number always count as different.
        /// </summary>
        public decimal? IOS_MaxDepth
        {
            get { return _model.IOS_MaxDepth; }
            private set 
            {
                // Worked case for the nullable guard: from null to 2.0 the values differ, so the
                // value is stored and IOS_MaxDepth is notified. From 2.0 to 2.00 they compare
                // equal, so nothing happens.
                if (_model.IOS_MaxDepth != value)
                {
                    _model.IOS_MaxDepth = value;
                    OnPropertyChanged(nameof(IOS_MaxDepth));
                }
            }
        }

        /// <summary>
        /// Follows the same decimal? rule as IOS_MaxDepth. Load sets depth, width and height one
        /// after another, so one reload can raise up to three separate size notifications in that
        /// order.
        /// </summary>
        public decimal? IOS_MaxWidth
        {
            get { return _model.IOS_MaxWidth; }
            private set 
            {
                if (_model.IOS_MaxWidth != value)
                {
                    _model.IOS_MaxWidth = value;
                    OnPropertyChanged(nameof(IOS_MaxWidth));
                }
            }
        }

        /// <summary>
        /// The last of the three size limits. Like the other two it is nullable and unchecked, so
        /// null, zero or negative values are stored as received.
        /// </summary>
        public decimal? IOS_MaxHeight
        {
            get { return _model.IOS_MaxHeight; }
            private set 
            {
                if (_model.IOS_MaxHeight != value)
                {
                    _model.IOS_MaxHeight = value;
                    OnPropertyChanged(nameof(IOS_MaxHeight));
                }
            }
        }

        /// <summary>
        /// Backed by the inherited Name instead of _model, matching how IOS_Id uses Id. Load fills
        /// it from model.Name, not from an IOS_-prefixed member.
        /// </summary>
        public string IOS_Name
        {
            get { return Name; }
            private set
            {
            // String != compares content and not references. A new string instance with the same
            // text raises nothing, while "" against null counts as a change and notifies.
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(IOS_Name));
            }
            }
        }

        /// <summary>
        /// Stored as given. No trimming, null replacement or length check happens here, so a null
        /// description reaches readers as null.
        /// </summary>
        public string IOS_Descr
        {
            get { return _model.IOS_Descr; }
            private set 
            {
                if (_model.IOS_Descr != value)
                {
                    _model.IOS_Descr = value;
                    OnPropertyChanged(nameof(IOS_Descr));
                }
            }
        }

        /// <summary>
        /// Like the other strings, the text is kept exactly as loaded, including surrounding
        /// whitespace or line breaks.
        /// </summary>
        public string IOS_WelcomeText
        {
            get { return _model.IOS_WelcomeText; }
            private set 
            {
                if (_model.IOS_WelcomeText != value)
                {
                    _model.IOS_WelcomeText = value;
                    OnPropertyChanged(nameof(IOS_WelcomeText));
                }
            }
        }

        /// <summary>
        /// Held as a raw string with no format check. An empty or malformed address passes through
        /// to readers untouched.
        /// </summary>
        public string IOS_EmailAddressOnCreation
        {
            get { return _model.IOS_EmailAddressOnCreation; }
            private set 
            {
                if (_model.IOS_EmailAddressOnCreation != value)
                {
                    _model.IOS_EmailAddressOnCreation = value;
                    OnPropertyChanged(nameof(IOS_EmailAddressOnCreation));
                }
            }
        }

        /// <summary>
        /// The first of the plain bool flags. For a bool the guard raises a notification only on a
        /// real flip, false to true or true to false, so reloading an unchanged record raises none
        /// for it.
        /// </summary>
        public bool IOS_OfficeNotificationOnCreation
        {
            get { return _model.IOS_OfficeNotificationOnCreation; }
            private set 
            {
                if (_model.IOS_OfficeNotificationOnCreation != value)
                {
                    _model.IOS_OfficeNotificationOnCreation = value;
                    OnPropertyChanged(nameof(IOS_OfficeNotificationOnCreation));
                }
            }
        }

        /// <summary>
        /// Copied from model.IOS_ShowInvoicePaymentStatus in Load. The class never combines it with
        /// other flags, so any dependency between display flags is left to the code that reads
        /// them.
        /// </summary>
        public bool IOS_ShowInvoicePaymentStatus
        {
            get { return _model.IOS_ShowInvoicePaymentStatus; }
            private set 
            {
                if (_model.IOS_ShowInvoicePaymentStatus != value)
                {
                    _model.IOS_ShowInvoicePaymentStatus = value;
                    OnPropertyChanged(nameof(IOS_ShowInvoicePaymentStatus));
                }
            }
        }

        /// <summary>
        /// Independent of IOS_ShowShipmentAddresses further down. Both are stored separately and
        /// either can be true while the other is false.
        /// </summary>
        public bool IOS_ShowTerminalAddresses
        {
            get { return _model.IOS_ShowTerminalAddresses; }
            private set 
            {
                if (_model.IOS_ShowTerminalAddresses != value)
                {
                    _model.IOS_ShowTerminalAddresses = value;
                    OnPropertyChanged(nameof(IOS_ShowTerminalAddresses));
                }
            }
        }

        /// <summary>
        /// Stored separately from IOS_ShowSecondaryResource. True here with false there is
        /// accepted, because no rule links the two.
        /// </summary>
        public bool IOS_ShowResource
        {
            get { return _model.IOS_ShowResource; }
            private set 
            {
                if (_model.IOS_ShowResource != value)
                {
                    _model.IOS_ShowResource = value;
                    OnPropertyChanged(nameof(IOS_ShowResource));
                }
            }
        }

        public bool IOS_ShowSecondaryResource
        {
            get { return _model.IOS_ShowSecondaryResource; }
            private set 
            {
                if (_model.IOS_ShowSecondaryResource != value)
                {
                    _model.IOS_ShowSecondaryResource = value;
                    OnPropertyChanged(nameof(IOS_ShowSecondaryResource));
                }
            }
        }

        public bool IOS_ShowNotification
        {
            get { return _model.IOS_ShowNotification; }
            private set 
            {
                if (_model.IOS_ShowNotification != value)
                {
                    _model.IOS_ShowNotification = value;
                    OnPropertyChanged(nameof(IOS_ShowNotification));
                }
            }
        }

        /// <summary>
        /// The price display flags run from here to IOS_ShowPriceIncludingCurrencyExtra. Each is
        /// copied on its own, so for example IOS_ShowPriceRows true with this one false is kept as
        /// it is and is not corrected here.
        /// </summary>
        public bool IOS_ShowPrices
        {
            get { return _model.IOS_ShowPrices; }
            private set 
            {
                if (_model.IOS_ShowPrices != value)
                {
                    _model.IOS_ShowPrices = value;
                    OnPropertyChanged(nameof(IOS_ShowPrices));
                }
            }
        }

        public bool IOS_ShowPriceRows
        {
            get { return _model.IOS_ShowPriceRows; }
            private set 
            {
                if (_model.IOS_ShowPriceRows != value)
                {
                    _model.IOS_ShowPriceRows = value;
                    OnPropertyChanged(nameof(IOS_ShowPriceRows));
                }
            }
        }

        /// <summary>
        /// The three IncludingX flags are separate bools and not one choice, so any mix of tax,
        /// fuel extra and currency extra can be true at once.
        /// </summary>
        public bool IOS_ShowPriceIncludingTax
        {
            get { return _model.IOS_ShowPriceIncludingTax; }
            private set 
            {
                if (_model.IOS_ShowPriceIncludingTax != value)
                {
                    _model.IOS_ShowPriceIncludingTax = value;
                    OnPropertyChanged(nameof(IOS_ShowPriceIncludingTax));
                }
            }
        }

        public bool IOS_ShowPriceIncludingFuelExtra
        {
            get { return _model.IOS_ShowPriceIncludingFuelExtra; }
            private set 
            {
                if (_model.IOS_ShowPriceIncludingFuelExtra != value)
                {
                    _model.IOS_ShowPriceIncludingFuelExtra = value;
                    OnPropertyChanged(nameof(IOS_ShowPriceIncludingFuelExtra));
                }
            }
        }

        public bool IOS_ShowPriceIncludingCurrencyExtra
        {
            get { return _model.IOS_ShowPriceIncludingCurrencyExtra; }
            private set 
            {
                if (_model.IOS_ShowPriceIncludingCurrencyExtra != value)
                {
                    _model.IOS_ShowPriceIncludingCurrencyExtra = value;
                    OnPropertyChanged(nameof(IOS_ShowPriceIncludingCurrencyExtra));
                }
            }
        }

        /// <summary>
        /// Kept apart from IOS_ShowEmissionForecast. Load assigns this one first, so its
        /// notification comes before the forecast flag's notification on a reload that changes
        /// both.
        /// </summary>
        public bool IOS_ShowCalculatedEmissionEstimate
        {
            get { return _model.IOS_ShowCalculatedEmissionEstimate; }
            private set 
            {
                if (_model.IOS_ShowCalculatedEmissionEstimate != value)
                {
                    _model.IOS_ShowCalculatedEmissionEstimate = value;
                    OnPropertyChanged(nameof(IOS_ShowCalculatedEmissionEstimate));
                }
            }
        }

        public bool IOS_ShowEmissionForecast
        {
            get { return _model.IOS_ShowEmissionForecast; }
            private set 
            {
                if (_model.IOS_ShowEmissionForecast != value)
                {
                    _model.IOS_ShowEmissionForecast = value;
                    OnPropertyChanged(nameof(IOS_ShowEmissionForecast));
                }
            }
        }

        /// <summary>
        /// A separate bool from IOS_ShowAttachments below it. Adding and showing attachments are
        /// stored independently, and nothing forces one to follow the other.
        /// </summary>
        public bool IOS_AddAttachments
        {
            get { return _model.IOS_AddAttachments; }
            private set 
            {
                if (_model.IOS_AddAttachments != value)
                {
                    _model.IOS_AddAttachments = value;
                    OnPropertyChanged(nameof(IOS_AddAttachments));
                }
            }
        }

        public bool IOS_ShowAttachments
        {
            get { return _model.IOS_ShowAttachments; }
            private set 
            {
                if (_model.IOS_ShowAttachments != value)
                {
                    _model.IOS_ShowAttachments = value;
                    OnPropertyChanged(nameof(IOS_ShowAttachments));
                }
            }
        }

        /// <summary>
        /// The name reads as a negative, so true here is the restricting state. Take care to keep
        /// the meaning of true and false when mapping it to positive flags elsewhere.
        /// </summary>
        public bool IOS_DisablePackageTypeEditing
        {
            get { return _model.IOS_DisablePackageTypeEditing; }
            private set 
            {
                if (_model.IOS_DisablePackageTypeEditing != value)
                {
                    _model.IOS_DisablePackageTypeEditing = value;
                    OnPropertyChanged(nameof(IOS_DisablePackageTypeEditing));
                }
            }
        }

        public bool IOS_ShowBlankLandingPage
        {
            get { return _model.IOS_ShowBlankLandingPage; }
            private set 
            {
                if (_model.IOS_ShowBlankLandingPage != value)
                {
                    _model.IOS_ShowBlankLandingPage = value;
                    OnPropertyChanged(nameof(IOS_ShowBlankLandingPage));
                }
            }
        }

        public bool IOS_ShowFreightBill
        {
            get { return _model.IOS_ShowFreightBill; }
            private set 
            {
                if (_model.IOS_ShowFreightBill != value)
                {
                    _model.IOS_ShowFreightBill = value;
                    OnPropertyChanged(nameof(IOS_ShowFreightBill));
                }
            }
        }

        public bool IOS_ShowPackageLabel
        {
            get { return _model.IOS_ShowPackageLabel; }
            private set 
            {
                if (_model.IOS_ShowPackageLabel != value)
                {
                    _model.IOS_ShowPackageLabel = value;
                    OnPropertyChanged(nameof(IOS_ShowPackageLabel));
                }
            }
        }

        /// <summary>
        /// A plain guarded flag whose value comes straight from the model's member of the same
        /// name, with no default applied here.
        /// </summary>
        public bool IOS_EnableDownloadReports
        {
            get { return _model.IOS_EnableDownloadReports; }
            private set 
            {
                if (_model.IOS_EnableDownloadReports != value)
                {
                    _model.IOS_EnableDownloadReports = value;
                    OnPropertyChanged(nameof(IOS_EnableDownloadReports));
                }
            }
        }

        /// <summary>
        /// The only nullable bool, so it has three states. Null against false counts as a change
        /// and notifies, which a check such as == true in a reader would fold together with false.
        /// </summary>
        public bool? IOS_ShowTimes
        {
            get { return _model.IOS_ShowTimes; }
            private set 
            {
                // Worked case: from null to true notifies, from true to true does nothing, and
                // from true to null notifies again. The lifted != treats null as a value of its
                // own.
                if (_model.IOS_ShowTimes != value)
                {
                    _model.IOS_ShowTimes = value;
                    OnPropertyChanged(nameof(IOS_ShowTimes));
                }
            }
        }

        public bool IOS_ShowMapInPreview
        {
            get { return _model.IOS_ShowMapInPreview; }
            private set 
            {
                if (_model.IOS_ShowMapInPreview != value)
                {
                    _model.IOS_ShowMapInPreview = value;
                    OnPropertyChanged(nameof(IOS_ShowMapInPreview));
                }
            }
        }

        /// <summary>
        /// One of two places with TT in a flag's name outside the IOS_TT-prefixed block. It is
        /// stored and notified like any other bool and is not tied to that block.
        /// </summary>
        public bool IOS_ShowTTInformation
        {
            get { return _model.IOS_ShowTTInformation; }
            private set 
            {
                if (_model.IOS_ShowTTInformation != value)
                {
                    _model.IOS_ShowTTInformation = value;
                    OnPropertyChanged(nameof(IOS_ShowTTInformation));
                }
            }
        }

        /// <summary>
        /// Only a flag. No string in this class is upper-cased because of it, and IOS_WelcomeText,
        /// for example, keeps the case it was loaded with.
        /// </summary>
        public bool IOS_ConvertToUpperCase
        {
            get { return _model.IOS_ConvertToUpperCase; }
            private set 
            {
                if (_model.IOS_ConvertToUpperCase != value)
                {
                    _model.IOS_ConvertToUpperCase = value;
                    OnPropertyChanged(nameof(IOS_ConvertToUpperCase));
                }
            }
        }

        public bool IOS_ShowRouteSuggestions
        {
            get { return _model.IOS_ShowRouteSuggestions; }
            private set 
            {
                if (_model.IOS_ShowRouteSuggestions != value)
                {
                    _model.IOS_ShowRouteSuggestions = value;
                    OnPropertyChanged(nameof(IOS_ShowRouteSuggestions));
                }
            }
        }

        public bool IOS_ShowShipmentAddresses
        {
            get { return _model.IOS_ShowShipmentAddresses; }
            private set 
            {
                if (_model.IOS_ShowShipmentAddresses != value)
                {
                    _model.IOS_ShowShipmentAddresses = value;
                    OnPropertyChanged(nameof(IOS_ShowShipmentAddresses));
                }
            }
        }

        /// <summary>
        /// Does not change how IOS_MaxDepth, IOS_MaxWidth or IOS_MaxHeight are stored. Those keep
        /// the model's numbers whatever this flag says.
        /// </summary>
        public bool IOS_ShowPackageDimensionsInCm
        {
            get { return _model.IOS_ShowPackageDimensionsInCm; }
            private set 
            {
                if (_model.IOS_ShowPackageDimensionsInCm != value)
                {
                    _model.IOS_ShowPackageDimensionsInCm = value;
                    OnPropertyChanged(nameof(IOS_ShowPackageDimensionsInCm));
                }
            }
        }

        /// <summary>
        /// The OnCreation flags, here and at IOS_MainPriceCheckOnCreation and
        /// IOS_OfficeNotificationOnCreation, are simply stored. Nothing here acts on them when
        /// something is created.
        /// </summary>
        public bool IOS_CustomerAsSenderOnCreation
        {
            get { return _model.IOS_CustomerAsSenderOnCreation; }
            private set 
            {
                if (_model.IOS_CustomerAsSenderOnCreation != value)
                {
                    _model.IOS_CustomerAsSenderOnCreation = value;
                    OnPropertyChanged(nameof(IOS_CustomerAsSenderOnCreation));
                }
            }
        }

        public bool IOS_MainPriceCheckOnCreation
        {
            get { return _model.IOS_MainPriceCheckOnCreation; }
            private set 
            {
                if (_model.IOS_MainPriceCheckOnCreation != value)
                {
                    _model.IOS_MainPriceCheckOnCreation = value;
                    OnPropertyChanged(nameof(IOS_MainPriceCheckOnCreation));
                }
            }
        }

        /// <summary>
        /// IOS_GeneratePackageId and IOS_GenerateFreightBillNumber are separate switches. Setting
        /// one true leaves the other at whatever the model holds.
        /// </summary>
        public bool IOS_GeneratePackageId
        {
            get { return _model.IOS_GeneratePackageId; }
            private set 
            {
                if (_model.IOS_GeneratePackageId != value)
                {
                    _model.IOS_GeneratePackageId = value;
                    OnPropertyChanged(nameof(IOS_GeneratePackageId));
                }
            }
        }

        public bool IOS_GenerateFreightBillNumber
        {
            get { return _model.IOS_GenerateFreightBillNumber; }
            private set 
            {
                if (_model.IOS_GenerateFreightBillNumber != value)
                {
                    _model.IOS_GenerateFreightBillNumber = value;
                    OnPropertyChanged(nameof(IOS_GenerateFreightBillNumber));
                }
            }
        }

        /// <summary>
        /// Stored independently of IOS_CreatePackageRow. Both, either or neither can be true.
        /// </summary>
        public bool IOS_CreatePackages
        {
            get { return _model.IOS_CreatePackages; }
            private set 
            {
                if (_model.IOS_CreatePackages != value)
                {
                    _model.IOS_CreatePackages = value;
                    OnPropertyChanged(nameof(IOS_CreatePackages));
                }
            }
        }

        public bool IOS_CreatePackageRow
        {
            get { return _model.IOS_CreatePackageRow; }
            private set 
            {
                if (_model.IOS_CreatePackageRow != value)
                {
                    _model.IOS_CreatePackageRow = value;
                    OnPropertyChanged(nameof(IOS_CreatePackageRow));
                }
            }
        }

        /// <summary>
        /// Read-only to the outside like every other property here. A change in the model reaches
        /// readers only after the next Load and one notification.
        /// </summary>
        public bool IOS_RequirePriceItem
        {
            get { return _model.IOS_RequirePriceItem; }
            private set 
            {
                if (_model.IOS_RequirePriceItem != value)
                {
                    _model.IOS_RequirePriceItem = value;
                    OnPropertyChanged(nameof(IOS_RequirePriceItem));
                }
            }
        }

        /// <summary>
        /// The two CreateCustomer flags are not linked by the setter.
        /// IOS_CreateCustomerCopyNumberToCode true with this false is accepted as stored.
        /// </summary>
        public bool IOS_CreateCustomerGenerateNumber
        {
            get { return _model.IOS_CreateCustomerGenerateNumber; }
            private set 
            {
                if (_model.IOS_CreateCustomerGenerateNumber != value)
                {
                    _model.IOS_CreateCustomerGenerateNumber = value;
                    OnPropertyChanged(nameof(IOS_CreateCustomerGenerateNumber));
                }
            }
        }

        public bool IOS_CreateCustomerCopyNumberToCode
        {
            get { return _model.IOS_CreateCustomerCopyNumberToCode; }
            private set 
            {
                if (_model.IOS_CreateCustomerCopyNumberToCode != value)
                {
                    _model.IOS_CreateCustomerCopyNumberToCode = value;
                    OnPropertyChanged(nameof(IOS_CreateCustomerCopyNumberToCode));
                }
            }
        }

        /// <summary>
        /// Start of the Allow block, which runs to IOS_AllowArrivingDeparting. Each flag is stored
        /// alone and none implies another, so IOS_AllowChangeOrder can be true even when this is
        /// false.
        /// </summary>
        public bool IOS_AllowOrder
        {
            get { return _model.IOS_AllowOrder; }
            private set 
            {
                if (_model.IOS_AllowOrder != value)
                {
                    _model.IOS_AllowOrder = value;
                    OnPropertyChanged(nameof(IOS_AllowOrder));
                }
            }
        }

        public bool IOS_AllowAssignResource
        {
            get { return _model.IOS_AllowAssignResource; }
            private set 
            {
                if (_model.IOS_AllowAssignResource != value)
                {
                    _model.IOS_AllowAssignResource = value;
                    OnPropertyChanged(nameof(IOS_AllowAssignResource));
                }
            }
        }

        public bool IOS_AllowCalculatePrice
        {
            get { return _model.IOS_AllowCalculatePrice; }
            private set 
            {
                if (_model.IOS_AllowCalculatePrice != value)
                {
                    _model.IOS_AllowCalculatePrice = value;
                    OnPropertyChanged(nameof(IOS_AllowCalculatePrice));
                }
            }
        }

        public bool IOS_AllowMultiOrder
        {
            get { return _model.IOS_AllowMultiOrder; }
            private set 
            {
                if (_model.IOS_AllowMultiOrder != value)
                {
                    _model.IOS_AllowMultiOrder = value;
                    OnPropertyChanged(nameof(IOS_AllowMultiOrder));
                }
            }
        }

        /// <summary>
        /// A plain guarded bool. Its Resource-prefixed counterpart IOS_ResourceAllowSearch is a
        /// separate property with its own model member.
        /// </summary>
        public bool IOS_AllowSearch
        {
            get { return _model.IOS_AllowSearch; }
            private set 
            {
                if (_model.IOS_AllowSearch != value)
                {
                    _model.IOS_AllowSearch = value;
                    OnPropertyChanged(nameof(IOS_AllowSearch));
                }
            }
        }

        public bool IOS_AllowAddresses
        {
            get { return _model.IOS_AllowAddresses; }
            private set 
            {
                if (_model.IOS_AllowAddresses != value)
                {
                    _model.IOS_AllowAddresses = value;
                    OnPropertyChanged(nameof(IOS_AllowAddresses));
                }
            }
        }

        public bool IOS_AllowChangeOrder
        {
            get { return _model.IOS_AllowChangeOrder; }
            private set 
            {
                if (_model.IOS_AllowChangeOrder != value)
                {
                    _model.IOS_AllowChangeOrder = value;
                    OnPropertyChanged(nameof(IOS_AllowChangeOrder));
                }
            }
        }

        public bool IOS_AllowInvoices
        {
            get { return _model.IOS_AllowInvoices; }
            private set 
            {
                if (_model.IOS_AllowInvoices != value)
                {
                    _model.IOS_AllowInvoices = value;
                    OnPropertyChanged(nameof(IOS_AllowInvoices));
                }
            }
        }

        /// <summary>
        /// Shares its name pattern with IOS_ResourceAllowPOD and IOS_TTAllowSignPod, but each of
        /// the three is a separate member and they are not synchronised.
        /// </summary>
        public bool IOS_AllowPOD
        {
            get { return _model.IOS_AllowPOD; }
            private set 
            {
                if (_model.IOS_AllowPOD != value)
                {
                    _model.IOS_AllowPOD = value;
                    OnPropertyChanged(nameof(IOS_AllowPOD));
                }
            }
        }

        public bool IOS_AllowMap
        {
            get { return _model.IOS_AllowMap; }
            private set 
            {
                if (_model.IOS_AllowMap != value)
                {
                    _model.IOS_AllowMap = value;
                    OnPropertyChanged(nameof(IOS_AllowMap));
                }
            }
        }

        /// <summary>
        /// A guarded flag like the rest. Raising its notification on change is what lets a bound
        /// view update without rereading the whole item.
        /// </summary>
        public bool IOS_AllowSettings
        {
            get { return _model.IOS_AllowSettings; }
            private set 
            {
                if (_model.IOS_AllowSettings != value)
                {
                    _model.IOS_AllowSettings = value;
                    OnPropertyChanged(nameof(IOS_AllowSettings));
                }
            }
        }

        public bool IOS_AllowUsers
        {
            get { return _model.IOS_AllowUsers; }
            private set 
            {
                if (_model.IOS_AllowUsers != value)
                {
                    _model.IOS_AllowUsers = value;
                    OnPropertyChanged(nameof(IOS_AllowUsers));
                }
            }
        }

        /// <summary>
        /// The last flag of the Allow block. In Load, IOS_ResourceShowDeliveredBeforeToday is
        /// assigned just before it, ahead of the Resource flags.
        /// </summary>
        public bool IOS_AllowArrivingDeparting
        {
            get { return _model.IOS_AllowArrivingDeparting; }
            private set 
            {
                if (_model.IOS_AllowArrivingDeparting != value)
                {
                    _model.IOS_AllowArrivingDeparting = value;
                    OnPropertyChanged(nameof(IOS_AllowArrivingDeparting));
                }
            }
        }

        /// <summary>
        /// Start of the Resource-prefixed flags, which run to IOS_ResourceShowCustomerInfo. They
        /// sit next to the unprefixed Allow flags but are copied from their own model members.
        /// </summary>
        public bool IOS_ResourceAllowOrder
        {
            get { return _model.IOS_ResourceAllowOrder; }
            private set 
            {
                if (_model.IOS_ResourceAllowOrder != value)
                {
                    _model.IOS_ResourceAllowOrder = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowOrder));
                }
            }
        }

        /// <summary>
        /// Independent of IOS_ResourceAllowOrder. True here while that is false is stored without
        /// complaint.
        /// </summary>
        public bool IOS_ResourceAllowAssignOnOrderCreate
        {
            get { return _model.IOS_ResourceAllowAssignOnOrderCreate; }
            private set 
            {
                if (_model.IOS_ResourceAllowAssignOnOrderCreate != value)
                {
                    _model.IOS_ResourceAllowAssignOnOrderCreate = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowAssignOnOrderCreate));
                }
            }
        }

        public bool IOS_ResourceAllowAssignPriceItem
        {
            get { return _model.IOS_ResourceAllowAssignPriceItem; }
            private set 
            {
                if (_model.IOS_ResourceAllowAssignPriceItem != value)
                {
                    _model.IOS_ResourceAllowAssignPriceItem = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowAssignPriceItem));
                }
            }
        }

        public bool IOS_ResourceAllowChangeOrder
        {
            get { return _model.IOS_ResourceAllowChangeOrder; }
            private set 
            {
                if (_model.IOS_ResourceAllowChangeOrder != value)
                {
                    _model.IOS_ResourceAllowChangeOrder = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowChangeOrder));
                }
            }
        }

        /// <summary>
        /// Kept apart from IOS_ResourceAllowChangeCustomer. Creating and changing are separate
        /// switches loaded one after the other.
        /// </summary>
        public bool IOS_ResourceAllowCreateCustomer
        {
            get { return _model.IOS_ResourceAllowCreateCustomer; }
            private set 
            {
                if (_model.IOS_ResourceAllowCreateCustomer != value)
                {
                    _model.IOS_ResourceAllowCreateCustomer = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowCreateCustomer));
                }
            }
        }

        public bool IOS_ResourceAllowChangeCustomer
        {
            get { return _model.IOS_ResourceAllowChangeCustomer; }
            private set 
            {
                if (_model.IOS_ResourceAllowChangeCustomer != value)
                {
                    _model.IOS_ResourceAllowChangeCustomer = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowChangeCustomer));
                }
            }
        }

        public bool IOS_ResourceAllowPOD
        {
            get { return _model.IOS_ResourceAllowPOD; }
            private set 
            {
                if (_model.IOS_ResourceAllowPOD != value)
                {
                    _model.IOS_ResourceAllowPOD = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowPOD));
                }
            }
        }

        public bool IOS_ResourceAllowStatistics
        {
            get { return _model.IOS_ResourceAllowStatistics; }
            private set 
            {
                if (_model.IOS_ResourceAllowStatistics != value)
                {
                    _model.IOS_ResourceAllowStatistics = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowStatistics));
                }
            }
        }

        public bool IOS_ResourceAllowBills
        {
            get { return _model.IOS_ResourceAllowBills; }
            private set 
            {
                if (_model.IOS_ResourceAllowBills != value)
                {
                    _model.IOS_ResourceAllowBills = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowBills));
                }
            }
        }

        public bool IOS_ResourceAllowChangeStatus
        {
            get { return _model.IOS_ResourceAllowChangeStatus; }
            private set 
            {
                if (_model.IOS_ResourceAllowChangeStatus != value)
                {
                    _model.IOS_ResourceAllowChangeStatus = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowChangeStatus));
                }
            }
        }

        public bool IOS_ResourceAllowShipmentCheck
        {
            get { return _model.IOS_ResourceAllowShipmentCheck; }
            private set 
            {
                if (_model.IOS_ResourceAllowShipmentCheck != value)
                {
                    _model.IOS_ResourceAllowShipmentCheck = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowShipmentCheck));
                }
            }
        }

        /// <summary>
        /// The name holds a negative. True here is the state named by DoNotCredit, so keep that in
        /// mind when combining it with IOS_ResourceAllowShipmentCheck.
        /// </summary>
        public bool IOS_ResourceAllowShipmentDoNotCredit
        {
            get { return _model.IOS_ResourceAllowShipmentDoNotCredit; }
            private set 
            {
                if (_model.IOS_ResourceAllowShipmentDoNotCredit != value)
                {
                    _model.IOS_ResourceAllowShipmentDoNotCredit = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowShipmentDoNotCredit));
                }
            }
        }

        /// <summary>
        /// Declared between the Resource flags, but Load assigns it earlier, right after
        /// IOS_AllowUsers. On a reload its notification therefore comes before those of the other
        /// Resource flags.
        /// </summary>
        public bool IOS_ResourceShowDeliveredBeforeToday
        {
            get { return _model.IOS_ResourceShowDeliveredBeforeToday; }
            private set 
            {
                if (_model.IOS_ResourceShowDeliveredBeforeToday != value)
                {
                    _model.IOS_ResourceShowDeliveredBeforeToday = value;
                    OnPropertyChanged(nameof(IOS_ResourceShowDeliveredBeforeToday));
                }
            }
        }

        public bool IOS_ResourceAllowChangeMessage
        {
            get { return _model.IOS_ResourceAllowChangeMessage; }
            private set 
            {
                if (_model.IOS_ResourceAllowChangeMessage != value)
                {
                    _model.IOS_ResourceAllowChangeMessage = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowChangeMessage));
                }
            }
        }

        public bool IOS_ResourceAllowSearch
        {
            get { return _model.IOS_ResourceAllowSearch; }
            private set 
            {
                if (_model.IOS_ResourceAllowSearch != value)
                {
                    _model.IOS_ResourceAllowSearch = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowSearch));
                }
            }
        }

        public bool IOS_ResourceAllowMap
        {
            get { return _model.IOS_ResourceAllowMap; }
            private set 
            {
                if (_model.IOS_ResourceAllowMap != value)
                {
                    _model.IOS_ResourceAllowMap = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowMap));
                }
            }
        }

        public bool IOS_ResourceAllowEmployee
        {
            get { return _model.IOS_ResourceAllowEmployee; }
            private set 
            {
                if (_model.IOS_ResourceAllowEmployee != value)
                {
                    _model.IOS_ResourceAllowEmployee = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowEmployee));
                }
            }
        }

        public bool IOS_ResourceAllowVehicle
        {
            get { return _model.IOS_ResourceAllowVehicle; }
            private set 
            {
                if (_model.IOS_ResourceAllowVehicle != value)
                {
                    _model.IOS_ResourceAllowVehicle = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowVehicle));
                }
            }
        }

        /// <summary>
        /// Stored separately from IOS_ResourceAllowSearch. Loading true here does not turn on the
        /// plainer search flag.
        /// </summary>
        public bool IOS_ResourceAllowSearchAll
        {
            get { return _model.IOS_ResourceAllowSearchAll; }
            private set 
            {
                if (_model.IOS_ResourceAllowSearchAll != value)
                {
                    _model.IOS_ResourceAllowSearchAll = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowSearchAll));
                }
            }
        }

        public bool IOS_ResourceAllowShowLog
        {
            get { return _model.IOS_ResourceAllowShowLog; }
            private set 
            {
                if (_model.IOS_ResourceAllowShowLog != value)
                {
                    _model.IOS_ResourceAllowShowLog = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowShowLog));
                }
            }
        }

        public bool IOS_ResourceAllowShowUnconfirmed
        {
            get { return _model.IOS_ResourceAllowShowUnconfirmed; }
            private set 
            {
                if (_model.IOS_ResourceAllowShowUnconfirmed != value)
                {
                    _model.IOS_ResourceAllowShowUnconfirmed = value;
                    OnPropertyChanged(nameof(IOS_ResourceAllowShowUnconfirmed));
                }
            }
        }

        /// <summary>
        /// The last three Resource properties use Show rather than Allow. They are stored and
        /// notified in exactly the same way.
        /// </summary>
        public bool IOS_ResourceShowUnassignedShipments
        {
            get { return _model.IOS_ResourceShowUnassignedShipments; }
            private set 
            {
                if (_model.IOS_ResourceShowUnassignedShipments != value)
                {
                    _model.IOS_ResourceShowUnassignedShipments = value;
                    OnPropertyChanged(nameof(IOS_ResourceShowUnassignedShipments));
                }
            }
        }

        public bool IOS_ResourceShowOrderInfo
        {
            get { return _model.IOS_ResourceShowOrderInfo; }
            private set 
            {
                if (_model.IOS_ResourceShowOrderInfo != value)
                {
                    _model.IOS_ResourceShowOrderInfo = value;
                    OnPropertyChanged(nameof(IOS_ResourceShowOrderInfo));
                }
            }
        }

        public bool IOS_ResourceShowCustomerInfo
        {
            get { return _model.IOS_ResourceShowCustomerInfo; }
            private set 
            {
                if (_model.IOS_ResourceShowCustomerInfo != value)
                {
                    _model.IOS_ResourceShowCustomerInfo = value;
                    OnPropertyChanged(nameof(IOS_ResourceShowCustomerInfo));
                }
            }
        }

        /// <summary>
        /// Sits between the Resource block and the IOS_TT block but belongs to neither, and it is
        /// copied from its own model member.
        /// </summary>
        public bool IOS_AllowSupplierOrderPage
        {
            get { return _model.IOS_AllowSupplierOrderPage; }
            private set 
            {
                if (_model.IOS_AllowSupplierOrderPage != value)
                {
                    _model.IOS_AllowSupplierOrderPage = value;
                    OnPropertyChanged(nameof(IOS_AllowSupplierOrderPage));
                }
            }
        }

        /// <summary>
        /// Start of the IOS_TT-prefixed properties, which run to IOS_TTShowCombinationOrder. Most
        /// are bools, with two strings, IOS_TTMessage and IOS_TTCustomInfoMessage, in the middle.
        /// </summary>
        public bool IOS_TTShowMap
        {
            get { return _model.IOS_TTShowMap; }
            private set 
            {
                if (_model.IOS_TTShowMap != value)
                {
                    _model.IOS_TTShowMap = value;
                    OnPropertyChanged(nameof(IOS_TTShowMap));
                }
            }
        }

        public bool IOS_TTShowScanningPosition
        {
            get { return _model.IOS_TTShowScanningPosition; }
            private set 
            {
                if (_model.IOS_TTShowScanningPosition != value)
                {
                    _model.IOS_TTShowScanningPosition = value;
                    OnPropertyChanged(nameof(IOS_TTShowScanningPosition));
                }
            }
        }

        public bool IOS_TTShowPackages
        {
            get { return _model.IOS_TTShowPackages; }
            private set 
            {
                if (_model.IOS_TTShowPackages != value)
                {
                    _model.IOS_TTShowPackages = value;
                    OnPropertyChanged(nameof(IOS_TTShowPackages));
                }
            }
        }

        public bool IOS_TTShowWeight
        {
            get { return _model.IOS_TTShowWeight; }
            private set 
            {
                if (_model.IOS_TTShowWeight != value)
                {
                    _model.IOS_TTShowWeight = value;
                    OnPropertyChanged(nameof(IOS_TTShowWeight));
                }
            }
        }

        public bool IOS_TTShowVolume
        {
            get { return _model.IOS_TTShowVolume; }
            private set 
            {
                if (_model.IOS_TTShowVolume != value)
                {
                    _model.IOS_TTShowVolume = value;
                    OnPropertyChanged(nameof(IOS_TTShowVolume));
                }
            }
        }

        /// <summary>
        /// Independent of IOS_TTShowAutomaticETA. Both can be true, and nothing chooses between
        /// them here.
        /// </summary>
        public bool IOS_TTShowETA
        {
            get { return _model.IOS_TTShowETA; }
            private set 
            {
                if (_model.IOS_TTShowETA != value)
                {
                    _model.IOS_TTShowETA = value;
                    OnPropertyChanged(nameof(IOS_TTShowETA));
                }
            }
        }

        public bool IOS_TTShowAutomaticETA
        {
            get { return _model.IOS_TTShowAutomaticETA; }
            private set 
            {
                if (_model.IOS_TTShowAutomaticETA != value)
                {
                    _model.IOS_TTShowAutomaticETA = value;
                    OnPropertyChanged(nameof(IOS_TTShowAutomaticETA));
                }
            }
        }

        public bool IOS_TTShowResource
        {
            get { return _model.IOS_TTShowResource; }
            private set 
            {
                if (_model.IOS_TTShowResource != value)
                {
                    _model.IOS_TTShowResource = value;
                    OnPropertyChanged(nameof(IOS_TTShowResource));
                }
            }
        }

        public bool IOS_TTShowTrackingLog
        {
            get { return _model.IOS_TTShowTrackingLog; }
            private set 
            {
                if (_model.IOS_TTShowTrackingLog != value)
                {
                    _model.IOS_TTShowTrackingLog = value;
                    OnPropertyChanged(nameof(IOS_TTShowTrackingLog));
                }
            }
        }

        /// <summary>
        /// A single bool and not a choice between two values. Whatever decides between logo and
        /// sender uses this value as loaded.
        /// </summary>
        public bool IOS_TTShowLogoInsteadOfSender
        {
            get { return _model.IOS_TTShowLogoInsteadOfSender; }
            private set 
            {
                if (_model.IOS_TTShowLogoInsteadOfSender != value)
                {
                    _model.IOS_TTShowLogoInsteadOfSender = value;
                    OnPropertyChanged(nameof(IOS_TTShowLogoInsteadOfSender));
                }
            }
        }

        public bool IOS_TTShowPodSignature
        {
            get { return _model.IOS_TTShowPodSignature; }
            private set 
            {
                if (_model.IOS_TTShowPodSignature != value)
                {
                    _model.IOS_TTShowPodSignature = value;
                    OnPropertyChanged(nameof(IOS_TTShowPodSignature));
                }
            }
        }

        public bool IOS_TTEnableCollapseMode
        {
            get { return _model.IOS_TTEnableCollapseMode; }
            private set 
            {
                if (_model.IOS_TTEnableCollapseMode != value)
                {
                    _model.IOS_TTEnableCollapseMode = value;
                    OnPropertyChanged(nameof(IOS_TTEnableCollapseMode));
                }
            }
        }

        /// <summary>
        /// The only Hide flag in the block, so true here hides something where true elsewhere shows
        /// it. Keep the polarity in mind when grouping it with the Show flags.
        /// </summary>
        public bool IOS_TTHideReceiver
        {
            get { return _model.IOS_TTHideReceiver; }
            private set 
            {
                if (_model.IOS_TTHideReceiver != value)
                {
                    _model.IOS_TTHideReceiver = value;
                    OnPropertyChanged(nameof(IOS_TTHideReceiver));
                }
            }
        }

        public bool IOS_TTShowNumberOfStops
        {
            get { return _model.IOS_TTShowNumberOfStops; }
            private set 
            {
                if (_model.IOS_TTShowNumberOfStops != value)
                {
                    _model.IOS_TTShowNumberOfStops = value;
                    OnPropertyChanged(nameof(IOS_TTShowNumberOfStops));
                }
            }
        }

        /// <summary>
        /// An Allow flag inside the IOS_TT block. It is not linked to IOS_AllowPOD or
        /// IOS_ResourceAllowPOD.
        /// </summary>
        public bool IOS_TTAllowSignPod
        {
            get { return _model.IOS_TTAllowSignPod; }
            private set 
            {
                if (_model.IOS_TTAllowSignPod != value)
                {
                    _model.IOS_TTAllowSignPod = value;
                    OnPropertyChanged(nameof(IOS_TTAllowSignPod));
                }
            }
        }

        /// <summary>
        /// A non-nullable bool and a different member from the nullable IOS_ShowTimes. The two can
        /// disagree, and neither is derived from the other.
        /// </summary>
        public bool IOS_TTShowTime
        {
            get { return _model.IOS_TTShowTime; }
            private set 
            {
                if (_model.IOS_TTShowTime != value)
                {
                    _model.IOS_TTShowTime = value;
                    OnPropertyChanged(nameof(IOS_TTShowTime));
                }
            }
        }

        public bool IOS_TTShowLatestStatus
        {
            get { return _model.IOS_TTShowLatestStatus; }
            private set 
            {
                if (_model.IOS_TTShowLatestStatus != value)
                {
                    _model.IOS_TTShowLatestStatus = value;
                    OnPropertyChanged(nameof(IOS_TTShowLatestStatus));
                }
            }
        }

        public bool IOS_TTShowFreightBill
        {
            get { return _model.IOS_TTShowFreightBill; }
            private set 
            {
                if (_model.IOS_TTShowFreightBill != value)
                {
                    _model.IOS_TTShowFreightBill = value;
                    OnPropertyChanged(nameof(IOS_TTShowFreightBill));
                }
            }
        }

        public bool IOS_TTShowDamages
        {
            get { return _model.IOS_TTShowDamages; }
            private set 
            {
                if (_model.IOS_TTShowDamages != value)
                {
                    _model.IOS_TTShowDamages = value;
                    OnPropertyChanged(nameof(IOS_TTShowDamages));
                }
            }
        }

        /// <summary>
        /// Stored independently of IOS_TTShowAddresses below. True here with that false is accepted
        /// as it is.
        /// </summary>
        public bool IOS_TTShowAddressesAfterDelivered
        {
            get { return _model.IOS_TTShowAddressesAfterDelivered; }
            private set 
            {
                if (_model.IOS_TTShowAddressesAfterDelivered != value)
                {
                    _model.IOS_TTShowAddressesAfterDelivered = value;
                    OnPropertyChanged(nameof(IOS_TTShowAddressesAfterDelivered));
                }
            }
        }

        public bool IOS_TTShowAddresses
        {
            get { return _model.IOS_TTShowAddresses; }
            private set 
            {
                if (_model.IOS_TTShowAddresses != value)
                {
                    _model.IOS_TTShowAddresses = value;
                    OnPropertyChanged(nameof(IOS_TTShowAddresses));
                }
            }
        }

        public bool IOS_TTShowAttachments
        {
            get { return _model.IOS_TTShowAttachments; }
            private set 
            {
                if (_model.IOS_TTShowAttachments != value)
                {
                    _model.IOS_TTShowAttachments = value;
                    OnPropertyChanged(nameof(IOS_TTShowAttachments));
                }
            }
        }

        /// <summary>
        /// A string in the middle of the IOS_TT bools. The string != compares text, so reloading
        /// the same message raises nothing, while switching between null and "" does raise a
        /// notification.
        /// </summary>
        public string IOS_TTMessage
        {
            get { return _model.IOS_TTMessage; }
            private set 
            {
                // Worked case: from "Closed" to "Closed" in a new instance nothing happens. From
                // "Closed" to "Open" the value is stored and IOS_TTMessage is notified once.
                if (_model.IOS_TTMessage != value)
                {
                    _model.IOS_TTMessage = value;
                    OnPropertyChanged(nameof(IOS_TTMessage));
                }
            }
        }

        /// <summary>
        /// Like IOS_TTMessage, this is passed through unchanged: no trimming, no length limit and
        /// no null replacement.
        /// </summary>
        public string IOS_TTCustomInfoMessage
        {
            get { return _model.IOS_TTCustomInfoMessage; }
            private set 
            {
                if (_model.IOS_TTCustomInfoMessage != value)
                {
                    _model.IOS_TTCustomInfoMessage = value;
                    OnPropertyChanged(nameof(IOS_TTCustomInfoMessage));
                }
            }
        }

        /// <summary>
        /// Start of the Search flags, which run to IOS_TTExtraIdsSearch. Each is a separate bool,
        /// so any set of them, including none, can be on at once.
        /// </summary>
        public bool IOS_TTDeliveryIdSearch
        {
            get { return _model.IOS_TTDeliveryIdSearch; }
            private set 
            {
                if (_model.IOS_TTDeliveryIdSearch != value)
                {
                    _model.IOS_TTDeliveryIdSearch = value;
                    OnPropertyChanged(nameof(IOS_TTDeliveryIdSearch));
                }
            }
        }

        public bool IOS_TTFreightBillSearch
        {
            get { return _model.IOS_TTFreightBillSearch; }
            private set 
            {
                if (_model.IOS_TTFreightBillSearch != value)
                {
                    _model.IOS_TTFreightBillSearch = value;
                    OnPropertyChanged(nameof(IOS_TTFreightBillSearch));
                }
            }
        }

        public bool IOS_TTPackageIdSearch
        {
            get { return _model.IOS_TTPackageIdSearch; }
            private set 
            {
                if (_model.IOS_TTPackageIdSearch != value)
                {
                    _model.IOS_TTPackageIdSearch = value;
                    OnPropertyChanged(nameof(IOS_TTPackageIdSearch));
                }
            }
        }

        public bool IOS_TTSenderReferenceSearch
        {
            get { return _model.IOS_TTSenderReferenceSearch; }
            private set 
            {
                if (_model.IOS_TTSenderReferenceSearch != value)
                {
                    _model.IOS_TTSenderReferenceSearch = value;
                    OnPropertyChanged(nameof(IOS_TTSenderReferenceSearch));
                }
            }
        }

        public bool IOS_TTReceiverReferenceSearch
        {
            get { return _model.IOS_TTReceiverReferenceSearch; }
            private set 
            {
                if (_model.IOS_TTReceiverReferenceSearch != value)
                {
                    _model.IOS_TTReceiverReferenceSearch = value;
                    OnPropertyChanged(nameof(IOS_TTReceiverReferenceSearch));
                }
            }
        }

        /// <summary>
        /// A plain bool like its neighbours. It does not hold or check any identifier value itself.
        /// </summary>
        public bool IOS_TTGuidSearch
        {
            get { return _model.IOS_TTGuidSearch; }
            private set 
            {
                if (_model.IOS_TTGuidSearch != value)
                {
                    _model.IOS_TTGuidSearch = value;
                    OnPropertyChanged(nameof(IOS_TTGuidSearch));
                }
            }
        }

        public bool IOS_TTExtraIdsSearch
        {
            get { return _model.IOS_TTExtraIdsSearch; }
            private set 
            {
                if (_model.IOS_TTExtraIdsSearch != value)
                {
                    _model.IOS_TTExtraIdsSearch = value;
                    OnPropertyChanged(nameof(IOS_TTExtraIdsSearch));
                }
            }
        }

        /// <summary>
        /// Not one of the Search flags by name, though it sits right after them. It is stored the
        /// same way and is not combined with them here.
        /// </summary>
        public bool IOS_TTIncludeUnknown
        {
            get { return _model.IOS_TTIncludeUnknown; }
            private set 
            {
                if (_model.IOS_TTIncludeUnknown != value)
                {
                    _model.IOS_TTIncludeUnknown = value;
                    OnPropertyChanged(nameof(IOS_TTIncludeUnknown));
                }
            }
        }

        public bool IOS_TTShowCombinationOrder
        {
            get { return _model.IOS_TTShowCombinationOrder; }
            private set 
            {
                if (_model.IOS_TTShowCombinationOrder != value)
                {
                    _model.IOS_TTShowCombinationOrder = value;
                    OnPropertyChanged(nameof(IOS_TTShowCombinationOrder));
                }
            }
        }

        /// <summary>
        /// IOS_PopupFreightBill and IOS_PopupPackageLabel are separate from IOS_ShowFreightBill and
        /// IOS_ShowPackageLabel near the top. None of the four is derived from another.
        /// </summary>
        public bool IOS_PopupFreightBill
        {
            get { return _model.IOS_PopupFreightBill; }
            private set 
            {
                if (_model.IOS_PopupFreightBill != value)
                {
                    _model.IOS_PopupFreightBill = value;
                    OnPropertyChanged(nameof(IOS_PopupFreightBill));
                }
            }
        }

        public bool IOS_PopupPackageLabel
        {
            get { return _model.IOS_PopupPackageLabel; }
            private set 
            {
                if (_model.IOS_PopupPackageLabel != value)
                {
                    _model.IOS_PopupPackageLabel = value;
                    OnPropertyChanged(nameof(IOS_PopupPackageLabel));
                }
            }
        }

        /// <summary>
        /// From here to IOS_EditCustomerProject come unprefixed order flags. Load copies them in
        /// declaration order, so their notifications follow that order.
        /// </summary>
        public bool IOS_ManualOrderDate
        {
            get { return _model.IOS_ManualOrderDate; }
            private set 
            {
                if (_model.IOS_ManualOrderDate != value)
                {
                    _model.IOS_ManualOrderDate = value;
                    OnPropertyChanged(nameof(IOS_ManualOrderDate));
                }
            }
        }

        public bool IOS_SendConfirmationOnOrderCreate
        {
            get { return _model.IOS_SendConfirmationOnOrderCreate; }
            private set 
            {
                if (_model.IOS_SendConfirmationOnOrderCreate != value)
                {
                    _model.IOS_SendConfirmationOnOrderCreate = value;
                    OnPropertyChanged(nameof(IOS_SendConfirmationOnOrderCreate));
                }
            }
        }

        public bool IOS_SkipOrderPreview
        {
            get { return _model.IOS_SkipOrderPreview; }
            private set 
            {
                if (_model.IOS_SkipOrderPreview != value)
                {
                    _model.IOS_SkipOrderPreview = value;
                    OnPropertyChanged(nameof(IOS_SkipOrderPreview));
                }
            }
        }

        /// <summary>
        /// IOS_CopyCustomerToReferenceCustomer and IOS_CopyOrderDateToAddresses only store
        /// switches. No copying of customers or dates happens in this class.
        /// </summary>
        public bool IOS_CopyCustomerToReferenceCustomer
        {
            get { return _model.IOS_CopyCustomerToReferenceCustomer; }
            private set 
            {
                if (_model.IOS_CopyCustomerToReferenceCustomer != value)
                {
                    _model.IOS_CopyCustomerToReferenceCustomer = value;
                    OnPropertyChanged(nameof(IOS_CopyCustomerToReferenceCustomer));
                }
            }
        }

        public bool IOS_CopyOrderDateToAddresses
        {
            get { return _model.IOS_CopyOrderDateToAddresses; }
            private set 
            {
                if (_model.IOS_CopyOrderDateToAddresses != value)
                {
                    _model.IOS_CopyOrderDateToAddresses = value;
                    OnPropertyChanged(nameof(IOS_CopyOrderDateToAddresses));
                }
            }
        }

        public bool IOS_EditCustomerProject
        {
            get { return _model.IOS_EditCustomerProject; }
            private set 
            {
                if (_model.IOS_EditCustomerProject != value)
                {
                    _model.IOS_EditCustomerProject = value;
                    OnPropertyChanged(nameof(IOS_EditCustomerProject));
                }
            }
        }

        /// <summary>
        /// Start of the PriceQuery flags, which run to IOS_PriceQueryShowCountry. They are display
        /// switches only and do not affect the stored size limits or any other value here.
        /// </summary>
        public bool IOS_PriceQueryShowPriceList
        {
            get { return _model.IOS_PriceQueryShowPriceList; }
            private set 
            {
                if (_model.IOS_PriceQueryShowPriceList != value)
                {
                    _model.IOS_PriceQueryShowPriceList = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowPriceList));
                }
            }
        }

        public bool IOS_PriceQueryShowServiceType
        {
            get { return _model.IOS_PriceQueryShowServiceType; }
            private set 
            {
                if (_model.IOS_PriceQueryShowServiceType != value)
                {
                    _model.IOS_PriceQueryShowServiceType = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowServiceType));
                }
            }
        }

        public bool IOS_PriceQueryShowVehicleType
        {
            get { return _model.IOS_PriceQueryShowVehicleType; }
            private set 
            {
                if (_model.IOS_PriceQueryShowVehicleType != value)
                {
                    _model.IOS_PriceQueryShowVehicleType = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowVehicleType));
                }
            }
        }

        public bool IOS_PriceQueryShowPackages
        {
            get { return _model.IOS_PriceQueryShowPackages; }
            private set 
            {
                if (_model.IOS_PriceQueryShowPackages != value)
                {
                    _model.IOS_PriceQueryShowPackages = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowPackages));
                }
            }
        }

        public bool IOS_PriceQueryShowPackageType
        {
            get { return _model.IOS_PriceQueryShowPackageType; }
            private set 
            {
                if (_model.IOS_PriceQueryShowPackageType != value)
                {
                    _model.IOS_PriceQueryShowPackageType = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowPackageType));
                }
            }
        }

        /// <summary>
        /// One of a run of measure flags (weight, volume, area, load meter). Each is loaded on its
        /// own, so a view can show any subset.
        /// </summary>
        public bool IOS_PriceQueryShowWeight
        {
            get { return _model.IOS_PriceQueryShowWeight; }
            private set 
            {
                if (_model.IOS_PriceQueryShowWeight != value)
                {
                    _model.IOS_PriceQueryShowWeight = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowWeight));
                }
            }
        }

        public bool IOS_PriceQueryShowVolume
        {
            get { return _model.IOS_PriceQueryShowVolume; }
            private set 
            {
                if (_model.IOS_PriceQueryShowVolume != value)
                {
                    _model.IOS_PriceQueryShowVolume = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowVolume));
                }
            }
        }

        public bool IOS_PriceQueryShowArea
        {
            get { return _model.IOS_PriceQueryShowArea; }
            private set 
            {
                if (_model.IOS_PriceQueryShowArea != value)
                {
                    _model.IOS_PriceQueryShowArea = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowArea));
                }
            }
        }

        public bool IOS_PriceQueryShowLoadMeter
        {
            get { return _model.IOS_PriceQueryShowLoadMeter; }
            private set 
            {
                if (_model.IOS_PriceQueryShowLoadMeter != value)
                {
                    _model.IOS_PriceQueryShowLoadMeter = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowLoadMeter));
                }
            }
        }

        /// <summary>
        /// The first of five numbered ExtraDimension flags. Each number has its own property and
        /// model member, and they are not indexed, so code that loops over them has to name all
        /// five.
        /// </summary>
        public bool IOS_PriceQueryShowExtraDimension1
        {
            get { return _model.IOS_PriceQueryShowExtraDimension1; }
            private set 
            {
                if (_model.IOS_PriceQueryShowExtraDimension1 != value)
                {
                    _model.IOS_PriceQueryShowExtraDimension1 = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowExtraDimension1));
                }
            }
        }

        public bool IOS_PriceQueryShowExtraDimension2
        {
            get { return _model.IOS_PriceQueryShowExtraDimension2; }
            private set 
            {
                if (_model.IOS_PriceQueryShowExtraDimension2 != value)
                {
                    _model.IOS_PriceQueryShowExtraDimension2 = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowExtraDimension2));
                }
            }
        }

        public bool IOS_PriceQueryShowExtraDimension3
        {
            get { return _model.IOS_PriceQueryShowExtraDimension3; }
            private set 
            {
                if (_model.IOS_PriceQueryShowExtraDimension3 != value)
                {
                    _model.IOS_PriceQueryShowExtraDimension3 = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowExtraDimension3));
                }
            }
        }

        public bool IOS_PriceQueryShowExtraDimension4
        {
            get { return _model.IOS_PriceQueryShowExtraDimension4; }
            private set 
            {
                if (_model.IOS_PriceQueryShowExtraDimension4 != value)
                {
                    _model.IOS_PriceQueryShowExtraDimension4 = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowExtraDimension4));
                }
            }
        }

        public bool IOS_PriceQueryShowExtraDimension5
        {
            get { return _model.IOS_PriceQueryShowExtraDimension5; }
            private set 
            {
                if (_model.IOS_PriceQueryShowExtraDimension5 != value)
                {
                    _model.IOS_PriceQueryShowExtraDimension5 = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowExtraDimension5));
                }
            }
        }

        /// <summary>
        /// Length, width and height each have their own PriceQuery flag. They are separate from the
        /// IOS_MaxDepth, IOS_MaxWidth and IOS_MaxHeight numbers.
        /// </summary>
        public bool IOS_PriceQueryShowLength
        {
            get { return _model.IOS_PriceQueryShowLength; }
            private set 
            {
                if (_model.IOS_PriceQueryShowLength != value)
                {
                    _model.IOS_PriceQueryShowLength = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowLength));
                }
            }
        }

        public bool IOS_PriceQueryShowWidth
        {
            get { return _model.IOS_PriceQueryShowWidth; }
            private set 
            {
                if (_model.IOS_PriceQueryShowWidth != value)
                {
                    _model.IOS_PriceQueryShowWidth = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowWidth));
                }
            }
        }

        public bool IOS_PriceQueryShowHeight
        {
            get { return _model.IOS_PriceQueryShowHeight; }
            private set 
            {
                if (_model.IOS_PriceQueryShowHeight != value)
                {
                    _model.IOS_PriceQueryShowHeight = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowHeight));
                }
            }
        }

        public bool IOS_PriceQueryShowDistance
        {
            get { return _model.IOS_PriceQueryShowDistance; }
            private set 
            {
                if (_model.IOS_PriceQueryShowDistance != value)
                {
                    _model.IOS_PriceQueryShowDistance = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowDistance));
                }
            }
        }

        public bool IOS_PriceQueryShowDeliveryOptions
        {
            get { return _model.IOS_PriceQueryShowDeliveryOptions; }
            private set 
            {
                if (_model.IOS_PriceQueryShowDeliveryOptions != value)
                {
                    _model.IOS_PriceQueryShowDeliveryOptions = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowDeliveryOptions));
                }
            }
        }

        /// <summary>
        /// Zip code, city and country are three independent flags loaded one after another, so
        /// showing one does not imply the others.
        /// </summary>
        public bool IOS_PriceQueryShowZipCode
        {
            get { return _model.IOS_PriceQueryShowZipCode; }
            private set 
            {
                if (_model.IOS_PriceQueryShowZipCode != value)
                {
                    _model.IOS_PriceQueryShowZipCode = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowZipCode));
                }
            }
        }

        public bool IOS_PriceQueryShowCity
        {
            get { return _model.IOS_PriceQueryShowCity; }
            private set 
            {
                if (_model.IOS_PriceQueryShowCity != value)
                {
                    _model.IOS_PriceQueryShowCity = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowCity));
                }
            }
        }

        public bool IOS_PriceQueryShowCountry
        {
            get { return _model.IOS_PriceQueryShowCountry; }
            private set 
            {
                if (_model.IOS_PriceQueryShowCountry != value)
                {
                    _model.IOS_PriceQueryShowCountry = value;
                    OnPropertyChanged(nameof(IOS_PriceQueryShowCountry));
                }
            }
        }

        /// <summary>
        /// A stored switch. No order is validated in this class, and the value is only copied and
        /// exposed.
        /// </summary>
        public bool IOS_ValidateInternetOrders
        {
            get { return _model.IOS_ValidateInternetOrders; }
            private set 
            {
                if (_model.IOS_ValidateInternetOrders != value)
                {
                    _model.IOS_ValidateInternetOrders = value;
                    OnPropertyChanged(nameof(IOS_ValidateInternetOrders));
                }
            }
        }

        /// <summary>
        /// Start of the EnableOrderChange flags. Each status stage has its own bool, and none of
        /// them is derived from another.
        /// </summary>
        public bool IOS_EnableOrderChangeNotApproved
        {
            get { return _model.IOS_EnableOrderChangeNotApproved; }
            private set 
            {
                if (_model.IOS_EnableOrderChangeNotApproved != value)
                {
                    _model.IOS_EnableOrderChangeNotApproved = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderChangeNotApproved));
                }
            }
        }

        public bool IOS_EnableOrderChangeApproved
        {
            get { return _model.IOS_EnableOrderChangeApproved; }
            private set 
            {
                if (_model.IOS_EnableOrderChangeApproved != value)
                {
                    _model.IOS_EnableOrderChangeApproved = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderChangeApproved));
                }
            }
        }

        /// <summary>
        /// Declared before IOS_EnableOrderChangeAssigned, but Load assigns Assigned first and this
        /// one second. On a reload that changes both, the notifications arrive in that swapped
        /// order.
        /// </summary>
        public bool IOS_EnableOrderChangePastAssigned
        {
            get { return _model.IOS_EnableOrderChangePastAssigned; }
            private set 
            {
                if (_model.IOS_EnableOrderChangePastAssigned != value)
                {
                    _model.IOS_EnableOrderChangePastAssigned = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderChangePastAssigned));
                }
            }
        }

        public bool IOS_EnableOrderChangeAssigned
        {
            get { return _model.IOS_EnableOrderChangeAssigned; }
            private set 
            {
                if (_model.IOS_EnableOrderChangeAssigned != value)
                {
                    _model.IOS_EnableOrderChangeAssigned = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderChangeAssigned));
                }
            }
        }

        public bool IOS_EnableOrderChangeReadyForInvoicing
        {
            get { return _model.IOS_EnableOrderChangeReadyForInvoicing; }
            private set 
            {
                if (_model.IOS_EnableOrderChangeReadyForInvoicing != value)
                {
                    _model.IOS_EnableOrderChangeReadyForInvoicing = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderChangeReadyForInvoicing));
                }
            }
        }

        public bool IOS_EnableOrderRegisterBeforeDate
        {
            get { return _model.IOS_EnableOrderRegisterBeforeDate; }
            private set 
            {
                if (_model.IOS_EnableOrderRegisterBeforeDate != value)
                {
                    _model.IOS_EnableOrderRegisterBeforeDate = value;
                    OnPropertyChanged(nameof(IOS_EnableOrderRegisterBeforeDate));
                }
            }
        }

        public bool IOS_CopySenderDateToOrderDate
        {
            get { return _model.IOS_CopySenderDateToOrderDate; }
            private set 
            {
                if (_model.IOS_CopySenderDateToOrderDate != value)
                {
                    _model.IOS_CopySenderDateToOrderDate = value;
                    OnPropertyChanged(nameof(IOS_CopySenderDateToOrderDate));
                }
            }
        }

        /// <summary>
        /// The dates themselves are not held here. This only stores the switch, so nothing in this
        /// class locks any value.
        /// </summary>
        public bool IOS_LockServiceDates
        {
            get { return _model.IOS_LockServiceDates; }
            private set 
            {
                if (_model.IOS_LockServiceDates != value)
                {
                    _model.IOS_LockServiceDates = value;
                    OnPropertyChanged(nameof(IOS_LockServiceDates));
                }
            }
        }

        public bool IOS_EnableQuerySets
        {
            get { return _model.IOS_EnableQuerySets; }
            private set 
            {
                if (_model.IOS_EnableQuerySets != value)
                {
                    _model.IOS_EnableQuerySets = value;
                    OnPropertyChanged(nameof(IOS_EnableQuerySets));
                }
            }
        }

        /// <summary>
        /// The name starts with Enable, so true turns on the preventing behaviour. Keep that in
        /// mind when reading it next to IOS_AllowOrder.
        /// </summary>
        public bool IOS_EnablePreventOrder
        {
            get { return _model.IOS_EnablePreventOrder; }
            private set 
            {
                if (_model.IOS_EnablePreventOrder != value)
                {
                    _model.IOS_EnablePreventOrder = value;
                    OnPropertyChanged(nameof(IOS_EnablePreventOrder));
                }
            }
        }

        public bool IOS_EnableWebTemplates
        {
            get { return _model.IOS_EnableWebTemplates; }
            private set 
            {
                if (_model.IOS_EnableWebTemplates != value)
                {
                    _model.IOS_EnableWebTemplates = value;
                    OnPropertyChanged(nameof(IOS_EnableWebTemplates));
                }
            }
        }

        public bool IOS_AllowManualChangeOfAutomaticDimensions
        {
            get { return _model.IOS_AllowManualChangeOfAutomaticDimensions; }
            private set 
            {
                if (_model.IOS_AllowManualChangeOfAutomaticDimensions != value)
                {
                    _model.IOS_AllowManualChangeOfAutomaticDimensions = value;
                    OnPropertyChanged(nameof(IOS_AllowManualChangeOfAutomaticDimensions));
                }
            }
        }

        /// <summary>
        /// The last property, with a negative in its name. True is the disallowing state, and it is
        /// the final value Load assigns.
        /// </summary>
        public bool IOS_DisallowSaveOrderWithoutPriceOnInternet
        {
            get { return _model.IOS_DisallowSaveOrderWithoutPriceOnInternet; }
            private set 
            {
                if (_model.IOS_DisallowSaveOrderWithoutPriceOnInternet != value)
                {
                    _model.IOS_DisallowSaveOrderWithoutPriceOnInternet = value;
                    OnPropertyChanged(nameof(IOS_DisallowSaveOrderWithoutPriceOnInternet));
                }
            }
        }

        /// <summary>
        /// Passes OFF_Id and ids to GetInternetOrderSettings on the given cache source and returns
        /// that call's list directly, with no filtering or copying here. OFF_Id in this method is
        /// the parameter, not the inherited member of the same name.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, 
            List<int> parentIds, List<int> ids)
        {
            // Because the list is returned as received, a null or empty result reaches the caller
            // unchanged.
            return cacheDataSource.GetInternetOrderSettings(OFF_Id, ids);
        }

        /// <summary>
        /// Copies one record into this item, one field at a time through the guarded setters. Only
        /// fields whose values differ from what is already stored cause a write and a notification.
        /// Loading the same record twice leaves the second pass silent, and a record that differs
        /// in three fields raises exactly three notifications.
        /// </summary>
        public override void Load(Model.Cache.InternetOrderSetting model)
        {
            // OFF_Id is the inherited member and is assigned directly here and not through a
            // guarded property of this class, so whether this raises a notification depends on the
            // base member.
            OFF_Id = model.OFF_Id;
            // The record's id comes from model.Id and goes to the inherited Id through IOS_Id, not
            // into _model.
            IOS_Id = model.Id;
            IOS_WSS_Id = model.IOS_WSS_Id;
            // The nullable and decimal values keep their null or their number exactly as the
            // record holds them. Nothing here replaces a null with a default.
            IOS_StartupPageRefreshInterval = model.IOS_StartupPageRefreshInterval;
            IOS_DaysAvailableForSearch = model.IOS_DaysAvailableForSearch;
            IOS_IMG_Id_VehicleIcon = model.IOS_IMG_Id_VehicleIcon;
            IOS_SearchResultLimit = model.IOS_SearchResultLimit;
            IOS_MaxDepth = model.IOS_MaxDepth;
            IOS_MaxWidth = model.IOS_MaxWidth;
            IOS_MaxHeight = model.IOS_MaxHeight;
            // The name comes from model.Name, not from an IOS_ member, and lands in the inherited
            // Name.
            IOS_Name = model.Name;
            IOS_Descr = model.IOS_Descr;
            IOS_WelcomeText = model.IOS_WelcomeText;
            IOS_EmailAddressOnCreation = model.IOS_EmailAddressOnCreation;
            IOS_OfficeNotificationOnCreation = model.IOS_OfficeNotificationOnCreation;
            IOS_ShowInvoicePaymentStatus = model.IOS_ShowInvoicePaymentStatus;
            IOS_ShowTerminalAddresses = model.IOS_ShowTerminalAddresses;
            IOS_ShowResource = model.IOS_ShowResource;
            IOS_ShowSecondaryResource = model.IOS_ShowSecondaryResource;
            IOS_ShowNotification = model.IOS_ShowNotification;
            IOS_ShowPrices = model.IOS_ShowPrices;
            IOS_ShowPriceRows = model.IOS_ShowPriceRows;
            IOS_ShowPriceIncludingTax = model.IOS_ShowPriceIncludingTax;
            IOS_ShowPriceIncludingFuelExtra = model.IOS_ShowPriceIncludingFuelExtra;
            IOS_ShowPriceIncludingCurrencyExtra = model.IOS_ShowPriceIncludingCurrencyExtra;
            IOS_ShowCalculatedEmissionEstimate = model.IOS_ShowCalculatedEmissionEstimate;
            IOS_ShowEmissionForecast = model.IOS_ShowEmissionForecast;
            IOS_AddAttachments = model.IOS_AddAttachments;
            IOS_ShowAttachments = model.IOS_ShowAttachments;
            IOS_DisablePackageTypeEditing = model.IOS_DisablePackageTypeEditing;
            IOS_ShowBlankLandingPage = model.IOS_ShowBlankLandingPage;
            IOS_ShowFreightBill = model.IOS_ShowFreightBill;
            IOS_ShowPackageLabel = model.IOS_ShowPackageLabel;
            IOS_EnableDownloadReports = model.IOS_EnableDownloadReports;
            // The nullable bool is copied as is, so a null in the record stays null here and is
            // not read as false.
            IOS_ShowTimes = model.IOS_ShowTimes;
            IOS_ShowMapInPreview = model.IOS_ShowMapInPreview;
            IOS_ShowTTInformation = model.IOS_ShowTTInformation;
            IOS_ConvertToUpperCase = model.IOS_ConvertToUpperCase;
            IOS_ShowRouteSuggestions = model.IOS_ShowRouteSuggestions;
            IOS_ShowShipmentAddresses = model.IOS_ShowShipmentAddresses;
            IOS_ShowPackageDimensionsInCm = model.IOS_ShowPackageDimensionsInCm;
            IOS_CustomerAsSenderOnCreation = model.IOS_CustomerAsSenderOnCreation;
            IOS_MainPriceCheckOnCreation = model.IOS_MainPriceCheckOnCreation;
            IOS_GeneratePackageId = model.IOS_GeneratePackageId;
            IOS_GenerateFreightBillNumber = model.IOS_GenerateFreightBillNumber;
            IOS_CreatePackages = model.IOS_CreatePackages;
            IOS_CreatePackageRow = model.IOS_CreatePackageRow;
            IOS_RequirePriceItem = model.IOS_RequirePriceItem;
            IOS_CreateCustomerGenerateNumber = model.IOS_CreateCustomerGenerateNumber;
            IOS_CreateCustomerCopyNumberToCode = model.IOS_CreateCustomerCopyNumberToCode;
            IOS_AllowOrder = model.IOS_AllowOrder;
            IOS_AllowAssignResource = model.IOS_AllowAssignResource;
            IOS_AllowCalculatePrice = model.IOS_AllowCalculatePrice;
            IOS_AllowMultiOrder = model.IOS_AllowMultiOrder;
            IOS_AllowSearch = model.IOS_AllowSearch;
            IOS_AllowAddresses = model.IOS_AllowAddresses;
            IOS_AllowChangeOrder = model.IOS_AllowChangeOrder;
            IOS_AllowInvoices = model.IOS_AllowInvoices;
            IOS_AllowPOD = model.IOS_AllowPOD;
            IOS_AllowMap = model.IOS_AllowMap;
            IOS_AllowSettings = model.IOS_AllowSettings;
            IOS_AllowUsers = model.IOS_AllowUsers;
            // Assigned here rather than in its declared place among the Resource flags, so its
            // notification comes right after IOS_AllowUsers.
            IOS_ResourceShowDeliveredBeforeToday = model.IOS_ResourceShowDeliveredBeforeToday;
            IOS_AllowArrivingDeparting = model.IOS_AllowArrivingDeparting;
            IOS_ResourceAllowOrder = model.IOS_ResourceAllowOrder;
            IOS_ResourceAllowAssignOnOrderCreate = model.IOS_ResourceAllowAssignOnOrderCreate;
            IOS_ResourceAllowAssignPriceItem = model.IOS_ResourceAllowAssignPriceItem;
            IOS_ResourceAllowChangeOrder = model.IOS_ResourceAllowChangeOrder;
            IOS_ResourceAllowCreateCustomer = model.IOS_ResourceAllowCreateCustomer;
            IOS_ResourceAllowChangeCustomer = model.IOS_ResourceAllowChangeCustomer;
            IOS_ResourceAllowPOD = model.IOS_ResourceAllowPOD;
            IOS_ResourceAllowStatistics = model.IOS_ResourceAllowStatistics;
            IOS_ResourceAllowBills = model.IOS_ResourceAllowBills;
            IOS_ResourceAllowChangeStatus = model.IOS_ResourceAllowChangeStatus;
            IOS_ResourceAllowShipmentCheck = model.IOS_ResourceAllowShipmentCheck;
            IOS_ResourceAllowShipmentDoNotCredit = model.IOS_ResourceAllowShipmentDoNotCredit;
            IOS_ResourceAllowChangeMessage = model.IOS_ResourceAllowChangeMessage;
            IOS_ResourceAllowSearch = model.IOS_ResourceAllowSearch;
            IOS_ResourceAllowMap = model.IOS_ResourceAllowMap;
            IOS_ResourceAllowEmployee = model.IOS_ResourceAllowEmployee;
            IOS_ResourceAllowVehicle = model.IOS_ResourceAllowVehicle;
            IOS_ResourceAllowSearchAll = model.IOS_ResourceAllowSearchAll;
            IOS_ResourceAllowShowLog = model.IOS_ResourceAllowShowLog;
            IOS_ResourceAllowShowUnconfirmed = model.IOS_ResourceAllowShowUnconfirmed;
            IOS_ResourceShowUnassignedShipments = model.IOS_ResourceShowUnassignedShipments;
            IOS_ResourceShowOrderInfo = model.IOS_ResourceShowOrderInfo;
            IOS_ResourceShowCustomerInfo = model.IOS_ResourceShowCustomerInfo;
            IOS_AllowSupplierOrderPage = model.IOS_AllowSupplierOrderPage;
            IOS_TTShowMap = model.IOS_TTShowMap;
            IOS_TTShowScanningPosition = model.IOS_TTShowScanningPosition;
            IOS_TTShowPackages = model.IOS_TTShowPackages;
            IOS_TTShowWeight = model.IOS_TTShowWeight;
            IOS_TTShowVolume = model.IOS_TTShowVolume;
            IOS_TTShowETA = model.IOS_TTShowETA;
            IOS_TTShowAutomaticETA = model.IOS_TTShowAutomaticETA;
            IOS_TTShowResource = model.IOS_TTShowResource;
            IOS_TTShowTrackingLog = model.IOS_TTShowTrackingLog;
            IOS_TTShowLogoInsteadOfSender = model.IOS_TTShowLogoInsteadOfSender;
            IOS_TTShowPodSignature = model.IOS_TTShowPodSignature;
            IOS_TTEnableCollapseMode = model.IOS_TTEnableCollapseMode;
            IOS_TTHideReceiver = model.IOS_TTHideReceiver;
            IOS_TTShowNumberOfStops = model.IOS_TTShowNumberOfStops;
            IOS_TTAllowSignPod = model.IOS_TTAllowSignPod;
            IOS_TTShowTime = model.IOS_TTShowTime;
            IOS_TTShowLatestStatus = model.IOS_TTShowLatestStatus;
            IOS_TTShowFreightBill = model.IOS_TTShowFreightBill;
            IOS_TTShowDamages = model.IOS_TTShowDamages;
            IOS_TTShowAddressesAfterDelivered = model.IOS_TTShowAddressesAfterDelivered;
            IOS_TTShowAddresses = model.IOS_TTShowAddresses;
            IOS_TTShowAttachments = model.IOS_TTShowAttachments;
            // The two strings in the IOS_TT block are copied by reference value. The guard
            // compares text, so an equal text leaves the earlier instance in _model.
            IOS_TTMessage = model.IOS_TTMessage;
            IOS_TTCustomInfoMessage = model.IOS_TTCustomInfoMessage;
            IOS_TTDeliveryIdSearch = model.IOS_TTDeliveryIdSearch;
            IOS_TTFreightBillSearch = model.IOS_TTFreightBillSearch;
            IOS_TTPackageIdSearch = model.IOS_TTPackageIdSearch;
            IOS_TTSenderReferenceSearch = model.IOS_TTSenderReferenceSearch;
            IOS_TTReceiverReferenceSearch = model.IOS_TTReceiverReferenceSearch;
            IOS_TTGuidSearch = model.IOS_TTGuidSearch;
            IOS_TTExtraIdsSearch = model.IOS_TTExtraIdsSearch;
            IOS_TTIncludeUnknown = model.IOS_TTIncludeUnknown;
            IOS_TTShowCombinationOrder = model.IOS_TTShowCombinationOrder;
            IOS_PopupFreightBill = model.IOS_PopupFreightBill;
            IOS_PopupPackageLabel = model.IOS_PopupPackageLabel;
            IOS_ManualOrderDate = model.IOS_ManualOrderDate;
            IOS_SendConfirmationOnOrderCreate = model.IOS_SendConfirmationOnOrderCreate;
            IOS_SkipOrderPreview = model.IOS_SkipOrderPreview;
            IOS_CopyCustomerToReferenceCustomer = model.IOS_CopyCustomerToReferenceCustomer;
            IOS_CopyOrderDateToAddresses = model.IOS_CopyOrderDateToAddresses;
            IOS_EditCustomerProject = model.IOS_EditCustomerProject;
            IOS_PriceQueryShowPriceList = model.IOS_PriceQueryShowPriceList;
            IOS_PriceQueryShowServiceType = model.IOS_PriceQueryShowServiceType;
            IOS_PriceQueryShowVehicleType = model.IOS_PriceQueryShowVehicleType;
            IOS_PriceQueryShowPackages = model.IOS_PriceQueryShowPackages;
            IOS_PriceQueryShowPackageType = model.IOS_PriceQueryShowPackageType;
            IOS_PriceQueryShowWeight = model.IOS_PriceQueryShowWeight;
            IOS_PriceQueryShowVolume = model.IOS_PriceQueryShowVolume;
            IOS_PriceQueryShowArea = model.IOS_PriceQueryShowArea;
            IOS_PriceQueryShowLoadMeter = model.IOS_PriceQueryShowLoadMeter;
            IOS_PriceQueryShowExtraDimension1 = model.IOS_PriceQueryShowExtraDimension1;
            IOS_PriceQueryShowExtraDimension2 = model.IOS_PriceQueryShowExtraDimension2;
            IOS_PriceQueryShowExtraDimension3 = model.IOS_PriceQueryShowExtraDimension3;
            IOS_PriceQueryShowExtraDimension4 = model.IOS_PriceQueryShowExtraDimension4;
            IOS_PriceQueryShowExtraDimension5 = model.IOS_PriceQueryShowExtraDimension5;
            IOS_PriceQueryShowLength = model.IOS_PriceQueryShowLength;
            IOS_PriceQueryShowWidth = model.IOS_PriceQueryShowWidth;
            IOS_PriceQueryShowHeight = model.IOS_PriceQueryShowHeight;
            IOS_PriceQueryShowDistance = model.IOS_PriceQueryShowDistance;
            IOS_PriceQueryShowDeliveryOptions = model.IOS_PriceQueryShowDeliveryOptions;
            IOS_PriceQueryShowZipCode = model.IOS_PriceQueryShowZipCode;
            IOS_PriceQueryShowCity = model.IOS_PriceQueryShowCity;
            IOS_PriceQueryShowCountry = model.IOS_PriceQueryShowCountry;
            IOS_ValidateInternetOrders = model.IOS_ValidateInternetOrders;
            IOS_EnableOrderChangeNotApproved = model.IOS_EnableOrderChangeNotApproved;
            IOS_EnableOrderChangeApproved = model.IOS_EnableOrderChangeApproved;
            // The order of these two lines is the reverse of their declaration order, which
            // decides the order of their notifications on a reload that changes both.
            IOS_EnableOrderChangeAssigned = model.IOS_EnableOrderChangeAssigned;
            IOS_EnableOrderChangePastAssigned = model.IOS_EnableOrderChangePastAssigned;
            IOS_EnableOrderChangeReadyForInvoicing = model.IOS_EnableOrderChangeReadyForInvoicing;
            IOS_EnableOrderRegisterBeforeDate = model.IOS_EnableOrderRegisterBeforeDate;
            IOS_CopySenderDateToOrderDate = model.IOS_CopySenderDateToOrderDate;
            IOS_LockServiceDates = model.IOS_LockServiceDates;
            IOS_EnableQuerySets = model.IOS_EnableQuerySets;
            IOS_EnablePreventOrder = model.IOS_EnablePreventOrder;
            IOS_EnableWebTemplates = model.IOS_EnableWebTemplates;
            IOS_AllowManualChangeOfAutomaticDimensions = model.IOS_AllowManualChangeOfAutomaticDimensions;
            // The last assignment. Once it runs, every property of this class holds the record's
            // value, and each changed one has raised its notification.
            IOS_DisallowSaveOrderWithoutPriceOnInternet = model.IOS_DisallowSaveOrderWithoutPriceOnInternet;
        }
    }
}
