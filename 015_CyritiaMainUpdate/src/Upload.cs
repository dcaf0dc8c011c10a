/*
 * Uploads a program version's files to the update service and forwards office and system settings
 * to it. UploadFiles gets or creates the version record and clears its content. It then walks the
 * folder, recursively if asked, through UploadFolder and UploadFile. These filter files by name,
 * upload each or reuse an id from the optional cache, and link it to the version under its
 * relative folder. FileDone reports each linked or skipped file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Update
{
	public class Upload
	{


		/// <summary>
		/// Each access builds a new service object through ServerProxyFactory.
		/// </summary>
		private IMainService MainService
		{
			get
			{
				return ServerProxyFactory.CreateUpdateMainServiceObject();
			}
		}


		public event EventHandler<FileDoneEventArgs> FileDone;

		/// <summary>
		/// Listener exceptions are swallowed so progress reporting cannot break an upload.
		/// </summary>
		protected void OnFileDone( string file)
		{
			try
			{
				if (FileDone != null)
					FileDone(this, new FileDoneEventArgs(file));
			}
			catch
			{
			}
		}

		/// <summary>
		/// connectionstring.txt is included only when includeK2SettingsFile is true. Otherwise
		/// files ending with a listed suffix, e.g. app.pdb or setup.zip, are excluded and reported
		/// with a SKIPPING prefix. The suffix checks are case-sensitive.
		/// </summary>
		public bool IncludeFile(string file, bool includeK2SettingsFile)
		{
			
			if (file.EndsWith("connectionstring.txt") && includeK2SettingsFile)
				return true;
			
			if (!file.EndsWith("vshost.exe") && !file.EndsWith(".pdb") && !file.EndsWith(".vsc") && !file.EndsWith(".scc") && !file.EndsWith(".zip") && !file.EndsWith("connectionstring.txt"))
				return true;

			OnFileDone("SKIPPING: " + file );
			return false;
		}


		
		/// <summary>
		/// filePath and folder are joined as plain text: with filePath C:\Build\ and subfolder
		/// C:\Build\bin, the child folder becomes bin\ and its files are linked under bin\. A
		/// missing folder returns false. Because of &amp;&amp;, after the first failure the
		/// remaining files and subfolders are not uploaded, though the loops still run.
		/// </summary>
		private bool UploadFolder(int OFF_Id,  int BDV_Id, string filePath, string folder, bool recursive, bool includeK2SettingsFile, UploadedFileCache cache)
		{
			
			bool res = true;

			if (!Directory.Exists(filePath + folder))
				return false;

			foreach (string file in Directory.GetFiles(filePath + folder))
			{
				if (IncludeFile(file, includeK2SettingsFile))
					res = res && UploadFile( OFF_Id, BDV_Id, file, folder, cache);
			}

			if (recursive)
			{
				foreach (string dir in Directory.GetDirectories(filePath + folder))
				{
					string newChild = dir.Replace(filePath + folder, "");
					res = res && UploadFolder( OFF_Id, BDV_Id, filePath, folder + newChild + "\\", recursive, includeK2SettingsFile, cache);
				}
			}

			return res;
		}

		/// <summary>
		/// A BDV_Id of 0 from the service means no version record, and nothing is cleared or
		/// uploaded.
		/// </summary>
		public bool UploadFiles(int OFF_Id, BDP_BinaryDataProgram BDP_Id, string BDV_Version, string filePath, bool recursive, bool includeK2SettingsFile, UploadedFileCache cache)
		{


			int BDV_Id = MainService.GetOrCreateVersion(BDP_Id, BDV_Version);

			if (BDV_Id == 0)
				return false;

			//Remove all content from the version
			MainService.ClearContent(BDV_Id);



			return UploadFolder( OFF_Id, BDV_Id, filePath, "", recursive, includeK2SettingsFile, cache);
		}

		

		/// <summary>
		/// Reuses an earlier BDF_Id when the cache holds a byte-identical file with the same name,
		/// and skips the upload in that case. The file is linked to the version under its
		/// relative folder unless the upload fails. The whole file is read into memory.
		/// </summary>
		private bool UploadFile(int OFF_Id, int BDV_Id, string path, string folder, UploadedFileCache cache)
		{


			FileInfo fi = new FileInfo(path);

			string fileName = GetFileNameFromPath(path);
			byte[] content = File.ReadAllBytes(path);

			DateTime lastChange = fi.LastWriteTimeUtc; 
			long fileSize = fi.Length;


			// A cache hit compares the bytes with the earlier file on disk and reuses its BDF_Id.
			// A miss uploads, and a 0 from the service fails this file before it is linked.
			int BDF_Id = cache?.GetFileIfExists(path)?.BDF_Id ?? 0;
			if (BDF_Id == 0)
			{
				BDF_Id = MainService.UploadFile(fileName, content.Length, lastChange, content);
				if (BDF_Id == 0)
					return false;
			}

			if (BDF_Id != 0 && cache != null)
			{
				// The path is recorded after a reuse too, so one name's list can hold several
				// paths with the same id.
				cache.AddFile(BDF_Id, path);
			}
			
			MainService.ConnectFileToVersion(BDF_Id, BDV_Id, folder);



			// Reports the relative name, e.g. bin\a.dll.
			OnFileDone(folder + fileName);

			return true;
		}


		/// <summary>
		/// Returns the text after the last backslash, e.g. C:\Build\a.dll gives a.dll, or the whole
		/// path when it has none.
		/// </summary>
		private string GetFileNameFromPath(string path)
		{
			
			if (path.LastIndexOf( "\\") == -1)
				return path;
			
			return path.Substring(path.LastIndexOf("\\") + 1);

		}


		public bool SetOfficeVersion(int OFF_Id, string version)
		{
			
			return MainService.SetOfficeVersion(version);
		}


    public bool SetOfficeName(int OFF_Id, string OFF_Name)
    {
      return MainService.SetOfficeName (OFF_Id, OFF_Name);
    }

    public bool SetOfficeServers (int OFF_Id, string OFF_FileRetriever,
                                    string OFF_FileRetrieverPort,
                                    string OFF_MessageServer,
                                    string OFF_MessageServerPort,
                                    string OFF_MessageProxy)
    {
      return MainService.SetOfficeServers (OFF_Id,
                                           OFF_FileRetriever,
                                           OFF_FileRetrieverPort,
                                           OFF_MessageServer,
                                           OFF_MessageServerPort,
                                           OFF_MessageProxy);
    }
    
 
    public bool SetSystemServers (string SYS_FileRetriever,
                                  string SYS_FileRetrieverPort,
                                  string SYS_MessageServer,
                                  string SYS_MessageServerPort,
                                  string SYS_MessageProxy,
                                  string SYS_UpdateServer,
                                  string SYS_UpdateDownloadFolder)
    {
      
      
      // The last service argument is always null here.
      return MainService.SetSystemServers (SYS_FileRetriever,
                                           SYS_FileRetrieverPort,
                                           SYS_MessageServer,
                                           SYS_MessageServerPort,
                                           SYS_MessageProxy,
                                           SYS_UpdateServer,
                                           SYS_UpdateDownloadFolder,
                                           null);
    }


    public bool SetMailServer (int OFF_Id, string OFF_SMTPServer,
                               string OFF_SMTPPort,
                                string OFF_SMTPUsername,
                                string OFF_SMTPPassword,
                                bool OFF_SMTPEnableSSL,
                                bool OFF_SMTPLog)
    {
            
      // The five trailing service arguments are fixed as null, null, null, false and false.
      return MainService.SetMailServer (OFF_Id, OFF_SMTPServer,
                                           OFF_SMTPPort,
                                           OFF_SMTPUsername,
                                           OFF_SMTPPassword,
                                           OFF_SMTPEnableSSL,
                                           OFF_SMTPLog,
                                           null, null, null, false, false);
    }


    public bool RegisterAttachmentPoller( int OFF_Id, string dropFolder, string storageFolder, bool connectByFreightBill)
    {
        return MainService.RegisterAttachmentPoller (OFF_Id, dropFolder, storageFolder, connectByFreightBill);
    }
    }
}
