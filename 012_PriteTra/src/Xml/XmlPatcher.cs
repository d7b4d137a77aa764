/*
 * Applies one XML edit to a file under the install directory and restores that file from a copy
 * kept in the data directory. ApplyPatch copies the target into a backup folder the first time
 * that file is patched, then loads the target, selects nodes with an XPath taken from the element,
 * and updates attributes, appends copies of the element's children, or deletes nodes before
 * saving. RevertPatch copies the backup over the target whenever a backup exists.
 */
namespace Xml
{
    using Contracts;
    using Resources;
    using PriteTra.Update.Client;
    using System;
    using System.IO;
    using System.Xml;

    public class XmlPatcher : IXmlPatcher
    {
        /*
            ApplyPatch()
            Description:
            Apply an XML change to the target file, backing the file up first.
        */
        public void ApplyPatch( string installDirectory, string dataDirectory, XmlElement element )
        {
            string fileName = element.GetAttribute( Protect_System.StringTable.GetString( 42 ) );

            // The file attribute is relative to the install directory and may include subfolders.
            string targetPath = Path.Combine( installDirectory, fileName );

            // When the target file is missing, nothing is backed up or changed, and no error is
            // raised.
            if ( File.Exists( targetPath ) )
            {
                XmlNodeList nodes;

                int index;

                // Create Backup Folder
                {
                    string backupDirectory = Path.Combine( dataDirectory,
                        Protect_System.StringTable.GetString( 22 ) );

                    if ( !Directory.Exists( backupDirectory ) )
                        Directory.CreateDirectory( backupDirectory );

                    // Create backup file
                    string backupPath = Path.Combine(
                        backupDirectory, fileName );

                    // A backup is made only once per file, so after several patches to the same
                    // file it still holds the version from before the first one, and RevertPatch
                    // restores that version.
                    if ( !File.Exists( backupPath ) )
                    {
                        // Creates any subfolders named in the file attribute inside the backup
                        // folder.
                        Directory.CreateDirectory( Path.GetDirectoryName( backupPath ) );
                        File.Copy( targetPath, backupPath );
                    }
                }

                XmlDocument document = new XmlDocument();
                // External DTDs and entities in the target file are not fetched.
                document.XmlResolver = null;
                document.Load( targetPath );

                string xpath = element.GetAttribute( Protect_System.StringTable.GetString( 43 ) );

                // Process the Xml Change
                switch ( ( XmlUpdateAction )Enum.Parse( typeof( XmlUpdateAction ),
                    element.GetAttribute( Protect_System.StringTable.GetString( 44 ) ) ) )
                {
                    case XmlUpdateAction.UpdateAttribute:
                        nodes = document.SelectNodes( xpath );

                        // Each selected node is cast to XmlAttribute, so the XPath must select
                        // attributes; an element match throws InvalidCastException.
                        foreach ( XmlAttribute attribute in nodes )
                            attribute.Value = element.GetAttribute( Protect_System.StringTable.GetString( 6 ) );
                        break;

                    case XmlUpdateAction.InsertElement:
                        nodes = document.SelectNodes( xpath );

                        for ( index = 0; index < nodes.Count; ++index )
                        {
                            // ImportNode makes a fresh deep copy on each pass, so every matched
                            // node gets its own copy of all the element's children.
                            foreach ( XmlNode child in element.ChildNodes )
                                nodes[ index ].AppendChild( document.ImportNode( child, true ) );
                        }

                        break;

                    case XmlUpdateAction.DeleteNode:
                        nodes = document.SelectNodes( xpath );

                        for ( index = 0; index < nodes.Count; ++index )
                        {
                            XmlNode node = nodes[ index ];
                            node.ParentNode.RemoveChild( node );
                        }

                        break;
                }

                // The whole document is written back over the target, even when the XPath selected
                // nothing.
                document.Save( targetPath );
            }
        }

        /// <summary>
        /// The backup is left in place after it is restored, so reverting again gives the same
        /// result.
        /// </summary>
        public void RevertPatch( string installDirectory, string dataDirectory, XmlElement element )
        {
            string fileName = element.GetAttribute( Protect_System.StringTable.GetString( 42 ) );

            string targetPath = Path.Combine( installDirectory, fileName );
            string backupPath = Path.Combine( Path.Combine( dataDirectory,
                Protect_System.StringTable.GetString( 22 ) ), fileName );

            // If the backup does not exist, then do not rollback
            if ( File.Exists( backupPath ) )
                File.Copy( backupPath, targetPath, true );
        }
    }
}
