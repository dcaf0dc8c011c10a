using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using System.Data;
using System.Text;
using Tables = Cyritia.Main.Model.Tables;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Represents a reply to a query
/// </summary>
[ClassAccess(Tables.AOB_AccessObject.Order)]
public class QueryReply : OrderDataItem<Cyritia.Main.Model.Order.QueryReply>, IComparable<QueryReply>
{
    /// <summary>
    /// Query reply factory
    /// </summary>
    protected readonly IQueryReplyFactory _queryReplyFactory;

    /// <summary>
    /// Query set notification factory
    /// </summary>
    protected readonly IQuerySetNotificationFactory _querySetNotificationFactory;

    /// <summary>
    /// Application cache
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Data source for OrderData
    /// </summary>
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Gets or sets ID of the office containing the query reply
    /// </summary>
    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                OnPropertyChanged(nameof(OFF_Id));
                // Changing the office on an unsaved reply (QUR_Id 0) does not mark it changed.
                if (this.QUR_Id != 0)
                {
                    DataChanged = true;
                }
            }
        }
    }

    /// <summary>
    /// Gets or sets id of item
    /// </summary>
    public override int XXX_Id
    {
        get => this.QUR_Id;
        set
        {
            if (this.QUR_Id != value)
            {
                this.QUR_Id = value;
                OnPropertyChanged(nameof(XXX_Id));
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_Id
    /// </summary>
    public int QUR_Id
    {
        get => _model.QUR_Id;
        set
        {
            if (_model.QUR_Id != value)
            {
                _model.QUR_Id = value;
                OnPropertyChanged(nameof(QUR_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_QUE_Id
    /// </summary>
    public int QUR_QUE_Id
    {
        get => _model.QUR_QUE_Id;
        set
        {
            if (_model.QUR_QUE_Id != value)
            {
                _model.QUR_QUE_Id = value;
                OnPropertyChanged(nameof(QUR_QUE_Id));
                // As with OFF_Id, a changed question id counts as a data change only once the
                // reply has a database id.
                if (this.QUR_Id != 0)
                {
                    DataChanged = true;
                }
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_DEL_Id
    /// </summary>
    public int QUR_DEL_Id
    {
        get => _model.QUR_DEL_Id;
        set
        {
            if (_model.QUR_DEL_Id != value)
            {
                _model.QUR_DEL_Id = value;
                OnPropertyChanged(nameof(QUR_DEL_Id));
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_USR_Id
    /// </summary>
    public int QUR_USR_Id
    {
        get => _model.QUR_USR_Id;
        set
        {
            if (_model.QUR_USR_Id != value)
            {
                _model.QUR_USR_Id = value;
                OnPropertyChanged(nameof(QUR_USR_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_OFF_Id_Resource
    /// </summary>
    public int QUR_OFF_Id_Resource
    {
        get => _model.QUR_OFF_Id_Resource;
        set
        {
            if (_model.QUR_OFF_Id_Resource != value)
            {
                _model.QUR_OFF_Id_Resource = value;
                OnPropertyChanged(nameof(QUR_OFF_Id_Resource));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_EMP_Id
    /// </summary>
    public int QUR_EMP_Id
    {
        get => _model.QUR_EMP_Id;
        set
        {
            if (_model.QUR_EMP_Id != value)
            {
                _model.QUR_EMP_Id = value;
                OnPropertyChanged(nameof(QUR_EMP_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_VHC_Id
    /// </summary>
    public int QUR_VHC_Id
    {
        get => _model.QUR_VHC_Id;
        set
        {
            if (_model.QUR_VHC_Id != value)
            {
                _model.QUR_VHC_Id = value;
                OnPropertyChanged(nameof(QUR_VHC_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_SCO_Id
    /// </summary>
    public int QUR_SCO_Id
    {
        get => _model.QUR_SCO_Id;
        set
        {
            if (_model.QUR_SCO_Id != value)
            {
                _model.QUR_SCO_Id = value;
                OnPropertyChanged(nameof(QUR_SCO_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_BooleanAnswer
    /// </summary>
    public bool? QUR_BooleanAnswer
    {
        get => _model.QUR_BooleanAnswer;
        set
        {
            if (_model.QUR_BooleanAnswer != value)
            {
                _model.QUR_BooleanAnswer = value;
                // Changing an answer forces the model's save action to Update, whatever it was
                // before.
                _model.SaveAction = Cyritia.Main.Model.ModelBase.SaveActions.Save;
                OnPropertyChanged(nameof(QUR_BooleanAnswer));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_StringAnswer
    /// </summary>
    public string? QUR_StringAnswer
    {
        get => _model.QUR_StringAnswer;
        set
        {
            if (_model.QUR_StringAnswer != value)
            {
                _model.QUR_StringAnswer = value;
                _model.SaveAction = Cyritia.Main.Model.ModelBase.SaveActions.Save;
                OnPropertyChanged(nameof(QUR_StringAnswer));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_Latitude
    /// </summary>
    public decimal? QUR_Latitude
    {
        get => _model.QUR_Latitude;
        set
        {
            if (_model.QUR_Latitude != value)
            {
                _model.QUR_Latitude = value;
                OnPropertyChanged(nameof(QUR_Latitude));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_Longitude
    /// </summary>
    public decimal? QUR_Longitude
    {
        get => _model.QUR_Longitude;
        set
        {
            if (_model.QUR_Longitude != value)
            {
                _model.QUR_Longitude = value;
                OnPropertyChanged(nameof(QUR_Longitude));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets QUR_CreateDate
    /// </summary>
    public DateTime? QUR_CreateDate
    {
        get => _model.QUR_CreateDate;
        set
        {
            if (_model.QUR_CreateDate != value)
            {
                _model.QUR_CreateDate = value;
                OnPropertyChanged(nameof(QUR_CreateDate));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets the answer as display text
    /// </summary>
    public string DisplayAnswer
    {
        get
        {
            // For yes/no questions the boolean answer wins. If that answer is null, the text
            // answer is used, and then the empty string.
            if (this.Query is not null && this.Query.QUE_BooleanAnswer)
            {
                if (QUR_BooleanAnswer.HasValue)
                {
                    if (!QUR_BooleanAnswer.Value)
                    {
                        return TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.No);
                    }
                    return TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.Yes);
                }
            }
            if (QUR_StringAnswer != null)
            {
                return QUR_StringAnswer;
            }
            return String.Empty;
        }
    }

    /// <summary>
    /// Gets if the QueryReply has an answer
    /// </summary>
    public bool HasAnswer
    {
        get
        {
            // A yes/no question counts as answered only when it has a boolean value; any text is
            // ignored. Other questions need a non-empty text answer.
            if (this.Query is not null && this.Query.QUE_BooleanAnswer)
            {
                return QUR_BooleanAnswer.HasValue;
            }
            return !String.IsNullOrEmpty(QUR_StringAnswer);
        }
    }

    /// <summary>
    /// Gets who created the query reply
    /// </summary>
    public string DisplayCreatedBy
    {
        get
        {
            StringBuilder statementSource = new StringBuilder();
            if (this.User != null)
            {
                // The user's name comes first; each driver, vehicle or subcontractor part starts
                // with " / ", so the text begins with " / " when there is no user.
                statementSource.Append(this.User.Employee.FirstAndLastName);
            }
            if (this.Driver != null)
            {
                statementSource.AppendFormat(" / {0} {1}", this.Driver.EMP_CallNo, this.Driver.FirstAndLastName);
            }
            if (this.Vehicle != null)
            {
                statementSource.AppendFormat(" / {0}", this.Vehicle.NumberAndName);
            }
            if (this.Subcontractor != null)
            {
                statementSource.AppendFormat(" / {0} {1}", this.Subcontractor.Code, this.Subcontractor.Name);
            }
            return statementSource.ToString();
        }
    }

    /// <summary>
    /// Gets User
    /// </summary>
    public ApplicationUser? User
    {
        get
        {
            return _cache.ApplicationUsers.GetSingle(this.OFF_Id, QUR_USR_Id, true);
        }
    }

    /// <summary>
    /// Gets driver as Employee
    /// </summary>
    public Employee? Driver
    {
        get
        {
            // Driver, vehicle and subcontractor are looked up under the resource office, not the
            // reply's own office.
            return _cache.Employees.GetSingle(QUR_OFF_Id_Resource, QUR_EMP_Id, true);
        }
    }

    /// <summary>
    /// Gets vehicle
    /// </summary>
    public Vehicle? Vehicle
    {
        get
        {
            return _cache.Vehicles.GetSingle(QUR_OFF_Id_Resource, QUR_VHC_Id, true);
        }
    }

    /// <summary>
    /// Gets subcontractor
    /// </summary>
    public Subcontractor? Subcontractor
    {
        get
        {
            return _cache.Subcontractors.GetSingle(QUR_OFF_Id_Resource, QUR_SCO_Id, true);
        }
    }

    /// <summary>
    /// Gets or sets if post save actions are expected
    /// </summary>
    public bool PostSaveActionsExpected { get; set; }

    /// <summary>
    /// Gets or sets if the query reply belongs to a sub order
    /// </summary>
    public bool BelongsToSubOrder { get; set; }

    /// <summary>
    /// Gets or sets if data has changed
    /// </summary>
    public override bool DataChanged
    {
        get => base.DataChanged;
        set
        {
            base.DataChanged = value;
        }
    }

    /// <summary>
    /// Gets or sets the Delivery object. If the query reply belongs to a sub order, the delivery is the child order
    /// </summary>
    public Delivery? Delivery
    {
        get
        {
            if (this.BelongsToSubOrder)
            {
                // On a consignment the reply points to the child order whose DEL_Id is QUR_DEL_Id;
                // if no child matches, the consignment itself is returned.
                Delivery consignment = this.Parent as Delivery;
                return consignment.ConsignmentChildOrders.FirstOrDefault(d => d.DEL_Id == this.QUR_DEL_Id) ?? consignment;
            }
            return Parent as Delivery;
        }
        set => Parent = value;
    }

    /// <summary>
    /// Gets SelectableItem for Query
    /// </summary>
    public Query? Query
    {
        get
        {
            return _cache.Queries.GetSingle(this.OFF_Id, QUR_QUE_Id, true);
        }
    }

    /// <summary>
    /// Gets QuerySet
    /// </summary>
    public QuerySet? QuerySet
    {
        get
        {
            // The query set is found through the delivery's active query that uses this reply's
            // question, not through the reply.
            DeliveryQuery? deliveryQuery = this.Delivery.DeliveryQueries.ActiveItems.FirstOrDefault(q => q.DQU_QUE_Id == this.QUR_QUE_Id);
            if (deliveryQuery != null)
            {
                return _cache.QuerySets.GetSingle(this.OFF_Id, deliveryQuery.DQU_QUS_Id, true);
            }
            return null;
        }
    }

    /// <summary>
    /// Gets notified date for query reply
    /// </summary>
    public DateTime? Notified
    {
        get
        {
            if (this.Delivery?.NotificationLog != null)
            {
                // Log entries with NOL_QUR_Id 0 or less are skipped, so an unsaved reply (QUR_Id
                // 0) never matches a notification.
                NotificationLog? notification = this.Delivery.NotificationLog.FirstOrDefault(n => n.NOL_QUR_Id > 0 && n.NOL_QUR_Id == this.QUR_Id);
                return notification?.NOL_Date;
            }
            return null;
        }
    }

    /// <summary>
    /// Get if the answer is the latest for the query and query set for delivery
    /// </summary>
    public bool IsCurrentQuerySetLatestAnswer
    {
        get
        {
            // A reply belongs to the current set only if the delivery's active set still contains
            // its question.
            if (!this.Delivery.DeliveryQueries.ActiveItems.Any(q => q.DQU_QUS_Id == this.Delivery.DEL_QUS_Id && q.DQU_QUE_Id == QUR_QUE_Id))
            {
                return false;
            }
            // A missing create date counts as DateTime.MinValue, so an undated reply loses to any
            // dated reply to the same question. Equal dates do not displace this reply.
            if (this.Delivery.QueryReplies.Any(q => q.QUR_QUE_Id == QUR_QUE_Id && (q.QUR_CreateDate ?? DateTime.MinValue) > (this.QUR_CreateDate ?? DateTime.MinValue)))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Get save action for model
    /// </summary>
    internal Cyritia.Main.Model.ModelBase.SaveActions SaveAction { get { return _model.SaveAction; } }

    /// <summary>
    /// Initialize a new instance of QueryReply
    /// </summary>
    /// <param name="queryReplyFactory">QueryReply factory</param>
    /// <param name="querySetNotificationFactory">QuerySetNotification factory</param>
    /// <param name="orderDataStructureDataSource">Reference to datasource</param>
    /// <param name="cyritiaLogger">Logger</param>
    /// <param name="cache">Application cache</param>
    public QueryReply(IQueryReplyFactory queryReplyFactory, IQuerySetNotificationFactory querySetNotificationFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache) : this(queryReplyFactory, querySetNotificationFactory, orderDataStructureDataSource, cyritiaLogger, cache, null, null)
    {
        _queryReplyFactory = queryReplyFactory;
        _querySetNotificationFactory = querySetNotificationFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        // This constructor always throws once the chained constructor has run; it exists only to
        // satisfy a generic constraint.
        throw new Exception("Do not use, only to allow generic");
    }

    /// <summary>
    /// Initialize a new instance of QueryReply
    /// </summary>
    /// <param name="queryReplyFactory">QueryReply factory</param>
    /// <param name="querySetNotificationFactory">QuerySetNotification factory</param>
    /// <param name="orderDataStructureDataSource">Reference to datasource</param>
    /// <param name="cyritiaLogger">Logger</param>
    /// <param name="cache">Application cache</param>
    /// <param name="parent">Parent of object</param>
    /// <param name="model">QueryReply model used to create instance</param>
    public QueryReply(IQueryReplyFactory queryReplyFactory, IQuerySetNotificationFactory querySetNotificationFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery? parent, Cyritia.Main.Model.Order.QueryReply? model = null) : base(cyritiaLogger, parent)
    {
        _queryReplyFactory = queryReplyFactory;
        _querySetNotificationFactory = querySetNotificationFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        // Resets the change tracking on the base model. Load below replaces the model, so a loaded
        // reply keeps whatever tracking state its own model has.
        base._model.SetOriginalValues<Cyritia.Main.Model.Order.QueryReply>(null);

        if (model is not null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Load model
    /// </summary>
    /// <param name="model">model to use</param>
    internal override void Load(Cyritia.Main.Model.Order.QueryReply model)
    {
        _model = model;
        this.XXX_Id_Database = this.XXX_Id;
    }

    /// <summary>
    /// Save query reply
    /// </summary>
    /// <param name="USR_Id">Id of user causing the save</param>
    /// <returns></returns>
    public bool Save(int USR_Id)
    {
        if (InnerSave(USR_Id))
        {
            if (this.PostSaveActionsExpected)
            {
                // Notifications run only after a successful save, and only when InnerSave decided
                // the answer is new or changed.
                PerformPostSaveActions();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Save query
    /// </summary>
    /// <param name="USR_Id">Id of user causing the save</param>
    /// <returns></returns>
    internal bool InnerSave(int USR_Id)
    {
        try
        {
            // Deliveries without a query set never trigger post-save actions.
            if (this.Delivery.DEL_QUS_Id != 0)
            {
                // Only create notification if it's the last answer available
                QueryReply? storedQueryReply = null;
                foreach (var queryReply in this.Delivery.QueryReplies)
                {
                    if (queryReply.QUR_Id != 0 && queryReply.QUR_QUE_Id == this.QUR_QUE_Id)
                    {
                        if (storedQueryReply != null)
                        {
                            // Keeps the newest saved reply to the same question. A null date makes
                            // the comparison false, so the first reply found stays in place.
                            if (!(queryReply.QUR_CreateDate > storedQueryReply.QUR_CreateDate))
                            {
                                continue;
                            }
                        }
                        storedQueryReply = queryReply;
                    }
                }
                // Actions are needed when nothing is stored yet or the answer differs from the
                // latest stored answer. Resaving the same answer sends nothing.
                if (storedQueryReply is null || storedQueryReply.QUR_StringAnswer != this.QUR_StringAnswer || storedQueryReply.QUR_BooleanAnswer != this.QUR_BooleanAnswer)
                {
                    this.PostSaveActionsExpected = true;
                }
            }
            // The comparison above must run before SaveToDB, because that call gives this reply an
            // id and a create date, which would then match it against itself.
            SaveToDB();
            return true;
        }
        catch (ErrorSavingException e)
        {
            _cyritiaLogger.LogError(e, "");
        }
        return false;
    }

    /// <summary>
    /// Perform post save actions of the QueryReply such as notifications
    /// </summary>
    internal void PerformPostSaveActions()
    {
        bool answerMissing = false;
        // Check if this answer completes the QuerySet
        foreach (var query in _cache.GetQueriesForQuerySet(this.OFF_Id, this.Delivery.DEL_QUS_Id))
        {
            bool foundAnswer = false;
            // Only saved, active replies on this exact delivery count, so replies on other child
            // orders do not complete this delivery's set.
            foreach (var queryReply in this.Delivery.QueryReplies.ActiveItems)
            {
                if (queryReply.QUR_QUE_Id == query.QUE_Id && queryReply.QUR_Id != 0 && queryReply.QUR_DEL_Id == this.Delivery.DEL_Id)
                {
                    foundAnswer = true;
                    break;
                }
            }
            if (!foundAnswer)
            {
                answerMissing = true;
                break;
            }
        }
        // Alerts go out only when every question in the set has an answer. With an empty set, the
        // alerts are sent at once.
        if (!answerMissing)
        {
            QuerySetNotification querySetNotification = _querySetNotificationFactory.Create();
            querySetNotification.SendOperatorEmailAlert(this.OFF_Id, this);
            querySetNotification.HandleNotificationsByQueryReply(this.OFF_Id, this.QUR_Id);
        }
        // The flag is cleared even when no alert is sent, so a later save has to re-detect a
        // change.
        this.PostSaveActionsExpected = false;
    }

    /// <summary>
    /// Save to database
    /// </summary>
    /// <exception cref="ErrorSavingException"></exception>
    [MethodAccess(Tables.ACL_AccessLevel.Save)]
    private void SaveToDB()
    {
        DataSet resultSet = _orderDataStructureDataSource.SaveQueryReply(this.OFF_Id , this._model);
        if (!Util.DataSetEmpty(resultSet))
        {
            DataRow row = resultSet.Tables[0].Rows[0];
            // Unlike ProofOfDeliveryAttachment, direct casts are used here, so a column of another
            // type or a DBNull throws InvalidCastException, which the ErrorSavingException
            // handlers do not catch.
            this.OFF_Id = (int)row["OFF_Id"];
            this.QUR_Id = (int)row["QUR_Id"];
            // The stored create date is read back so later "latest answer" checks use the server's
            // time.
            this.QUR_CreateDate = (DateTime)row["QUR_CreateDate"];
            if (this.QUR_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveQueryReply");
            }
        }
        else
        {
            throw new ErrorSavingException(true, "SaveQueryReply");
        }
    }

    /// <summary>
    /// Copy query reply. Make sure all children are copied as well
    /// </summary>
    /// <param name="target">Delivery to copy query reply to</param>
    /// <param name="mode">Mode to copy data</param>
    /// <returns>QueryReply</returns>
    public QueryReply Copy(Delivery target, CopyMode mode)
    {
        // The target delivery becomes the new reply's parent; the values are copied by the static
        // Copy.
        QueryReply to = _queryReplyFactory.Create(target, null);
        Copy(this, to, mode);
        return to;
    }

    /// <summary>
    /// Copy values from one query reply to another
    /// </summary>
    /// <param name="x">QueryReply to copy from</param>
    /// <param name="y">QueryReply to copy to</param>
    /// <param name="mode">CopyMode used to copy values</param>
    public static void Copy(QueryReply x, QueryReply y, CopyMode mode)
    {
        // NoActions is on during the copy and turned off at the end; if a setter throws, it stays
        // on.
        y.NoActions = true;

        if (mode == CopyMode.Exact)
        {
            // Clone keeps the database identity; every other mode yields a new unsaved reply (ids
            // 0) that gets its delivery on save.
            y.QUR_Id = x.QUR_Id;
            y.QUR_DEL_Id = x.QUR_DEL_Id;
        }
        else
        {
            y.QUR_Id = 0;
            y.QUR_DEL_Id = 0;
        }
        y.OFF_Id = x.OFF_Id;
        y.QUR_QUE_Id = x.QUR_QUE_Id;
        y.QUR_USR_Id = x.QUR_USR_Id;
        y.QUR_OFF_Id_Resource = x.QUR_OFF_Id_Resource;
        y.QUR_EMP_Id = x.QUR_EMP_Id;
        y.QUR_VHC_Id = x.QUR_VHC_Id;
        y.QUR_SCO_Id = x.QUR_SCO_Id;
        y.QUR_BooleanAnswer = x.QUR_BooleanAnswer;
        y.QUR_StringAnswer = x.QUR_StringAnswer;
        y.QUR_Latitude = x.QUR_Latitude;
        y.QUR_Longitude = x.QUR_Longitude;
        y.QUR_CreateDate = x.QUR_CreateDate;

        y.NoActions = false;
    }

    /// <summary>
    /// Check if any changes have been made since the order was retrieved from the server
    /// </summary>
    /// <returns>An instance of SyncChanges</returns>
    internal SyncChanges CheckChanges()
    {
        SyncChanges changes = new SyncChanges();
        List<Cyritia.Main.Model.ModelDataChange> modelChanges = this._model.GetChanges<Cyritia.Main.Model.Order.QueryReply>();
        foreach (var change in modelChanges)
        {
            switch (change.Name)
            {
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_QUE_Id):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_USR_Id):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_EMP_Id):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_VHC_Id):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_SCO_Id):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_OFF_Id_Resource):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_BooleanAnswer):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_StringAnswer):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_Latitude):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_Longitude):
                case nameof(Cyritia.Main.Model.Order.QueryReply.QUR_CreateDate):
                    // Any change to one of these fields marks the reply as changed; changes to
                    // other fields, such as OFF_Id or QUR_DEL_Id, are ignored.
                    changes.QueryReply = true;
                    break;
            }
        }
        return changes;
    }

    /// <summary>
    /// Compare to another QueryReply
    /// </summary>
    public int CompareTo(QueryReply? other)
    {
        int result;
        // Replies in the delivery's current query set sort first (true compares greater, and other
        // is compared to this). Within that, replies go by question id, then newest first.
        result = (other.QuerySet?.QUS_Id == this.Delivery.DEL_QUS_Id).CompareTo(QuerySet?.QUS_Id == this.Delivery.DEL_QUS_Id);
        if (result != 0) return result;
        result = this.QUR_QUE_Id.CompareTo(other.QUR_QUE_Id);
        if (result != 0) return result;
        return (other.QUR_CreateDate ?? DateTime.MinValue).CompareTo(this.QUR_CreateDate ?? DateTime.MinValue);
    }
}
