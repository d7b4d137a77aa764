/*
 * Shared helpers for the file-based actions: reading a file element's names and copying files.
 * ReadFileAttributes falls back from realFile to name, and from sharedFile to the real name. It
 * then rejects either name if it is rooted or resolves outside the current directory.
 */
using System;
using System.IO;
using System.Xml;

namespace FileActions
{
	// update/backup actions base implementation
	public class FileActionBase
	{
		protected void CopyFileIfExists(string fromFile, string toFile)
		{
			string toPath = Path.GetDirectoryName(toFile);
			// When the source is missing, nothing is created or copied. Otherwise the target
			// folder is created on demand, and an existing target file is overwritten.
			if (File.Exists(fromFile))
			{
				if (!Directory.Exists(toPath))
					Directory.CreateDirectory(toPath);
				File.Copy(fromFile, toFile, true);
			}
		}

		protected static void ReadFileAttributes(XmlElement param, out string realFileName, out string sharedFileName)
		{
			realFileName = param.GetAttribute("realFile");
			if (string.Empty == realFileName)
				realFileName = param.GetAttribute("name");
			sharedFileName = param.GetAttribute("sharedFile");
			if (string.Empty == sharedFileName)
				sharedFileName = realFileName;
			CheckRelativeFileName(realFileName);
			CheckRelativeFileName(sharedFileName);
		}

		// file names are relative to the folder they are combined with and may not leave it
		private static void CheckRelativeFileName(string fileName)
		{
			// The trailing separator makes the prefix check match whole folder names. With root
			// C:\app\, a name that resolves to C:\app2\x fails the check.
			string root = Path.GetFullPath(".").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (Path.IsPathRooted(fileName) ||
				!Path.GetFullPath(Path.Combine(root, fileName)).StartsWith(root, StringComparison.OrdinalIgnoreCase))
				throw new InvalidDataException("File name is outside of the update folder: " + fileName);
		}
	}
}
