/*
 * Settings object with one freely settable property per option and no validation. Unset plain ids,
 * flags, strings and delegates keep their type defaults, while the nullable ids stay null. Typed
 * positional arguments travel in Parameters and are read back with Get<T>.
 */
using NodaTime;
using System;
using System.Runtime.CompilerServices;

namespace Cyritia.Main.Common.WindowViewer
{
    public class WindowViewerFactoryParameter
    {
        /// <summary>
        /// Casts the stored tuple straight to T, so T must be its exact runtime type. Example:
        /// after storing (5, "x"), Get&lt;(int, string)&gt;() succeeds and Get&lt;(long,
        /// string)&gt;() throws InvalidCastException. With Parameters null, a value-tuple T throws
        /// NullReferenceException and a reference-type T yields null.
        /// </summary>
        public T Get<T>()
        {
            return (T)Parameters;
        }
        public ITuple Parameters { get; set; }
        public int OFF_Id { get; set; }

        public EditorType editorType { get; set; }

        /// <summary>
        /// Nullable, so an unset id is null rather than 0, unlike the plain int ids below.
        /// </summary>
        public int? PLI_Id { get; set; }
        public int? OCY_Id { get; set; }
        public int? CUS_Id { get; set; }
        public int? CPR_Id { get; set; }
        public int? CRE_Id { get; set; }
        public int? HSE_Id { get; set; }
        public int? HUB_Id { get; set; }
        public int? SUP_Id { get; set; }
        public string Filter { get; set; }
        public bool Multiselect { get; set; }
        public string DefaultExt { get; set; }
        public bool AddExtension { get; set; }
        public bool CheckFileExists { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public string InitialDirectory { get; set; }
        public object DataContext { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public object GenericInput { get; set; }
        public object GenericInput2 { get; set; }

        public int StartupId { get; set; }
        public string SUP_Name { get; set; }
        public int TAX_Id { get; set; }
        public int DEL_Id { get; set; }
        public int SHI_Id { get; set; }
        public int OFF_Id_Resource { get; set; }
        public int EMP_Id { get; set; }
        public int SCO_Id { get; set; }
        public int VHC_Id { get; set; }
        public int PAT_Id { get; set; }
        public int SBI_Id { get; set; }
        public int REG_Id { get; set; }
        public bool PeriodClosed { get; set; }
        public int CUR_Id { get; set; }
        public int COT_Id { get; set; }
        /// <summary>
        /// Not nullable; an unset date holds default(LocalDate).
        /// </summary>
        public LocalDate PickupDate { get; set; }
        public LocalDate DeliveryDate { get; set; }
        public int SBP_Id { get; set; }
        public bool CreateNewOrderWindow { get; set; }
        /// <summary>
        /// These delegates stay null unless assigned, so invoking them needs a null check.
        /// </summary>
        public Action<int> OnSavedDelegateMethod { get; set; }
        public Action<int> OnDeletedDelegateMethod { get; set; }
        public bool ShowActivated { get; set; }
        public string CHG_Id { get; set; }

        public string officeGUID { get; set; }
        public string userId { get; set; }

        public bool AlwaysDataChanged { get; set; }

        public bool SelectDispatchDataFilterRegionAtStartup { get; set; }
        public bool OpenWithoutDispatch { get; set; }
        public bool SetFocusToRadGridAfterDialog { get; set; }
        public bool SetFocusToAdjacentItemAfterDialogResultOk { get; set; }
        public bool ClearReportDataObjectOnClose { get; set; }
        public bool InvokeDispatcherShutdown { get; set; }

        public string ReportName { get; set; }
        public string Title { get; set; }
        public bool CheckPathExists { get; set; }

        public int ExcelExporterSource { get; set; }
        public bool ResourcePriceList { get; set; }
    }
}
