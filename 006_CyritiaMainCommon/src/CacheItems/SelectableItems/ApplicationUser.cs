/*
 * Represents an application user in the model-based cache and links it to its employee. Id, Name
 * and Active are inherited, with the user id stored as Name, and the other values read and write
 * the wrapped model. Load copies a fetched model in. The Employee and EMP_Name properties resolve
 * the employee on every read, through the cache given to the constructor, using the employee
 * office id and employee id stored on the user.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class ApplicationUser : CacheItem<Model.Cache.ApplicationUser>
	{
		protected readonly ICache _cache;

		public int USR_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("USR_Id");
				}
			}
		}

		public int USR_EMP_Id
		{
			get { return _model.USR_EMP_Id; }
			private set
			{
				if (_model.USR_EMP_Id != value)
				{
					_model.USR_EMP_Id = value;
					OnPropertyChanged("USR_EMP_Id");
				}
			}
		}

		public int USR_EMP_OFF_Id
		{
			get { return _model.USR_EMP_OFF_Id; }
			private set
			{
				if (_model.USR_EMP_OFF_Id != value)
				{
					_model.USR_EMP_OFF_Id = value;
					OnPropertyChanged("USR_EMP_OFF_Id");
				}
			}
		}

		public string USR_Guid
		{
			get { return _model.USR_Guid; }
			private set
			{
				if (_model.USR_Guid != value)
				{
					_model.USR_Guid = value;
					OnPropertyChanged("USR_Guid");
				}
			}
		}

		public string USR_UserId
		{
			// USR_UserId is stored in the inherited Name, so its setter raises both USR_UserId and
			// Name to refresh bindings on either one.
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("USR_UserId");
					OnPropertyChanged("Name");
				}
			}
		}

		public bool USR_Barred
		{
			get { return _model.USR_Barred; }
			private set
			{
				if (_model.USR_Barred != value)
				{
					_model.USR_Barred = value;
					OnPropertyChanged("USR_Barred");
				}
			}
		}

		public bool USR_RemoteAccess
		{
			get { return _model.USR_RemoteAccess; }
			private set
			{
				if (_model.USR_RemoteAccess != value)
				{
					_model.USR_RemoteAccess = value;
					OnPropertyChanged("USR_RemoteAccess");
				}
			}
		}

		public bool USR_Active
		{
			get { return Active; }
			private set
			{
				if (Active != value)
				{
					Active = value;
					OnPropertyChanged("USR_Active");
				}
			}
		}

		public bool USR_ExternalAuthentication
		{
			get { return _model.USR_ExternalAuthentication; }
			private set
			{
				if (_model.USR_ExternalAuthentication != value)
				{
					_model.USR_ExternalAuthentication = value;
					OnPropertyChanged("USR_ExternalAuthentication");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			return cacheDataSource.GetApplicationUsers(OFF_Id, ids);
		}

		public override void Load(Model.Cache.ApplicationUser model)
		{
			USR_Id = model.Id;
			USR_EMP_Id = model.USR_EMP_Id;
			USR_EMP_OFF_Id = model.USR_EMP_OFF_Id;
			USR_Guid = model.USR_Guid;
			USR_UserId = model.USR_UserId;
			USR_Barred = model.USR_Barred;
			USR_RemoteAccess = model.USR_RemoteAccess;
			USR_Active = model.IsActive;
			USR_ExternalAuthentication = model.USR_ExternalAuthentication;
		}

		/// <summary>
		/// Computed on every read and not stored here, so no PropertyChanged is raised for it when
		/// USR_EMP_Id or USR_EMP_OFF_Id changes.
		/// </summary>
		public Employee Employee
		{
			get
			{
				// Looked up by USR_EMP_OFF_Id, the office id stored for the employee, together
				// with USR_EMP_Id.
				return _cache.Employees.GetSingle(USR_EMP_OFF_Id, USR_EMP_Id, true);
			}
		}

		public string EMP_Name
		{
			get
			{
				return _cache.Employees.GetName(USR_EMP_OFF_Id, USR_EMP_Id);
			}
		}

		/// <summary>
		/// The cache must be non-null for Employee and EMP_Name to work, because both read through
		/// it.
		/// </summary>
		public ApplicationUser(ICache cache) : base()
		{
			_cache = cache;
		}

	}
}
