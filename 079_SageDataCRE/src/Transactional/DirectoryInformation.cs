// Written from its caller (DirectoryQuerier caches a directory's listing through it); no source of it was in the first commit.
using System.Collections.Generic;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>The files of one directory; the constructor throws when the directory cannot be read.</summary>
	internal sealed class DirectoryInformation
	{
		private readonly DirectoryInfo _dir;

		public DirectoryInformation(string path)
		{
			_dir = new DirectoryInfo(path);
			if (!_dir.Exists)
				throw new DirectoryNotFoundException(path);
		}

		/// <summary>Adds the full path of every file of the directory to the list.</summary>
		public void GetFilenames(List<string> filenames)
		{
			foreach (FileInfo file in _dir.GetFiles())
				filenames.Add(file.FullName);
		}
	}
}
