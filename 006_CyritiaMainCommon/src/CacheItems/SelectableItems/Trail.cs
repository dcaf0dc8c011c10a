/*
 * Wraps one cached trail model with name, code, description and foreground and background colours.
 * The description and colours are stored on _model, the rest in base members. GetData fetches
 * trails by office and ids. Load copies the model into change-notifying setters. AutoTrailRules
 * uses the injected cache to list the rules for this trail, so it needs OFF_Id and TRA_Id to be
 * loaded first.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Trail : CacheItem<Cyritia.Main.Model.Cache.Trail>
{
	#region Members
	#region Properties
	#region Properties - Database driven
	public int TRA_Id
	{
		get
		{
			return Id;
		}
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}

	public string TRA_Name
	{
		get
		{
			return Name;
		}
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TRA_Code
	{
		get
		{
			return Code;
		}
		private set
		{
			if (Code != value)
			{
				Code = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TRA_Descr
	{
		get
		{
			return _model.TRA_Descr;
		}
		private set
		{
			if (_model.TRA_Descr != value)
			{
				_model.TRA_Descr = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Both colours are nullable and held on _model; the setter notifies only when != reports a
	/// difference.
	/// </summary>
	public Color? TRA_ForeColor
	{
		get
		{
			return _model.TRA_ForeColor;
		}
		private set
		{
			if (_model.TRA_ForeColor != value)
			{
				_model.TRA_ForeColor = value;
				OnPropertyChanged();
			}
		}
	}

	public Color? TRA_BackColor
	{
		get
		{
			return _model.TRA_BackColor;
		}
		private set
		{
			if (_model.TRA_BackColor != value)
			{
				_model.TRA_BackColor = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TRA_Active
	{
		get
		{
			return Active;
		}
		private set
		{
			if (Active != value)
			{
				Active = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven
	#endregion Properties
	#endregion Members

	#region Constructors
	public Trail(ICache cache)
	{
		_cache = cache;
	}
	#endregion Constructors

	/// <summary>
	/// parentIds is not used; the query is by office and ids only.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetTrails(OFF_Id, ids);
	}

	public override void Load(Cyritia.Main.Model.Cache.Trail model)
	{
		OFF_Id = model.OFF_Id;
		TRA_Id = model.Id;
		TRA_Name = model.Name;
		TRA_Code = model.Code;
		TRA_Descr = model.TRA_Descr;
		TRA_ForeColor = model.TRA_ForeColor;
		TRA_BackColor = model.TRA_BackColor;
		TRA_Active = model.IsActive;
	}

	/// <summary>
	/// Not stored: every read asks the cache again for the rules of this office and trail id, so a
	/// caller that loops should keep the list.
	/// </summary>
	public List<AutoTrailRule> AutoTrailRules
	{
		get
		{
			return _cache.AutoTrailRules.GetAll(OFF_Id, TRA_Id);
		}
	}

	protected readonly ICache _cache;
}
