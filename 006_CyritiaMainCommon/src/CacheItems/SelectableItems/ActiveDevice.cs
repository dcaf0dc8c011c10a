/*
 * Carries one active device record from the model-based cache. It holds the VHC, EMP and MOT ids
 * the device is tied to, its identifiers and addresses, software and hardware details, last logon
 * time, identity id, and online and active flags. Id and Active are inherited, and every other
 * value reads and writes the wrapped model. GetData asks the cache source for an office's devices,
 * optionally limited to given ids, and Load copies a fetched model into the properties. Each
 * private setter raises PropertyChanged under its ACD_ name only when the new value differs.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class ActiveDevice : CacheItem<Model.Cache.ActiveDevice>
	{
		public int ACD_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ACD_Id");
				}
			}
		}

		public int ACD_VHC_Id
		{
			// Model-backed getters dereference the inherited _model without a check, so it must
			// exist before any of them is read.
			get { return _model.ACD_VHC_Id; }
			private set
			{
				if (_model.ACD_VHC_Id != value)
				{
					_model.ACD_VHC_Id = value;
					OnPropertyChanged("ACD_VHC_Id");
				}
			}
		}

		public int ACD_EMP_Id
		{
			get { return _model.ACD_EMP_Id; }
			private set
			{
				if (_model.ACD_EMP_Id != value)
				{
					_model.ACD_EMP_Id = value;
					OnPropertyChanged("ACD_EMP_Id");
				}
			}
		}

		public int ACD_MOT_Id
		{
			get { return _model.ACD_MOT_Id; }
			private set
			{
				if (_model.ACD_MOT_Id != value)
				{
					_model.ACD_MOT_Id = value;
					OnPropertyChanged("ACD_MOT_Id");
				}
			}
		}

		public string ACD_Guid
		{
			get { return _model.ACD_Guid; }
			private set
			{
				// Strings compare by value with !=, so assigning an equal string from a new model
				// raises no event. Null and empty count as different values.
				if (_model.ACD_Guid != value)
				{
					_model.ACD_Guid = value;
					OnPropertyChanged("ACD_Guid");
				}
			}
		}

		public string ACD_Address
		{
			get { return _model.ACD_Address; }
			private set
			{
				if (_model.ACD_Address != value)
				{
					_model.ACD_Address = value;
					OnPropertyChanged("ACD_Address");
				}
			}
		}

		public string ACD_Address2
		{
			get { return _model.ACD_Address2; }
			private set
			{
				if (_model.ACD_Address2 != value)
				{
					_model.ACD_Address2 = value;
					OnPropertyChanged("ACD_Address2");
				}
			}
		}

		public string ACD_CurrentVersion
		{
			get { return _model.ACD_CurrentVersion; }
			private set
			{
				if (_model.ACD_CurrentVersion != value)
				{
					_model.ACD_CurrentVersion = value;
					OnPropertyChanged("ACD_CurrentVersion");
				}
			}
		}

		public string ACD_OperatingSystem
		{
			get { return _model.ACD_OperatingSystem; }
			private set
			{
				if (_model.ACD_OperatingSystem != value)
				{
					_model.ACD_OperatingSystem = value;
					OnPropertyChanged("ACD_OperatingSystem");
				}
			}
		}

		public string ACD_OperatingSystemVersion
		{
			get { return _model.ACD_OperatingSystemVersion; }
			private set
			{
				if (_model.ACD_OperatingSystemVersion != value)
				{
					_model.ACD_OperatingSystemVersion = value;
					OnPropertyChanged("ACD_OperatingSystemVersion");
				}
			}
		}

		public string ACD_ModelInformation
		{
			get { return _model.ACD_ModelInformation; }
			private set
			{
				if (_model.ACD_ModelInformation != value)
				{
					_model.ACD_ModelInformation = value;
					OnPropertyChanged("ACD_ModelInformation");
				}
			}
		}

		public string ACD_DeviceId
		{
			get { return _model.ACD_DeviceId; }
			private set
			{
				if (_model.ACD_DeviceId != value)
				{
					_model.ACD_DeviceId = value;
					OnPropertyChanged("ACD_DeviceId");
				}
			}
		}

		public DateTime ACD_LastLogon
		{
			get { return _model.ACD_LastLogon; }
			private set
			{
				// DateTime equality compares ticks only, so two values that differ only in Kind
				// count as equal and raise no event.
				if (_model.ACD_LastLogon != value)
				{
					_model.ACD_LastLogon = value;
					OnPropertyChanged("ACD_LastLogon");
				}
			}
		}

		public int ACD_IdentityId
		{
			get { return _model.ACD_IdentityId; }
			private set
			{
				if (_model.ACD_IdentityId != value)
				{
					_model.ACD_IdentityId = value;
					OnPropertyChanged("ACD_IdentityId");
				}
			}
		}

		public bool ACD_IsOnline
		{
			get { return _model.ACD_IsOnline; }
			private set
			{
				if (_model.ACD_IsOnline != value)
				{
					_model.ACD_IsOnline = value;
					OnPropertyChanged("ACD_IsOnline");
				}
			}
		}

		public bool ACD_Active
		{
			get { return Active; }
			private set
			{
				if (Active != value)
				{
					Active = value;
					OnPropertyChanged("ACD_Active");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			// parentIds is not used, and the list from the cache source is returned unchanged.
			return cacheDataSource.GetActiveDevices(OFF_Id, ids);
		}

		public override void Load(Model.Cache.ActiveDevice model)
		{
			// OFF_Id is copied from the model first, so the item records which office it belongs
			// to alongside its id.
			OFF_Id = model.OFF_Id;
			ACD_Id = model.Id;
			ACD_VHC_Id = model.ACD_VHC_Id;
			ACD_EMP_Id = model.ACD_EMP_Id;
			ACD_MOT_Id = model.ACD_MOT_Id;
			ACD_Guid = model.ACD_Guid;
			ACD_Address = model.ACD_Address;
			ACD_Address2 = model.ACD_Address2;
			ACD_CurrentVersion = model.ACD_CurrentVersion;
			ACD_OperatingSystem = model.ACD_OperatingSystem;
			ACD_OperatingSystemVersion = model.ACD_OperatingSystemVersion;
			ACD_ModelInformation = model.ACD_ModelInformation;
			ACD_DeviceId = model.ACD_DeviceId;
			ACD_LastLogon = model.ACD_LastLogon;
			ACD_IdentityId = model.ACD_IdentityId;
			// IsActive reaches the inherited Active through ACD_Active, which keeps the base flag
			// and the ACD_Active notification in step.
			ACD_Active = model.IsActive;
		}
	}
}
