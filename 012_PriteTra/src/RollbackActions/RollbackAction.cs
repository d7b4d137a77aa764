/*
 * Copies files between a source folder and a target folder while keeping a restore copy.
 * ApplyPatch saves the source file into the restore subfolder of the target folder, then copies
 * the target's real file over the source path. RevertPatch copies the restore copy back, or
 * deletes the source file when there is no restore copy.
 */
using System.IO;
using System.Xml;
using Contracts;
using FileActions;

namespace RollbackActions
{
	// update action implementation
	public sealed class RollbackAction: FileActionBase, IXmlPatcher
	{
		public void ApplyPatch(string fromDir, string toDir, XmlElement AddFile)
		{
			string realFileName, sharedFileName;
			ReadFileAttributes(AddFile, out realFileName, out sharedFileName);

			string fromFile = Path.Combine(fromDir, sharedFileName);
			string toFile = Path.Combine(Path.Combine(toDir, Resource.RESTORE), sharedFileName);
			string toFileName = Path.Combine(toDir, realFileName);
			// The order matters: the source file is saved into the restore folder before the next
			// copy overwrites it.
			CopyFileIfExists(fromFile, toFile);
			CopyFileIfExists(toFileName, fromFile);
		}
		public void RevertPatch(string fromDir, string toDir, XmlElement AddFile)
		{
			string realFileName, sharedFileName;
			ReadFileAttributes(AddFile, out realFileName, out sharedFileName);

			string fromFile = Path.Combine(fromDir, sharedFileName);
			string toFile = Path.Combine(Path.Combine(toDir, Resource.RESTORE), sharedFileName);

			// Without a restore copy there is nothing to put back, so the file at the source path
			// is removed instead.
			if (!File.Exists(toFile))
			{
				File.Delete(fromFile);
				return;
			}
			CopyFileIfExists(toFile, fromFile);
		}
	}
}
