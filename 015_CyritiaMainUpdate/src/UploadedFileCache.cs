/*
 * Remembers uploaded files so that content already uploaded can reuse its BDF_Id. Entries are
 * grouped by file name. A lookup reads the candidate and every stored path of that name in full
 * and compares their bytes, so the stored files must still exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Cyritia.Main.Update
{
    public class UploadedFileCache
    {
		public class FileData
		{
			public int BDF_Id { get; set; }
			public string Name { get; set; }
			public string Path { get; set; }
		}

		/// <summary>
		/// Keyed by file name only, so equal names from different folders share one list.
		/// </summary>
		private readonly Dictionary<string, List<FileData>> _cache = new Dictionary<string, List<FileData>>();

		public FileData GetFileIfExists(string path)
		{
			var fileName = Path.GetFileName(path);
			if (!_cache.ContainsKey(fileName))
				return null;

			foreach (var file in _cache[fileName])
			{
				if (FileEquals(path, file.Path)) 
					return file;
			}

			return null;
		}

		public void AddFile(int BDF_Id, string path)
		{
			var fileData = new FileData { BDF_Id = BDF_Id, Path = path, Name = Path.GetFileName(path) };
			if (!_cache.ContainsKey(fileData.Name))
				_cache[fileData.Name] = new List<FileData>();
			_cache[fileData.Name].Add(fileData);
		}

		/// <summary>
		/// Both files are read completely; a missing file makes ReadAllBytes throw.
		/// </summary>
		private bool FileEquals(string path1, string path2)
		{
			var bytes1 = File.ReadAllBytes(path1);
			var bytes2 = File.ReadAllBytes(path2);

			return bytes1.SequenceEqual(bytes2);
		}
	}
}
