using System.Windows.Forms;
using System.Windows;
using DevExpress.XtraCharts.Wizard;
using VCLib.Client;
using VCLib.DataObjects;
using VCLib.Entities;
using PriteTra.Client;
using VCLib.Classes.Expressions;
using VCLib.Expressions;
using DevExpress.Utils.Extensions;
using DevExpress.XtraCharts;
using FIES.EHR.Client;
using PriteTra.Entities;
using DevExpress.XtraBars;
using DevExpress.XtraChart;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraRichEdit.Model;
using FIES.Client.CustomClasses;
using Microsoft.SqlServer.Server;

namespace FIES.Client
{
    /// <summary>
    /// Shared static helpers; their state is held for the whole process.
    /// </summary>
    public static class Utils
    {        
        /// <summary>
        /// Starts as an empty string, never null.
        /// </summary>
        private static string location = string.Empty;

        /// <summary>
        /// Null until it is first set.
        /// </summary>
        private static UtilsTracker tracker = null;

      
    }

}
