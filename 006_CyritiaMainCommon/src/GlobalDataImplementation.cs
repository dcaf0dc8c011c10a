using System.Text.RegularExpressions;
using Cyritia.Main.Common.Authentication;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Session state of one client: the signed-in user and the offices and terminologies of the
    /// system, loaded once from the database on first use.
    /// </summary>
    public class GlobalDataImplementation : IGlobalData
    {
        private readonly IConnectionStringOfficeAndTerminologyDataDB _officeAndTerminologyDataSource;
        private readonly OfficeDataList _offices = new();
        private readonly object _dataLoadedLock = new();
        private bool _officeAndTerminologyDataLoaded;
        private int _OFF_Id_Default;
        private int _DTT_Id_Default;
        private int _USR_Id;

        public GlobalDataImplementation(IConnectionStringOfficeAndTerminologyDataDB officeAndTerminologyDataSource)
        {
            _officeAndTerminologyDataSource = officeAndTerminologyDataSource;
        }

        public ICyritiaAccount CurrentUser { get; private set; }

        public int EMP_Id => CurrentUser?.EMP_Id ?? 0;
        public int EMP_OFF_Id => CurrentUser?.EMP_OFF_Id ?? 0;
        public string EMP_FirstName => CurrentUser?.EMP_FirstName;
        public string EMP_LastName => CurrentUser?.EMP_LastName;
        public int WSE_Id => CurrentUser?.WSE_Id ?? 0;
        public Guid USR_Guid => CurrentUser?.USR_Guid ?? Guid.Empty;
        public string USR_UserId => CurrentUser?.USR_UserId;

        /// <summary>
        /// The signed-in user's id; SetUSR_Id sets it without an account, e.g. for a service.
        /// </summary>
        public int USR_Id => CurrentUser?.USR_Id ?? _USR_Id;

        public IMessageboxDialogService MessageBox { get; set; }
        public bool? ObservableCollectionExUseLockingOverride { get; set; }
        public bool UseNewDesign { get; set; }
        public string OldDesignFeedback { get; set; }
        public string StartupForm { get; set; }
        public bool CUS_AIEnabled { get; private set; }

        /// <summary>
        /// The machine name with every character other than letters, digits, '-' and '_' replaced
        /// by '_'.
        /// </summary>
        public string CacheKeySafeMachineName => Regex.Replace(Environment.MachineName, "[^A-Za-z0-9_-]", "_");

        public OfficeDataList Offices
        {
            get
            {
                VerifyOfficeAndTerminologyDataLoaded();
                return _offices;
            }
        }

        public int OFF_Id_Default
        {
            get
            {
                VerifyOfficeAndTerminologyDataLoaded();
                return _OFF_Id_Default;
            }
        }

        public int DTT_Id_Default
        {
            get
            {
                VerifyOfficeAndTerminologyDataLoaded();
                return _DTT_Id_Default;
            }
        }

        /// <summary>
        /// The default office, else the first one; null when there are no offices.
        /// </summary>
        public OfficeData DefaultOffice => GetSimpleOffice(OFF_Id_Default) ?? Offices.FirstOrDefault();

        public OfficeData GetSimpleOffice(int OFF_Id) => Offices.FirstOrDefault(o => o.OFF_Id == OFF_Id);

        public void SetCurrentUser(ICyritiaAccount account) => CurrentUser = account;

        public void ResetCurrentUser() => CurrentUser = null;

        public void SetUSR_Id(int USR_Id) => _USR_Id = USR_Id;

        public void SetCustomerAiEnabled(bool value) => CUS_AIEnabled = value;

        public void Clear()
        {
        }

        /// <summary>
        /// Loads the default terminology through the terminology provider set as default.
        /// </summary>
        public void Initialize()
        {
            TerminologyProvider.Default?.SetDefaultTerminology(false, false);
        }

        /// <summary>
        /// Loads offices and terminologies once. The flag is set only after a load succeeds, so a
        /// load that throws is tried again on the next access.
        /// </summary>
        public void VerifyOfficeAndTerminologyDataLoaded()
        {
            lock (_dataLoadedLock)
            {
                if (_officeAndTerminologyDataLoaded) return;

                var soato = _officeAndTerminologyDataSource.GetOfficeAndTerminologyDataFromDatabase2(Environment.MachineName, Util.GetCurrentDirectory());
                _offices.Clear();
                foreach (SimpleOfficeData od in soato.Offices)
                {
                    _offices.Add(new OfficeData(od));
                }
                if (TerminologyProvider.Default != null)
                {
                    TerminologyProvider.Default.Terminologies = soato.Terminologies;
                }

                // The office and terminology flagged default win; otherwise the first of each.
                _OFF_Id_Default = (_offices.FirstOrDefault(o => o.OFF_Default) ?? _offices.FirstOrDefault())?.OFF_Id ?? 0;
                _DTT_Id_Default = (soato.Terminologies.FirstOrDefault(t => t.DTT_Default) ?? soato.Terminologies.FirstOrDefault())?.DTT_Id ?? 0;
                _officeAndTerminologyDataLoaded = true;
            }
        }
    }
}
