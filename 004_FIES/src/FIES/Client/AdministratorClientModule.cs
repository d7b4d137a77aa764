using System;
using System.Windows.Forms;

using VCLib.Client;
using VCLib.Common;
using VCLib.Interfaces;
using IxbeVel.Entities;
using IxbeVel.Logic;
using PriteTra.Data.MetaDatabase;
using PriteTra.Data.MetaDatabase.BaseStructure;
using PriteTra.DataControllers;
using PriteTra.Data.SqlClient;
using PriteTra.Metadata;
using PriteTra.MetaUI;
using DevExpress.XtraBars;
using FIES.Logic.Services;
using FIES.Metadata;
using FIES.Entities;
using FIES.Client.Localization;
using FIES.Client.CustomClasses;
using System.IO.Compression;
using FIES.Entities.Custom.Loader;
using DevExpress.XtraEditors;
using FIES.Entities.Custom.FIOSPR;

namespace FIES.Client {
    internal class AdministratorClientModule : StandardModule, IClientModule {
        /// <summary>
        /// The queue name is a constant, so every use of it refers to the same queue.
        /// </summary>
        private const String QueueMoPositionsFromYandex = "QueueMoPositionsFromYandex";
    }
}
