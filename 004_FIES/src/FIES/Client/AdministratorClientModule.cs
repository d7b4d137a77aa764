/*
 * Administrator-side client module. It derives from StandardModule, is exposed through
 * IClientModule, and holds one string constant whose value equals its own name, so it can serve as
 * a fixed key.
 */
using System;
using System.Windows.Forms;

using VCLib.Client;
using VCLib.Common;
using VCLib.Interfaces;
using PriteTra.DataControllers;
using DevExpress.XtraBars;
using FIES.Entities;
using FIES.Client.CustomClasses;
using System.IO.Compression;
using DevExpress.XtraEditors;

namespace FIES.Client {
    internal class AdministratorClientModule : StandardModule, IClientModule {
        private const String QueueMoPositionsFromYandex = "QueueMoPositionsFromYandex";
    }
}
