/*
 * Wraps a cached report record for binding, and builds such wrappers. Report's Id, Name, Order and
 * Active properties forward to base members. Its subject, data, eligibility flags and PDF size
 * flag forward to _model. Each setter notifies only on a real change. GetData fetches reports for
 * an OFF_Id from the server-side cache, and Load pushes one model through the setters, starting
 * with OFF_Id. Unlike Region it needs no cache handle, so ReportFactory holds no state.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// All setters are private, so Load is the only path that changes a Report after construction.
    /// </summary>
    public class Report : CacheItem<Model.Cache.Report>
    {
        #region Properties (from _model)

        /// <summary>
        /// Backed by the base Id; Load fills it from model.Id.
        /// </summary>
        public int REP_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(REP_Id));
                }
            }
        }
        /// <summary>
        /// Plain integer copied from the model; this class does not resolve it to any other object.
        /// </summary>
        public int REP_RET_Id
        {
            get { return _model.REP_RET_Id; }
            private set
            {
                if (_model.REP_RET_Id != value)
                {
                    _model.REP_RET_Id = value;
                    OnPropertyChanged(nameof(REP_RET_Id));
                }
            }
        }
        public string REP_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(REP_Name));
                }
            }
        }
        public string REP_Subject
        {
            get { return _model.REP_Subject; }
            private set
            {
                if (_model.REP_Subject != value)
                {
                    _model.REP_Subject = value;
                    OnPropertyChanged(nameof(REP_Subject));
                }
            }
        }
        /// <summary>
        /// Kept as an opaque string: this class only copies it and compares it, using ordinal
        /// string equality to detect a change.
        /// </summary>
        public string REP_Data
        {
            get { return _model.REP_Data; }
            private set
            {
                if (_model.REP_Data != value)
                {
                    _model.REP_Data = value;
                    OnPropertyChanged(nameof(REP_Data));
                }
            }
        }
        /// <summary>
        /// Each eligibility flag is a separate boolean copied from the model; flipping one raises a
        /// notification for that property only.
        /// </summary>
        public bool REP_EligiblePackageLabel
        {
            get { return _model.REP_EligiblePackageLabel; }
            private set
            {
                if (_model.REP_EligiblePackageLabel != value)
                {
                    _model.REP_EligiblePackageLabel = value;
                    OnPropertyChanged(nameof(REP_EligiblePackageLabel));
                }
            }
        }
        public bool REP_EligibleFreightBill
        {
            get { return _model.REP_EligibleFreightBill; }
            private set
            {
                if (_model.REP_EligibleFreightBill != value)
                {
                    _model.REP_EligibleFreightBill = value;
                    OnPropertyChanged(nameof(REP_EligibleFreightBill));
                }
            }
        }
        public bool REP_EligibleOrderList
        {
            get { return _model.REP_EligibleOrderList; }
            private set
            {
                if (_model.REP_EligibleOrderList != value)
                {
                    _model.REP_EligibleOrderList = value;
                    OnPropertyChanged(nameof(REP_EligibleOrderList));
                }
            }
        }
        public bool REP_EligibleAssignmentList
        {
            get { return _model.REP_EligibleAssignmentList; }
            private set
            {
                if (_model.REP_EligibleAssignmentList != value)
                {
                    _model.REP_EligibleAssignmentList = value;
                    OnPropertyChanged(nameof(REP_EligibleAssignmentList));
                }
            }
        }
        public bool REP_EligibleNotification
        {
            get { return _model.REP_EligibleNotification; }
            private set
            {
                if (_model.REP_EligibleNotification != value)
                {
                    _model.REP_EligibleNotification = value;
                    OnPropertyChanged(nameof(REP_EligibleNotification));
                }
            }
        }
        public bool REP_ReducePdfFileSize
        {
            get { return _model.REP_ReducePdfFileSize; }
            private set
            {
                if (_model.REP_ReducePdfFileSize != value)
                {
                    _model.REP_ReducePdfFileSize = value;
                    OnPropertyChanged(nameof(REP_ReducePdfFileSize));
                }
            }
        }
        /// <summary>
        /// Backed by the base Order member and filled from model.Order, unlike the flags above,
        /// which live in _model.
        /// </summary>
        public int REP_Order
        {
            get { return Order; }
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(REP_Order));
                }
            }
        }
        /// <summary>
        /// Backed by the base Active member and filled from model.IsActive.
        /// </summary>
        public bool REP_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(REP_Active));
                }
            }
        }

        #endregion // Properties (from _model)

        /// <summary>
        /// Creates a Report without passing a model to the base constructor.
        /// </summary>
        public Report()
        { }

        /// <summary>
        /// Passes the model to the base constructor.
        /// </summary>
        public Report(Model.Cache.Report model)
            : base(model)
        { }

        #region Implementation

        /// <summary>
        /// Fetches reports for the OFF_Id argument, narrowed to ids. parentIds is ignored, and the
        /// parameter hides the inherited OFF_Id member inside this method.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetReports(OFF_Id, ids);
        }

        /// <summary>
        /// Sets OFF_Id first, then each field through its setter, so notifications fire only for
        /// values that differ from the current ones.
        /// </summary>
        public override void Load(Model.Cache.Report model)
        {
            OFF_Id = model.OFF_Id;
            REP_Id = model.Id;
            REP_RET_Id = model.REP_RET_Id;
            REP_Name = model.Name;
            REP_Subject = model.REP_Subject;
            REP_Data = model.REP_Data;
            REP_EligiblePackageLabel = model.REP_EligiblePackageLabel;
            REP_EligibleFreightBill = model.REP_EligibleFreightBill;
            REP_EligibleOrderList = model.REP_EligibleOrderList;
            REP_EligibleAssignmentList = model.REP_EligibleAssignmentList;
            REP_EligibleNotification = model.REP_EligibleNotification;
            REP_ReducePdfFileSize = model.REP_ReducePdfFileSize;
            REP_Order = model.Order;
            REP_Active = model.IsActive;
        }

        #endregion //Implementation
    }

    /// <summary>
    /// Stateless factory: each call constructs a new Report, with or without a model.
    /// </summary>
    public class ReportFactory : IReportFactory
    {
        public ReportFactory()
        {
        }

        public Report Create()
        {
            return new Report();
        }

        public Report Create(Model.Cache.Report model)
        {
            return new Report(model);
        }
    }
}
