/*
 * View model for the office's Link partnership service. The constructor looks up the office in the
 * cache, creates a PartnershipApiCaller bound to the office guid, and starts InitLink without
 * awaiting it. InitLink asks whether Link is enabled. If it is, InitLink fetches the partnerships,
 * removes exports for partnerships that another office marked as removed, and counts those
 * awaiting setup. The counters drive the flag and label properties, and each counter setter raises
 * notifications for the properties derived from it. StartupUri builds an encrypted query
 * describing the office and current user and appends it to the Link web address.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NodaTime;
using NodaTime.Extensions;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model.Link;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    public class LinkViewModel : ViewModelBase
    {
        protected readonly ILink _serverLink;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;

        private bool _enabled;
        private int _OFF_Id;
        private int _pendingPartnershipsCount;
        private int _newMessagesCount;

        /// <summary>
        /// Created once in the constructor for the office current at that moment.
        /// </summary>
        private readonly Utility.LinkApiService.PartnershipApiCaller _partnershipApiCaller;

        private readonly DispatchViewModel _dispatchViewModel;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;

                    OnPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// The derived properties have no setters, so this setter must raise their notifications. A
        /// new property computed from this count needs its own raise here.
        /// </summary>
        public int PendingPartnershipsCount
        {
            get { return _pendingPartnershipsCount; }
            set
            {
                if (_pendingPartnershipsCount != value)
                {
                    _pendingPartnershipsCount = value;

                    OnPropertyChanged("PendingPartnershipsCount");
                    OnPropertyChanged("HasPendingPartnerships");
                    OnPropertyChanged("HasNewMessagesOrPendingPartnerships");
                    OnPropertyChanged("PendingPartnershipsText");
                }
            }
        }

        public bool HasPendingPartnerships => _pendingPartnershipsCount > 0;

        /// <summary>
        /// For a count of 2 the label is the terminology text followed by " (2)". For a count of 0
        /// it is the text alone.
        /// </summary>
        public string PendingPartnershipsText => HasPendingPartnerships ? TerminologyProvider.GetTerminology("DSW_CMD_LinkPartnerships") + " (" + PendingPartnershipsCount + ")" : TerminologyProvider.GetTerminology("DSW_CMD_LinkPartnerships");

        /// <summary>
        /// Raises the same kind of dependent notifications as PendingPartnershipsCount, for the
        /// message flags and label.
        /// </summary>
        public int NewMessagesCount
        {
            get { return _newMessagesCount; }
            set
            {
                if (_newMessagesCount != value)
                {
                    _newMessagesCount = value;

                    OnPropertyChanged("NewMessagesCount");
                    OnPropertyChanged("HasNewMessages");
                    OnPropertyChanged("HasNewMessagesOrPendingPartnerships");
                    OnPropertyChanged("NewMessagesText");
                }
            }
        }

        public bool HasNewMessages => _newMessagesCount > 0;

        public bool HasNewMessagesOrPendingPartnerships => HasPendingPartnerships || HasNewMessages;

        public string NewMessagesText => HasNewMessages ? TerminologyProvider.GetTerminology("DSW_CMD_LinkNewMessages") + " (" + NewMessagesCount + ")" : TerminologyProvider.GetTerminology("DSW_CMD_LinkNewMessages");

        public int OFF_Id
        {
            get { return _OFF_Id; }
            set
            {
                if (_OFF_Id != value)
                {
                    _OFF_Id = value;
                    OnPropertyChanged("OFF_Id");
                }
            }
        }

        /// <summary>
        /// If SetLinkEnabled fails, Enabled keeps its previous value, which is false on the first
        /// run, and the partnership fetch is skipped.
        /// </summary>
        public async Task InitLink()
        {
            await SetLinkEnabled();

            if (!Enabled)
            {
                return;
            }

            try
            {
                // A null result leaves the loop unused, and the pending count becomes 0.
                var partnershipList = (await _partnershipApiCaller.GetFromApi<List<Partnership>>(null, "GetPartnerships"));
                var pendingPartnershipsCount = 0;

                if (partnershipList != null)
                {
                    var sendOrderTasksList = new List<Task>();

                    foreach (var partnership in partnershipList)
                    {
                        // Partnerships marked for removal are never counted as pending. The export
                        // is removed only when a remover is recorded and it is not this office. A
                        // Remover that is not a guid makes Guid.Parse throw, which jumps to the
                        // catch and leaves PendingPartnershipsCount unchanged.
                        if (partnership.Remove && !String.IsNullOrEmpty(partnership.Partner?.PartnerId))
                        {
                            if (!String.IsNullOrEmpty(partnership.Remover) 
                                && _cache.Offices.GetSingle(OFF_Id).OFF_Guid != Guid.Parse(partnership.Remover)
                                )
                            {
                                sendOrderTasksList.Add(RemoveExport(partnership.Partner.PartnerId));
                            }

                            continue;
                        }

                        // In effect this counts only partnerships in PendingSetup that have no
                        // RevokedTime.
                        if (partnership.Status != PartnershipStatus.Complete
                            && !partnership.RevokedTime.HasValue && partnership.Status == PartnershipStatus.PendingSetup)
                        {
                            pendingPartnershipsCount++;
                        }
                    }

                    // The removals run concurrently. If any of them fails, the await rethrows into
                    // the catch before the count is assigned.
                    if (sendOrderTasksList.Count > 0)
                    {
                        await Task.WhenAll(sendOrderTasksList);
                    }
                }

                // Assigned once, after all removals finish, so bindings see one change rather than
                // one per partnership.
                PendingPartnershipsCount = pendingPartnershipsCount;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, String.Empty);
            }
        }

        /// <summary>
        /// The server-side export and links are dropped only when the API reports that the
        /// partnership deletion succeeded.
        /// </summary>
        private async Task RemoveExport(string partnerId)
        {
            if (await _partnershipApiCaller.DeleteFromApi<bool>(partnerId, "RemovePartnership"))
            {
                _serverLink.RemoveExportAndDisconnectSubcontractorAndCustomer(OFF_Id, partnerId);
            }
        }

        private async Task SetLinkEnabled()
        {
            try
            {
                Enabled = await _partnershipApiCaller.GetFromApi<bool>(null, "GetIsLinkEnabled");
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, String.Empty);
            }
        }

        /// <summary>
        /// _OFF_Id is set through the field, so no notification is raised during construction. The
        /// office must exist in the cache. InitLink starts only after the API caller is assigned
        /// because it uses that caller immediately. It runs synchronously until its first await,
        /// and its errors are logged inside it.
        /// </summary>
        public LinkViewModel(ILink serverLink, ICyritiaLogger cyritiaLogger, ICache cache, IGlobalData globalData, DispatchViewModel dispatchViewModel)
        {
            _serverLink = serverLink;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _globalData = globalData;

            _OFF_Id = dispatchViewModel.OFF_Id;
            _dispatchViewModel = dispatchViewModel;

            var office = _cache.Offices.GetSingle(_OFF_Id);
            _partnershipApiCaller = new Utility.LinkApiService.PartnershipApiCaller(office.OFF_Guid.ToString());

            _ = InitLink();
        }

        /// <summary>
        /// Rebuilt on every read from the dispatch view model's office id and the current user.
        /// Admin means at least Update access on users, and a bool written into the string reads
        /// "True" or "False".
        /// </summary>
        public Uri StartupUri
        {
            get
            {
                var systemGuid = _cache.Offices.GetSingle(_dispatchViewModel.OFF_Id).SYS_Guid.ToString();
                var officeGuid = _cache.Offices.GetSingle(_dispatchViewModel.OFF_Id).OFF_Guid.ToString();
                var user = _cache.ApplicationUsers.GetSingle(_dispatchViewModel.OFF_Id, _globalData.USR_Id, true);
                var userGuid = user.USR_Guid.ToString();
                var firstName = user.Employee.EMP_FirstName;
                var lastName = user.Employee.EMP_LastName;
                var isAdmin = _cache.AccessRights.GetAccess(_dispatchViewModel.OFF_Id, AOB_AccessObject.Users) >= ACL_AccessLevel.Update;

                var link = "System=" + systemGuid +
                           "&Office=" + officeGuid +
                           "&User=" + userGuid +
                           "&FirstName=" + firstName +
                           "&LastName=" + lastName +
                           "&Admin=" + isAdmin +
                           "&Terminology=" + TerminologyProvider.Terminology.DTT_Id;

                // The encrypted query is framed by an "a" on each side before being appended to
                // the web address.
                string encrypted = StringCipher.Encrypt(link, "LINK_CIPHER_KEY_PLACEHOLDER");
                link = "a" + encrypted + "a";

                return new Uri(LinkAddress.LinkWebAddress + link);
            }
        }
    }
}
