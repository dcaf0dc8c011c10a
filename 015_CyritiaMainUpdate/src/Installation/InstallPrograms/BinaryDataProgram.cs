/*
 * Models one installable program row for an instance, tracking whether it is installed and whether
 * the user wants to change that. Load fills it from a DataRow, derives a default install path when
 * the row has none, and records the loaded installed state so later changes to Install map to an
 * Install or Uninstall action. GetPath builds folders under the IIS web root for w3svc services
 * and under Program Files otherwise. WriteSettingsFile writes the shared connection string into
 * the program folder, or its bin subfolder for non-.NET Core web applications. Setters report
 * changes through OnPropertyChanged.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using System.ComponentModel;
using System.Data;
using Microsoft.Win32;

namespace Cyritia.Main.Update.Installation.InstallPrograms
{
	public class BinaryDataProgram : INotifyPropertyChanged
	{
		public enum Actions
		{
			None = 0,
			Install = 1,
			Uninstall = 2
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				ClientUtil.HandleOnPropertyChanged(this, this.PropertyChanged, propertyName);
			}
		}

		/// <summary>
		/// Installed state as loaded; Install compares against it so toggling back to the original
		/// yields no action.
		/// </summary>
		bool _origInstall = false;
		bool _install = false;

		public bool Install
		{
			get
			{
				return _install;
			}
			set
			{
				// Example: loaded installed (_origInstall true); setting false gives
				// "Uninstall"/Uninstall, then setting true again gives "-"/None. Install is
				// notified even when the value is unchanged.
				_install = value;
				if (_install != _origInstall)
				{
					if (_install)
					{
						this.Action = "Install";
						this.InstallAction = Actions.Install;
					}
					else
					{
						this.Action = "Uninstall";
						this.InstallAction = Actions.Uninstall;
					}
				}
				else
				{
					this.Action = "-";
					this.InstallAction = Actions.None;
				}

				this.OnPropertyChanged("Install");
			}
		}

		public BDP_BinaryDataProgram BDP_Id { get; set; }
		string _BDP_Name;
		public string BDP_Name
		{
			get
			{
				return _BDP_Name;
			}
			set
			{
				if (_BDP_Name != value)
				{
					_BDP_Name = value;
					this.OnPropertyChanged("BDP_Name");
				}
			}
		}
		public string BDP_Folder { get; set; }
		public string BDP_ApplicationName { get; set; }
		/// <summary>
		/// Private; read only through ServiceName, which combines it with an instance name.
		/// </summary>
		string BDP_ServiceName { get; set; }

		public string ServiceName(string instanceName)
		{
			return Util.GetServiceName(this.BDP_ServiceName, instanceName);
		}

		public int BPI_Id { get; set; }
		public string BPI_ComputerName { get; set; }
		string _BPI_Path;
		public string BPI_Path
		{
			get
			{
				return _BPI_Path;
			}
			set
			{
				if (_BPI_Path != value)
				{
					_BPI_Path = value;
					this.OnPropertyChanged("BPI_Path");
				}
			}
		}

		string _action;
		public string Action
		{
			get
			{
				return _action;
			}
			set
			{
				if (_action != value)
				{
					_action = value;
					this.OnPropertyChanged("Action");
				}
			}
		}

		Actions _installAction;
		public Actions InstallAction
		{
			get
			{
				return _installAction;
			}
			set
			{
				if (_installAction != value)
				{
					_installAction = value;
					this.OnPropertyChanged("InstallAction");
				}
			}
		}

		static string GetWwWRootPath()
		{
			try
			{
				string wwwpath;
				// Registry.GetValue returns null when the key is absent, which falls back to the
				// default web root.
				object o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\InetStp\", "PathWWWRoot", "");
				if (o != null)
				{
					wwwpath = o.ToString();
				}
				else
				{
					wwwpath = @"c:\inetpub\wwwroot\";
				}
				// Callers append folder names directly, so the root must end with a backslash.
				if (!wwwpath.EndsWith(@"\"))
				{
					wwwpath += @"\";
				}
				return wwwpath;
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
				return @"c:\inetpub\wwwroot\";
			}
		}

		public bool Load(DataRow dr, string instanceName)
		{
			try
			{
				// These direct casts throw on a null or mistyped column; the catch logs it and
				// Load returns false.
				this.BDP_Id = (BDP_BinaryDataProgram)(int)dr["BDP_Id"];
				this.BDP_Name = (string)dr["BDP_Name"];
				this.BDP_Folder = (string)dr["BDP_Folder"];
				this.BDP_ServiceName = (string)dr["BDP_ServiceName"];
				this.BDP_ApplicationName = (string)dr["BDP_ApplicationName"];

				this.BPI_Id = Util.CheckForNullInteger(dr["BPI_Id"]);
				this.BPI_ComputerName = Util.CheckForNullString(dr["BPI_ComputerName"]);
				this.BPI_Path = Util.CheckForNullString(dr["BPI_Path"]);

				// For w3svc services the K2Web and CyritiaWeb folders are renamed K2 and Cyritia
				// before any path is derived.
				if (BDP_ServiceName.ToLower() == "w3svc")
				{
					if (BDP_Folder == "K2Web")
					{
						BDP_Folder = "K2";
					}
					else if (BDP_Folder == "CyritiaWeb")
					{
						BDP_Folder = "Cyritia";
					}
				}

				// A stored path is kept; only a blank one is replaced with the default location.
				if (this.BPI_Path.Trim() == "")
				{
					BPI_Path = GetPath(instanceName, BDP_ServiceName, BDP_Folder);
				}

				// A nonzero BPI_Id means an installation record exists. Install then equals
				// _origInstall, so its setter sets Action to "-".
				this._origInstall = (this.BPI_Id != 0);
				this.Install = this._origInstall;
				this.InstallAction = Actions.None;

				return true;
			}
			catch (Exception ex)
			{
				Util.LogError(ex);
				return false;
			}
		}

		public static string GetPath(string instanceName, string BDP_ServiceName, string BDP_Folder)
		{
			if (!String.IsNullOrEmpty(instanceName))
			{
				if (BDP_ServiceName.ToLower() == "w3svc")
				{
					// Example: instance "Prod", folder "Cyritia", root "c:\inetpub\wwwroot\" gives
					// "c:\inetpub\wwwroot\Prod\Cyritia\".
					return GetWwWRootPath() + instanceName + @"\" + BDP_Folder + @"\"; ;
				}
				else
				{
					return Environment.GetEnvironmentVariable("ProgramFiles") + @"\Fleet 101\" + instanceName + @"\" + BDP_Folder + @"\";
				}
			}
			else
			{
				if (BDP_ServiceName.ToLower() == "w3svc")
				{
					return GetWwWRootPath() + BDP_Folder + @"\";
				}
				else
				{
					return Environment.GetEnvironmentVariable("ProgramFiles") + @"\Fleet 101\" + BDP_Folder + @"\";
				}
			}
		}

		/// <summary>
		/// Always returns an empty string. Programs not listed in either group get no file.
		/// </summary>
		public string WriteSettingsFile(string path, bool netCore)
		{
			if (!path.EndsWith(@"\"))
			{
				path += @"\";
			}

			switch (BDP_Id)
			{
				case BDP_BinaryDataProgram.CyritiaAdministration:
				case BDP_BinaryDataProgram.NotificationManager:
				case BDP_BinaryDataProgram.CyritiaInitialize:
				case BDP_BinaryDataProgram.CyritiaMessageProcessor:
				case BDP_BinaryDataProgram.CyritiaTransactionProcessor:
				case BDP_BinaryDataProgram.CyritiaBrokerMessage:
				case BDP_BinaryDataProgram.CyritiaImageServices:
				case BDP_BinaryDataProgram.CyritiaMexText:

				case BDP_BinaryDataProgram.CyritiaScripting:
				case BDP_BinaryDataProgram.CyritiaDocImport:
				case BDP_BinaryDataProgram.CyritiaEngineMonitor:
				case BDP_BinaryDataProgram.CyritiaScriptExecutor:
				case BDP_BinaryDataProgram.CyritiaFactiva:
				case BDP_BinaryDataProgram.K2UPSService:
					{
						CreateConnectionStringFile(path, false);
					}
					break;

				case BDP_BinaryDataProgram.K2EDIWebService:
				case BDP_BinaryDataProgram.K2Web:
				case BDP_BinaryDataProgram.K2ElasticSearchWebService:
				case BDP_BinaryDataProgram.K2VendorenableAPIService:
				case BDP_BinaryDataProgram.CyritiaWeb:
				case BDP_BinaryDataProgram.CyritiaEDISuite:
				case BDP_BinaryDataProgram.CyritiaWcfServices:
				case BDP_BinaryDataProgram.CyritiaWebInstructions:

				case BDP_BinaryDataProgram.K2EDIWindowService:
				case BDP_BinaryDataProgram.CyritiaAppGateway:
				case BDP_BinaryDataProgram.K2AS2WindowService:
					{
						// These programs use the bin subfolder unless netCore is true.
						CreateConnectionStringFile(path, !netCore);
					}
					break;
			}

			return "";
		}

		bool CreateConnectionStringFile(string path, bool webApplication)
		{
			if (webApplication)
			{
				path += @"bin\";
			}

			path = Path.Combine(path, @"connectionstring.txt");

			string cs = CallerBase.ConnectionString;

			// Overwrites any existing connectionstring.txt at the target.
			File.WriteAllText(path, cs);

			return true;
		}
	}
}
