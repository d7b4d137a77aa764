/*
 * Moves a listed file from the source folder into the restore subfolder of the target folder, and
 * on revert copies it back from there. Names come from ReadFileAttributes, and the copies go
 * through CopyFileIfExists, so a missing source file is skipped.
 */
using System.IO;
using System.Xml;
using Contracts;
using FileActions;

namespace BackupActions
{
	// backup action implementation
	public sealed class BackupAction: FileActionBase, IXmlPatcher
	{
		public void ApplyPatch(string fromDir, string toDir, XmlElement file)
		{
			string realFileName, sharedFileName;
			ReadFileAttributes(file, out realFileName, out sharedFileName);

			string fromFile = Path.Combine(fromDir, sharedFileName);
			string toFile = Path.Combine(Path.Combine(toDir, Resource.RESTORE), sharedFileName);

			CopyFileIfExists(fromFile, toFile);
			File.Delete(fromFile); // delete after copy - so can't call CopyFileIfExists for it
		}

		public void RevertPatch(string fromDir, string toDir, XmlElement file)
		{
			string realFileName, sharedFileName;
			ReadFileAttributes(file, out realFileName, out sharedFileName);

			string fromFile = Path.Combine(fromDir, sharedFileName);
			string toFile = Path.Combine(Path.Combine(toDir, Resource.RESTORE), sharedFileName);
			// Copies in the opposite direction to ApplyPatch and leaves the restore copy in place.
			CopyFileIfExists(toFile, fromFile);
		}
	}
}
