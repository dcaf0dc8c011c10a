/*
 * Wraps a cached region record so its fields can be bound and observed, and builds such wrappers
 * with a shared cache handle. Each REG_ property either forwards to a base member (Id, Name, Code,
 * Active) or reads and writes the matching field of _model. Each private setter raises a change
 * notification only when the value really differs. GetData asks the server-side cache interface
 * for the regions of an OFF_Id, and Load then pushes one model's values through those setters. The
 * injected ICache resolves image bytes and the invoice country on every read, so RegionFactory
 * passes its cache into each Region it builds.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Every public property has a private setter, so outside code can only change a Region through
    /// Load. The image and country properties go through _cache on every read; nothing fetched is
    /// stored in the Region.
    /// </summary>
    public class Region : CacheItem<Model.Cache.Region>
    {
        #region Properties (from _model)

        /// <summary>
        /// Forwards to the base Id instead of a model field, and Load fills it from model.Id. Like
        /// every setter in this class, it compares old and new values first, so reloading an
        /// identical model raises no PropertyChanged events.
        /// </summary>
        public int REG_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(REG_Id));
                }
            }
        }
        /// <summary>
        /// Id of the country used for invoicing; CountryInvoice resolves it through the cache on
        /// every read.
        /// </summary>
        public int REG_COU_Id_Invoice
        {
            get { return _model.REG_COU_Id_Invoice; }
            private set
            {
                if (_model.REG_COU_Id_Invoice != value)
                {
                    _model.REG_COU_Id_Invoice = value;
                    OnPropertyChanged(nameof(REG_COU_Id_Invoice));
                }
            }
        }
        /// <summary>
        /// Image ids: REG_SmallImage and REG_LargeImage only fetch when the id is greater than
        /// zero, so 0 or a negative id yields null bytes.
        /// </summary>
        public int REG_IMG_Id_Small
        {
            get { return _model.REG_IMG_Id_Small; }
            private set
            {
                if (_model.REG_IMG_Id_Small != value)
                {
                    _model.REG_IMG_Id_Small = value;
                    OnPropertyChanged(nameof(REG_IMG_Id_Small));
                }
            }
        }
        public int REG_IMG_Id_Large
        {
            get { return _model.REG_IMG_Id_Large; }
            private set
            {
                if (_model.REG_IMG_Id_Large != value)
                {
                    _model.REG_IMG_Id_Large = value;
                    OnPropertyChanged(nameof(REG_IMG_Id_Large));
                }
            }
        }
        /// <summary>
        /// Name and Code live in base members, not in _model, so Load sets them from model.Name and
        /// model.Code rather than from REG_-prefixed model fields.
        /// </summary>
        public string REG_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(REG_Name));
                }
            }
        }
        public string REG_Code
        {
            get { return Code; }
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(REG_Code));
                }
            }
        }
        /// <summary>
        /// From here down to REG_OfficeDetailsInv, each string property passes straight through to
        /// the model field of the same name. String inequality is ordinal, so a change in letter
        /// case alone counts as a change and raises a notification.
        /// </summary>
        public string REG_Descr
        {
            get { return _model.REG_Descr; }
            private set
            {
                if (_model.REG_Descr != value)
                {
                    _model.REG_Descr = value;
                    OnPropertyChanged(nameof(REG_Descr));
                }
            }
        }
        public string REG_NameInv
        {
            get { return _model.REG_NameInv; }
            private set
            {
                if (_model.REG_NameInv != value)
                {
                    _model.REG_NameInv = value;
                    OnPropertyChanged(nameof(REG_NameInv));
                }
            }
        }
        public string REG_OrgNo
        {
            get { return _model.REG_OrgNo; }
            private set
            {
                if (_model.REG_OrgNo != value)
                {
                    _model.REG_OrgNo = value;
                    OnPropertyChanged(nameof(REG_OrgNo));
                }
            }
        }
        public string REG_BoardLocation
        {
            get { return _model.REG_BoardLocation; }
            private set
            {
                if (_model.REG_BoardLocation != value)
                {
                    _model.REG_BoardLocation = value;
                    OnPropertyChanged(nameof(REG_BoardLocation));
                }
            }
        }
        public string REG_EmailAddress
        {
            get { return _model.REG_EmailAddress; }
            private set
            {
                if (_model.REG_EmailAddress != value)
                {
                    _model.REG_EmailAddress = value;
                    OnPropertyChanged(nameof(REG_EmailAddress));
                }
            }
        }
        public string REG_PhoneNo
        {
            get { return _model.REG_PhoneNo; }
            private set
            {
                if (_model.REG_PhoneNo != value)
                {
                    _model.REG_PhoneNo = value;
                    OnPropertyChanged(nameof(REG_PhoneNo));
                }
            }
        }
        public string REG_FaxNo
        {
            get { return _model.REG_FaxNo; }
            private set
            {
                if (_model.REG_FaxNo != value)
                {
                    _model.REG_FaxNo = value;
                    OnPropertyChanged(nameof(REG_FaxNo));
                }
            }
        }
        public string REG_AccountNoBG
        {
            get { return _model.REG_AccountNoBG; }
            private set
            {
                if (_model.REG_AccountNoBG != value)
                {
                    _model.REG_AccountNoBG = value;
                    OnPropertyChanged(nameof(REG_AccountNoBG));
                }
            }
        }
        public string REG_AccountNoPG
        {
            get { return _model.REG_AccountNoPG; }
            private set
            {
                if (_model.REG_AccountNoPG != value)
                {
                    _model.REG_AccountNoPG = value;
                    OnPropertyChanged(nameof(REG_AccountNoPG));
                }
            }
        }
        public string REG_VATNumber
        {
            get { return _model.REG_VATNumber; }
            private set
            {
                if (_model.REG_VATNumber != value)
                {
                    _model.REG_VATNumber = value;
                    OnPropertyChanged(nameof(REG_VATNumber));
                }
            }
        }
        public string REG_OVTNumber
        {
            get { return _model.REG_OVTNumber; }
            private set
            {
                if (_model.REG_OVTNumber != value)
                {
                    _model.REG_OVTNumber = value;
                    OnPropertyChanged(nameof(REG_OVTNumber));
                }
            }
        }
        public string REG_IBAN
        {
            get { return _model.REG_IBAN; }
            private set
            {
                if (_model.REG_IBAN != value)
                {
                    _model.REG_IBAN = value;
                    OnPropertyChanged(nameof(REG_IBAN));
                }
            }
        }
        public string REG_BIC
        {
            get { return _model.REG_BIC; }
            private set
            {
                if (_model.REG_BIC != value)
                {
                    _model.REG_BIC = value;
                    OnPropertyChanged(nameof(REG_BIC));
                }
            }
        }
        /// <summary>
        /// The invoice address and contact fields below follow the same pass-through pattern, and
        /// the class applies no formatting or validation to them.
        /// </summary>
        public string REG_AddrLine1Inv
        {
            get { return _model.REG_AddrLine1Inv; }
            private set
            {
                if (_model.REG_AddrLine1Inv != value)
                {
                    _model.REG_AddrLine1Inv = value;
                    OnPropertyChanged(nameof(REG_AddrLine1Inv));
                }
            }
        }
        public string REG_AddrLine2Inv
        {
            get { return _model.REG_AddrLine2Inv; }
            private set
            {
                if (_model.REG_AddrLine2Inv != value)
                {
                    _model.REG_AddrLine2Inv = value;
                    OnPropertyChanged(nameof(REG_AddrLine2Inv));
                }
            }
        }
        public string REG_AddrLine3Inv
        {
            get { return _model.REG_AddrLine3Inv; }
            private set
            {
                if (_model.REG_AddrLine3Inv != value)
                {
                    _model.REG_AddrLine3Inv = value;
                    OnPropertyChanged(nameof(REG_AddrLine3Inv));
                }
            }
        }
        public string REG_CompanyInv
        {
            get { return _model.REG_CompanyInv; }
            private set
            {
                if (_model.REG_CompanyInv != value)
                {
                    _model.REG_CompanyInv = value;
                    OnPropertyChanged(nameof(REG_CompanyInv));
                }
            }
        }
        public string REG_StreetInv
        {
            get { return _model.REG_StreetInv; }
            private set
            {
                if (_model.REG_StreetInv != value)
                {
                    _model.REG_StreetInv = value;
                    OnPropertyChanged(nameof(REG_StreetInv));
                }
            }
        }
        public string REG_StreetNoInv
        {
            get { return _model.REG_StreetNoInv; }
            private set
            {
                if (_model.REG_StreetNoInv != value)
                {
                    _model.REG_StreetNoInv = value;
                    OnPropertyChanged(nameof(REG_StreetNoInv));
                }
            }
        }
        public string REG_CityInv
        {
            get { return _model.REG_CityInv; }
            private set
            {
                if (_model.REG_CityInv != value)
                {
                    _model.REG_CityInv = value;
                    OnPropertyChanged(nameof(REG_CityInv));
                }
            }
        }
        public string REG_ZipCodeInv
        {
            get { return _model.REG_ZipCodeInv; }
            private set
            {
                if (_model.REG_ZipCodeInv != value)
                {
                    _model.REG_ZipCodeInv = value;
                    OnPropertyChanged(nameof(REG_ZipCodeInv));
                }
            }
        }
        public string REG_RemarkTimeInv
        {
            get { return _model.REG_RemarkTimeInv; }
            private set
            {
                if (_model.REG_RemarkTimeInv != value)
                {
                    _model.REG_RemarkTimeInv = value;
                    OnPropertyChanged(nameof(REG_RemarkTimeInv));
                }
            }
        }
        public string REG_InvText
        {
            get { return _model.REG_InvText; }
            private set
            {
                if (_model.REG_InvText != value)
                {
                    _model.REG_InvText = value;
                    OnPropertyChanged(nameof(REG_InvText));
                }
            }
        }
        public string REG_InvoiceReference
        {
            get { return _model.REG_InvoiceReference; }
            private set
            {
                if (_model.REG_InvoiceReference != value)
                {
                    _model.REG_InvoiceReference = value;
                    OnPropertyChanged(nameof(REG_InvoiceReference));
                }
            }
        }
        public string REG_ContactPhoneInv
        {
            get { return _model.REG_ContactPhoneInv; }
            private set
            {
                if (_model.REG_ContactPhoneInv != value)
                {
                    _model.REG_ContactPhoneInv = value;
                    OnPropertyChanged(nameof(REG_ContactPhoneInv));
                }
            }
        }
        public string REG_ContactFaxInv
        {
            get { return _model.REG_ContactFaxInv; }
            private set
            {
                if (_model.REG_ContactFaxInv != value)
                {
                    _model.REG_ContactFaxInv = value;
                    OnPropertyChanged(nameof(REG_ContactFaxInv));
                }
            }
        }
        public string REG_ContactEmailInv
        {
            get { return _model.REG_ContactEmailInv; }
            private set
            {
                if (_model.REG_ContactEmailInv != value)
                {
                    _model.REG_ContactEmailInv = value;
                    OnPropertyChanged(nameof(REG_ContactEmailInv));
                }
            }
        }
        public string REG_ContactUrlInv
        {
            get { return _model.REG_ContactUrlInv; }
            private set
            {
                if (_model.REG_ContactUrlInv != value)
                {
                    _model.REG_ContactUrlInv = value;
                    OnPropertyChanged(nameof(REG_ContactUrlInv));
                }
            }
        }
        public string REG_BankDetailsInv
        {
            get { return _model.REG_BankDetailsInv; }
            private set
            {
                if (_model.REG_BankDetailsInv != value)
                {
                    _model.REG_BankDetailsInv = value;
                    OnPropertyChanged(nameof(REG_BankDetailsInv));
                }
            }
        }
        public string REG_OfficeDetailsInv
        {
            get { return _model.REG_OfficeDetailsInv; }
            private set
            {
                if (_model.REG_OfficeDetailsInv != value)
                {
                    _model.REG_OfficeDetailsInv = value;
                    OnPropertyChanged(nameof(REG_OfficeDetailsInv));
                }
            }
        }
        /// <summary>
        /// Nullable service times in seconds. A null compares unequal to any number, so a change
        /// from null to 0 raises a notification.
        /// </summary>
        public int? REG_ServiceTimeFirstStopSeconds
        {
            get { return _model.REG_ServiceTimeFirstStopSeconds; }
            private set
            {
                if (_model.REG_ServiceTimeFirstStopSeconds != value)
                {
                    _model.REG_ServiceTimeFirstStopSeconds = value;
                    OnPropertyChanged(nameof(REG_ServiceTimeFirstStopSeconds));
                }
            }
        }
        public int? REG_ServiceTimeAdditionalStopSeconds
        {
            get { return _model.REG_ServiceTimeAdditionalStopSeconds; }
            private set
            {
                if (_model.REG_ServiceTimeAdditionalStopSeconds != value)
                {
                    _model.REG_ServiceTimeAdditionalStopSeconds = value;
                    OnPropertyChanged(nameof(REG_ServiceTimeAdditionalStopSeconds));
                }
            }
        }
        /// <summary>
        /// Mapped to the base Active member and filled from model.IsActive in Load.
        /// </summary>
        public bool REG_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(REG_Active));
                }
            }
        }

        #endregion // Properties (from _model)

        /// <summary>
        /// Builds a Region without handing a model to the base constructor; only the cache is kept,
        /// for later image and country lookups.
        /// </summary>
        public Region(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// Passes the model to the base constructor and keeps the cache for lookups.
        /// </summary>
        public Region(ICache cache, Model.Cache.Region model)
            : base(model)
        {
            _cache = cache;
        }

        /// <summary>
        /// Lookup source set by both constructors; RegionFactory supplies the same instance to
        /// every Region it creates.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Returns the raw bytes of the small image, fetched from the cache's image store under
        /// this item's OFF_Id on each access. Example: with REG_IMG_Id_Small = 12 the getter calls
        /// Images.GetSingle(OFF_Id, 12, true) and returns its IMG_Data. With 0 it returns null
        /// without touching the cache.
        /// </summary>
        public byte[] REG_SmallImage 
        { 
            get
            {
                if (REG_IMG_Id_Small > 0)
                    return _cache.Images.GetSingle(OFF_Id, REG_IMG_Id_Small, true).IMG_Data;
                
                return null;
            }
        }
        /// <summary>
        /// Same lookup as REG_SmallImage, keyed by REG_IMG_Id_Large instead.
        /// </summary>
        public byte[] REG_LargeImage
        {
            get
            {
                if (REG_IMG_Id_Large > 0)
                    return _cache.Images.GetSingle(OFF_Id, REG_IMG_Id_Large, true).IMG_Data;

                return null;
            }
        }

        /// <summary>
        /// These flags only test the id for non-zero and never contact the cache, so they are cheap
        /// to bind. The image getters test for greater than zero instead.
        /// </summary>
        public bool REG_HasSmallImage => REG_IMG_Id_Small != 0;
        public bool REG_HasLargeImage => REG_IMG_Id_Large != 0;
        /// <summary>
        /// Resolves the invoice country through the cache on every read, using the item's OFF_Id
        /// together with REG_COU_Id_Invoice.
        /// </summary>
        public Country CountryInvoice => _cache.Countries.GetSingle(OFF_Id, REG_COU_Id_Invoice, true);

        #region Implementation

        /// <summary>
        /// Asks the server-side cache for the regions of the OFF_Id argument, limited to ids.
        /// parentIds is ignored, and the parameter hides the inherited OFF_Id member inside this
        /// method.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetRegions(OFF_Id, ids);
        }

        /// <summary>
        /// Copies each value from model through the private setters, so PropertyChanged fires once
        /// for each field whose value differs and not at all for unchanged ones. OFF_Id is not
        /// assigned here, so the image and country lookups keep using whatever OFF_Id the item
        /// already holds.
        /// </summary>
        public override void Load(Model.Cache.Region model)
        {
            // Base-backed members are fed from the model's general members: Id here, then Name,
            // Code and, at the end, IsActive.
            REG_Id = model.Id;
            REG_COU_Id_Invoice = model.REG_COU_Id_Invoice;
            REG_IMG_Id_Small = model.REG_IMG_Id_Small;
            REG_IMG_Id_Large = model.REG_IMG_Id_Large;
            REG_Name = model.Name;
            REG_Code = model.Code;
            REG_Descr = model.REG_Descr;
            REG_NameInv = model.REG_NameInv;
            REG_OrgNo = model.REG_OrgNo;
            REG_BoardLocation = model.REG_BoardLocation;
            REG_EmailAddress = model.REG_EmailAddress;
            REG_PhoneNo = model.REG_PhoneNo;
            REG_FaxNo = model.REG_FaxNo;
            REG_AccountNoBG = model.REG_AccountNoBG;
            REG_AccountNoPG = model.REG_AccountNoPG;
            REG_VATNumber = model.REG_VATNumber;
            REG_OVTNumber = model.REG_OVTNumber;
            REG_IBAN = model.REG_IBAN;
            REG_BIC = model.REG_BIC;
            REG_AddrLine1Inv = model.REG_AddrLine1Inv;
            REG_AddrLine2Inv = model.REG_AddrLine2Inv;
            REG_AddrLine3Inv = model.REG_AddrLine3Inv;
            REG_CompanyInv = model.REG_CompanyInv;
            REG_StreetInv = model.REG_StreetInv;
            REG_StreetNoInv = model.REG_StreetNoInv;
            REG_CityInv = model.REG_CityInv;
            REG_ZipCodeInv = model.REG_ZipCodeInv;
            REG_RemarkTimeInv = model.REG_RemarkTimeInv;
            REG_InvText = model.REG_InvText;
            REG_InvoiceReference = model.REG_InvoiceReference;
            REG_ContactPhoneInv = model.REG_ContactPhoneInv;
            REG_ContactFaxInv = model.REG_ContactFaxInv;
            REG_ContactEmailInv = model.REG_ContactEmailInv;
            REG_ContactUrlInv = model.REG_ContactUrlInv;
            REG_BankDetailsInv = model.REG_BankDetailsInv;
            REG_OfficeDetailsInv = model.REG_OfficeDetailsInv;
            // Nullable values are copied without defaulting, so a null in the model stays null
            // here.
            REG_ServiceTimeFirstStopSeconds = model.REG_ServiceTimeFirstStopSeconds;
            REG_ServiceTimeAdditionalStopSeconds = model.REG_ServiceTimeAdditionalStopSeconds;
            REG_Active = model.IsActive;
        }

        #endregion //Implementation
    }

    /// <summary>
    /// Creates Region instances that all share the cache given to the factory, since each Region
    /// reads images and countries through it.
    /// </summary>
    public class RegionFactory : IRegionFactory
    {
        readonly ICache _cache;

        public RegionFactory(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// Returns a Region with no model passed to the base constructor; it still receives the
        /// cache.
        /// </summary>
        public Region Create()
        {
            return new Region(_cache);
        }

        /// <summary>
        /// Returns a Region built around the given model, with the shared cache.
        /// </summary>
        public Region Create(Model.Cache.Region model)
        {
            return new Region(_cache, model);
        }
    }
}
