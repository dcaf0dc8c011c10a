/*
 * Imports a chosen data set into a named database: UpdateCommand becomes available once both are
 * set, and Update applies that database's connection, then has the base's Tool import the set's
 * file from BasePath. Failures are logged and passed to LogStatus instead of being thrown, and the
 * cursor goes back to the arrow in every case.
 */
using System;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.InstallationTool
{
    /// <summary>
    /// View model for the update data tab: imports one of the data sets (InstallationOptions)
    /// into the chosen database, in one transaction.
    /// </summary>
    public class UpdateDataViewModel : InstallationToolPartViewModel
    {
        public UpdateDataViewModel(MainWindowViewModel parent, string options, ILog log) : base(options, log, parent)
        {
        }

        public override string ConnectionString
        {
            get
            {
                // Built from DatabaseName, so changing the name changes the target of the next
                // import.
                return GetConnectionString(DatabaseName);
            }
        }

        public string DatabaseName { get; set; }
        /// <summary>
        /// Goes with DTT_Id to ImportFile; both start at 1.
        /// </summary>
        public int OFF_Id { get; set; } = 1;
        public int DTT_Id { get; set; } = 1;
        public XmlDataImportOptions SelectedInstallationOption { get; set; }

        ICommand _updateCommand;
        public ICommand UpdateCommand
        {
            get
            {
                return _updateCommand ??= new RelayCommand(param => Update(), param => SelectedInstallationOption != null && !string.IsNullOrEmpty(DatabaseName));
            }
        }

        public void Update()
        {
            try
            {
                SetCurrentCursor(Cursors.Wait);
                ApplyConnectionString();
                LogStatus("Importing " + SelectedInstallationOption.Name);
                // The path is BasePath with the option's Name appended directly, so BasePath must
                // end in a separator; for example "C:\Data\" and "Base.xml" give
                // "C:\Data\Base.xml".
                Tool.ImportFile(BasePath, BasePath + SelectedInstallationOption.Name, OFF_Id, DTT_Id, true);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                LogStatus(ex.Message);
            }
            finally
            {
                SetCurrentCursor(Cursors.Arrow);
            }
        }
    }
}
