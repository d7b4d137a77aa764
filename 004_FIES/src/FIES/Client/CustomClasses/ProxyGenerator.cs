/*
 * Static state for building types: a cache that maps a string key to a Type, and a list of
 * strings. Both are shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using FIES.Client.PlanForms;
using PriteTra.Expression;
using FIES.Entities;
using System.Windows.Forms;
using FIES.Client.CustomControls.DXDataGrid;
using DevExpress.XtraEditors.Repository;
using FIES.Client.CustomClasses;
using VCLib.Client;
using FIES.Client.DataForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    public partial class ProxyGenerator
    {
        #region Поля
        static List<string> _stringPropertyEntityIndexes;
        /// <summary>
        /// Created once with the class, so its entries last until the process ends.
        /// </summary>
        static Dictionary<string, Type> compiledTypes = new Dictionary<string,Type>();
        #endregion
    }
}
