/*
 * Downloads an update package in chunks into the data directory, unzips it, and applies or rolls
 * back the XML changes listed in a loaded manifest document. Subclasses supply the remote
 * manifest, the chunk source and package verification. DownloadUpdate and InstallPackage share one
 * staged package file and one serialized StatusReport file, and LoadLocalManifest reads these back
 * so an interrupted download can be resumed. LoadManifestDocument must succeed before
 * ApplyXmlPatches or RevertXmlPatches run; both pick a patcher for each element through
 * Configuration.GetAction. Archive entries are resolved against the target directory and refused
 * if they would land outside it.
 */
namespace Core
{
using UpdateModel;

using Protect_System;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Xml;
    using System.Xml.Serialization;
using Resources;
using Contracts;
using PriteTra.Update.Client;
using ICSharpCode.SharpZipLib.Zip;
using Progress;
using __n0c690e4bc146ca4f57afa197;
using Updater;




    /// <summary>
    /// Base for update clients: a subclass provides LoadRemoteManifest, DownloadChunk and
    /// VerifyPackage, and this class drives staging, extraction and XML patching around them.
    /// </summary>
    public abstract class UpdateBase
    {
        #region Instance/Global Variable Declarations

        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves it null.
        /// </summary>
        protected string ProductName;

        protected Version ProductVersion;

        /// <summary>
        /// Set by DownloadUpdate and InstallPackage before any chunk is requested, so a
        /// DownloadChunk override can read the update id from it.
        /// </summary>
        protected StatusReport CurrentManifest;

        /// <summary>
        /// Stays null until LoadManifestDocument finds its file; HasXmlNode checks for null, but
        /// ApplyXmlPatches and RevertXmlPatches use it directly and need a successful load first.
        /// </summary>
        private XmlDocument manifestDocument;

        #endregion

        #region Constructor(s)

        public UpdateBase()
        {
            this.manifestDocument = null;
        }

        public UpdateBase( string productName, Version productVersion )
        {
            this.manifestDocument = null;

            this.ProductName = productName;

            this.ProductVersion = productVersion;
        }

        #endregion

        #region Abstract Method(s)

        /// <summary>
        /// Returning null tells DownloadUpdate that no update is available, and it then returns
        /// false without touching the disk.
        /// </summary>
        protected abstract StatusReport LoadRemoteManifest();

        /// <summary>
        /// Both download loops add the returned length to their position, so a chunk must hold at
        /// least one byte until UpdateSize is reached, or the position never advances.
        /// </summary>
        protected abstract byte[] DownloadChunk( int offset, int length );

        public abstract bool VerifyPackage( StatusReport report );

        #endregion

        #region Instance/Update Support Method(s)

        /*
            ApplyXmlPatches()
            Description:
            Apply the XML changes included in the current update, rolling
            back the applied ones when a change fails.
        */
        public void ApplyXmlPatches( string name )
        {
            int index;

            XmlElement element;

            IXmlPatcher patcher;

            // Both the apply loop and the rollback loop index this one list, so index i refers to
            // the same element in each.
            XmlNodeList nodes = this.manifestDocument.SelectNodes( Protect_System.StringTable.GetString( 34 ) + name + Protect_System.StringTable.GetString( 35 ) );

            // Counts the elements whose ApplyPatch has returned, so the rollback knows how many to
            // undo.
            int applied = 0;

            try
            {
                for ( index = 0; index < nodes.Count; ++index )
                {
                    element = ( XmlElement )nodes[ index ];

                    String actionName = element.GetAttribute( Protect_System.StringTable.GetString( 36 ) );

                    patcher = Configuration.GetAction(
                        actionName );

                    // An action name with no registered patcher stops the run; the catch below
                    // still reverts the elements already applied.
                    if ( patcher == null )
                    {
                        String format = Resources.LocalizedStrings.LocalizedText15();

                        throw new MessageFormatException( format, new object[] { actionName, element.GetAttribute( Protect_System.StringTable.GetString( 16 ) ) } );
                    }

                    patcher.ApplyPatch(
                        Configuration.InstallDirectory(), Configuration.DataDirectory(), element );

                    ++applied;
                }
            }
            catch
            {
                // Rolls back in reverse order, from index applied - 1 down to 0. With 3 elements
                // and a failure on the third, applied is 2, so index 1 and then index 0 are
                // reverted; the failing element itself is not reverted here.
                for ( index = applied - 1; index >= 0; --index )
                {
                    element = ( XmlElement )nodes[ index ];

                    patcher = Configuration.GetAction(
                element.GetAttribute( Protect_System.StringTable.GetString( 36 ) ) );

                    if ( patcher != null )
                    {
                        patcher.RevertPatch(
                            Configuration.InstallDirectory(), Configuration.DataDirectory(), element );
                    }
                }

                // A bare throw passes on the original exception and its stack once the rollback
                // has finished.
                throw;
            }
        }

        /*
            DeleteStagedFiles()
            Description:
            Delete the cached meta file and compressed patch file if they exist.
        */
        public void DeleteStagedFiles()
        {
            // Each file is removed only if it exists, so calling this when nothing is staged does
            // nothing.
            string packagePath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 37 ) );

            if ( File.Exists( packagePath ) ) File.Delete( packagePath );

            string metaPath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 38 ) );

            if ( File.Exists( metaPath ) ) File.Delete( metaPath );
        }

        /*
            LoadLocalManifest()
            Description:
            Return the cached meta file information.
        */
        public StatusReport LoadLocalManifest()
        {
            string packagePath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 37 ) );
            string metaPath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 38 ) );

            // A cached manifest is returned only when both the package and the meta file exist,
            // which is the state DownloadUpdate leaves behind if it stops partway through.
            if ( File.Exists( packagePath ) && File.Exists( metaPath ) )
            {
                using ( FileStream stream = new FileStream( metaPath, FileMode.Open ) )
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof( StatusReport ) );

                    return ( StatusReport )serializer.Deserialize( stream );
                }
            }
            else
                return null;
        }

        /*
            InstallPackage()
            Description:
            Finish downloading the patch and extract it into the target directory.
        */
        public void InstallPackage( StatusReport report, string targetDirectory, ProgressCallback setMaximum, ProgressCallback setProgress )
        {
            // Must be set before the loop because DownloadChunk overrides may read
            // CurrentManifest.
            this.CurrentManifest = report;

            setMaximum( this.CurrentManifest.UpdateSize );

            string packagePath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 37 ) );
            string metaPath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 38 ) );

            // FileMode.Append creates the file or opens it at its end, so the bytes already on
            // disk are kept and the download resumes after them.
            using ( FileStream output = new FileStream( packagePath, FileMode.Append ) )
            {
                // Starts from the size of the partial file. With 40,000 bytes already staged and
                // UpdateSize 100,000, the first chunk is requested at offset 40,000 and progress
                // starts at 40,000.
                int position = ( int )output.Length;
                setProgress( position );

                byte[] chunk;

                while ( position < report.UpdateSize )
                {
                    chunk = this.DownloadChunk(
                        position, Configuration.BufferSize() );

                    output.Write( chunk, 0, chunk.Length );
                    // Flushing after each chunk keeps the file length equal to the bytes received,
                    // and that length is the resume point on the next call.
                    output.Flush();

                    position += chunk.Length;
                    setProgress( position );
                }
            }

            // Reopened for reading because the append stream is positioned at the end.
            using ( FileStream input = new FileStream( packagePath, FileMode.Open ) )
            {
                this.ExtractZip( input, targetDirectory );
            }

            // cleanup
            File.Delete( metaPath );
            File.Delete( packagePath );
        }

        /*
            DownloadUpdate()
            Description:
            Downloads the patch file from the web service and extracts it.
            Returns false when no update is available.
        */
        public bool DownloadUpdate( ProgressCallback setMaximum, ProgressCallback setProgress )
        {
            // The remote manifest replaces any earlier one, and its UpdateSize sets both the
            // progress maximum and the loop bound.
            this.CurrentManifest = this.LoadRemoteManifest();

            if ( this.CurrentManifest == null )
                return false;

            setMaximum( this.CurrentManifest.UpdateSize );

            string metaPath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 38 ) );

            // The meta file is written before the download begins, so LoadLocalManifest can find
            // it together with a partial package if the process stops.
            using ( FileStream metaStream = new FileStream( metaPath, FileMode.Create ) )
            {
                new XmlSerializer( typeof( StatusReport ) ).Serialize( metaStream, this.CurrentManifest );
            }

            string packagePath = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 37 ) );

            int position = 0;
            setProgress( position);

            // FileMode.Create truncates any earlier package, so unlike InstallPackage this always
            // downloads from offset zero.
            FileStream stream = new FileStream( packagePath, FileMode.Create );

            try
            {
                byte[] chunk;

                while ( position < this.CurrentManifest.UpdateSize )
                {
                    chunk = this.DownloadChunk( position, Configuration.BufferSize() );

                    stream.Write( chunk, 0, chunk.Length );
                    stream.Flush();

                    position += chunk.Length;
                    setProgress( position );
                }
            }
            finally
            {
                stream.Flush();
                stream.Close();
            }

            stream = new FileStream( packagePath, FileMode.Open );

            try
            {
                // Extracts into the data directory, the same directory LoadManifestDocument reads
                // from.
                this.ExtractZip( stream, Configuration.DataDirectory() );
            }
            finally
            {
                stream.Close();
            }

            // Cleanup
            File.Delete( metaPath );
            // Both staged files are deleted only after a successful extraction; if an exception
            // occurs earlier, they stay on disk for LoadLocalManifest.
            File.Delete( packagePath );

            return true;
        }


        /*
            HasXmlNode()
            Description:
            Check the loaded document for the specified name.
        */
        public bool HasXmlNode( string name )
        {
            // A missing document counts as "no such node" instead of throwing.
            if ( this.manifestDocument == null )
                return false;

            // Counts matches of an XPath built around the given name; any match at all returns
            // true.
            return ( this.manifestDocument.SelectNodes( Protect_System.StringTable.GetString( 39 ) + name + Protect_System.StringTable.GetString( 40 ) ).Count > 0 );
        }

        /*
            LoadManifestDocument()
            Description:
            Load the XML document for this update.
        */
        public bool LoadManifestDocument()
        {
            // Returns false, leaving any earlier document in place, when the file is absent.
            string path = Path.Combine( Configuration.DataDirectory(), Protect_System.StringTable.GetString( 41 ) );

            if ( File.Exists( path ) )
            {
                this.manifestDocument = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities
                // referenced by the file.
                this.manifestDocument.XmlResolver = null;
                this.manifestDocument.Load( path );

                return true;
            }

            return false;
        }

        /*
            ClearWorkingDirectory()
            Description:
            Clear all files from the directory.
        */
        public void ClearWorkingDirectory()
        {
            // The recursive delete removes the data directory itself, including the XML backups
            // that RevertPatch restores from, so no revert can succeed after this.
            Directory.Delete( Configuration.DataDirectory(), true );
        }

        /*
            RevertXmlPatches()
            Description:
            Rolls the update back when something goes wrong.
        */
        public void RevertXmlPatches( string name )
        {
            // Uses the same XPath parts as ApplyXmlPatches, so it selects the same elements.
            XmlNodeList nodes = this.manifestDocument.SelectNodes( Protect_System.StringTable.GetString( 34 ) + name + Protect_System.StringTable.GetString( 35 ) );

            int index = nodes.Count;
            // Walks the list backwards: with 3 nodes the body sees indexes 2, 1 and 0. An element
            // with an unknown action is skipped instead of failing.
            while ( index-- > 0 )
            {
                XmlElement element = ( XmlElement )nodes[ index ];

                IXmlPatcher patcher = Configuration.GetAction(
                    element.GetAttribute( Protect_System.StringTable.GetString( 36 ) ) );

                if ( patcher != null )
                {
                    patcher.RevertPatch(
                        Configuration.InstallDirectory(), Configuration.DataDirectory(), element );
                }
            }
        }

        /*
            ExtractZip()
            Description:
            Unzip *.ZIP file, reading from Stream.
        */
        protected void ExtractZip(Stream source, string targetDirectory)
        {
            if ( !Directory.Exists( targetDirectory ) )
                Directory.CreateDirectory( targetDirectory );

            // A 64 KiB copy buffer, reused for every entry.
            byte[] buffer = new byte[ 2048 * 32 ];

            using ( ZipInputStream zipStream = new ZipInputStream( source ) )
            {
                ZipEntry entry = zipStream.GetNextEntry();
                while ( entry != null )
                {
                    // Every entry name passes through ResolveEntryPath before anything is written,
                    // so an entry that would escape the target directory throws and stops the
                    // extraction.
                    string entryPath = ResolveEntryPath( targetDirectory, entry.Name );

                    string entryDirectory = Path.GetDirectoryName( entryPath );

                    // Runs for directory entries as well, which creates the parent folder; it does
                    // nothing when the folder already exists.
                    Directory.CreateDirectory( entryDirectory );

                    if ( !entry.IsDirectory )
                    {
                        using ( FileStream output = new FileStream( entryPath, FileMode.Create ) )
                        {
                            while ( true )
                            {
                                // ZipInputStream.Read returns 0 at the end of the current entry,
                                // not at the end of the archive, and GetNextEntry then moves to
                                // the next one.
                                int read = zipStream.Read( buffer, 0, buffer.Length );

                                if ( read == 0 )
                                    break;

                                output.Write( buffer, 0, read );
                            }
                        }
                    }
                    entry = zipStream.GetNextEntry();
                }
            }
        }

        /// <summary>
        /// Combines and normalizes the path, then requires the result to start with the normalized
        /// root. A root of C:\data with the entry ..\x.txt gives C:\x.txt, which throws. Appending
        /// the separator keeps C:\data2\x from matching the root C:\data.
        /// </summary>
        private static string ResolveEntryPath( string targetDirectory, string entryName )
        {
            string root = Path.GetFullPath( targetDirectory );

            if ( !root.EndsWith( Path.DirectorySeparatorChar.ToString() ) )
                root += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath( Path.Combine( root, entryName ) );

            // The comparison ignores case, so differences in letter case alone do not cause a
            // rejection.
            if ( !fullPath.StartsWith( root, StringComparison.OrdinalIgnoreCase ) )
                throw new InvalidDataException( "Archive entry lies outside the target directory: " + entryName );

            return fullPath;
        }

        #endregion
    }
}
