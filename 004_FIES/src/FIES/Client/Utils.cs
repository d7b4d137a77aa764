/*
 * Static class with two shared fields: a location string set to string.Empty and a UtilsTracker
 * starting null.
 */
using System.Windows.Forms;
using System.Windows;
using VCLib.Client;
using DevExpress.XtraBars;
using FIES.Client.CustomClasses;
using Microsoft.SqlServer.Server;

namespace FIES.Client
{
    public static class Utils
    {        
        private static string location = string.Empty;

        private static UtilsTracker tracker = null;

      
    }

}
