/*
 * View models for the entries of a filter's pick list: each entry holds an office id, an id, a
 * name, a checked flag and a header flag, and raises a property change only when a value really
 * changes. Checking or unchecking an entry that has a parent marks the entry and the parent as
 * changed and, unless suppressed, asks the parent to reapply its filter. Header and separator
 * entries are built with no parent, so toggling them never reaches a filter.
 */
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Order.DispatchV2.Filter;

public class FilterSelectionHeaderViewModel(int OFF_Id, int id, string name) : FilterSelectionViewModel(OFF_Id, id, name, null)
{
    /// <summary>
    /// Short form for group rows: the id becomes 0 and IsHeader is set again after the base
    /// constructor cleared it.
    /// </summary>
    public FilterSelectionHeaderViewModel(int OFF_Id, string name)
        : this(OFF_Id, 0, name)
    {
        Name = name;
        IsHeader = true;
    }
}

public class FilterSelectionSeparatorViewModel(int OFF_Id, int id, string name) : FilterSelectionViewModel(OFF_Id, id, name, null)
{
    /// <summary>
    /// Builds with id 0 and IsHeader true, so code testing IsHeader treats it like a header entry.
    /// </summary>
    public FilterSelectionSeparatorViewModel(int OFF_Id, string name)
        : this(OFF_Id, 0, name)
    {
        Name = name;
        IsHeader = true;
    }
}

public class FilterSelectionViewModel : ViewModelBase
{
    private int _OFF_Id;
    private int _id;
    private string _name;
    private bool _isHeader;
    /// <summary>
    /// Read by the IsChecked setter; while true, a check change still marks data as changed but
    /// skips the parent's SetFilter call.
    /// </summary>
    public bool DontSetFilter;
    private readonly FilterViewModel parent;

    public int OFF_Id
    {
        get => this._OFF_Id;
        set
        {
            if (this._OFF_Id != value)
            {
                this._OFF_Id = value;
                this.OnPropertyChanged(nameof(OFF_Id));
            }
        }
    }

    public FilterSelectionViewModel(int OFF_Id, int id, string name, FilterViewModel Parent)
    {
        this.OFF_Id = OFF_Id;
        Id = id;
        Name = name;
        IsHeader = false;
        DataChanged = false;
        this.parent = Parent;
    }

    private int _SFS_Id;

    public int SFS_Id
    {
        get => this._SFS_Id;
        set
        {
            if (this._SFS_Id != value)
            {
                this._SFS_Id = value;
                this.OnPropertyChanged(nameof(SFS_Id));
                DataChanged = true;
            }
        }
    }

    public int Id
    {
        get => this._id;
        set
        {
            if (this._id != value)
            {
                this._id = value;
                this.OnPropertyChanged(nameof(Id));
            }
        }
    }

    public string Name
    {
        get => this._name;
        set
        {
            if (this._name != value)
            {
                this._name = value;
                this.OnPropertyChanged(nameof(Name));
            }
        }
    }

    /// <summary>
    /// Lets a caller set many entries in a row and apply the filter once afterwards; the flag is
    /// cleared again right after the assignment.
    /// </summary>
    public void SetCheckedWithoutFiltering(bool setter)
    {
        DontSetFilter = true;
        IsChecked = setter;
        DontSetFilter = false;
    }


    /// <summary>
    /// Entries start checked, so assigning true to a new entry changes nothing and raises no event.
    /// </summary>
    private bool _isChecked = true;

    public bool IsChecked
    {
        get => this._isChecked;
        set
        {
            if (this._isChecked != value)
            {
                this._isChecked = value;
                DataChanged = true;
                this.OnPropertyChanged(nameof(IsChecked));
                if (this.parent != null)
                {
                    this.parent.DataChanged = true;
                }
                if (!DontSetFilter)
                {
                    this.parent?.SetFilter(false);
                }
            }
        }
    }

    public bool IsHeader
    {
        get
        { return this._isHeader; }

        set
        {
            if (this._isHeader != value)
            {
                this._isHeader = value;
                this.OnPropertyChanged(nameof(IsHeader));
            }
        }
    }
}
