using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Cyritia.Main.Common.ClientUtil;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Builds notification log entries for a delivery's notification log list.
/// </summary>
public class NotificationLogFactory : INotificationLogFactory
{
    public NotificationLog Create()
    {
        return new NotificationLog(null!);
    }

    public NotificationLog Create(Delivery parent, Model.Specialized.NotificationLog? model = null)
    {
        return new NotificationLog(parent, model);
    }
}

/// <summary>
/// One sent notification of the delivery. Query replies, notification requests and PODs read
/// their sent time from it; entries sort by date.
/// </summary>
public class NotificationLog : ModelWrapperWithParent<Model.Specialized.NotificationLog>, INotifyPropertyChanged, IComparable<NotificationLog>
{
    public NotificationLog(Delivery parent, Model.Specialized.NotificationLog? model = null) : base(parent)
    {
        if (model != null)
            Load(model);
    }

    public int NOL_POD_Id => _model.NOL_POD_Id;
    public int NOL_DAM_Id => _model.NOL_DAM_Id;
    public int NOL_QUR_Id => _model.NOL_QUR_Id;
    public int NOL_NOR_Id => _model.NOL_NOR_Id;
    public DateTime NOL_Date => _model.NOL_Date;

    public event PropertyChangedEventHandler? PropertyChanged;

    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    public int CompareTo(NotificationLog? other)
    {
        return NOL_Date.CompareTo(other!.NOL_Date);
    }

    internal override void Load(Model.Specialized.NotificationLog model)
    {
        _model = model;
        OnPropertyChanged(string.Empty);
    }
}
