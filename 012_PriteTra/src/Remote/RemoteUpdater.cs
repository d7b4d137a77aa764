/*
 * Implements the UpdateBase hooks by calling a remote service proxy, passing product name, version
 * and update id.
 */
using __n0c690e4bc146ca4f57afa197;
using Core;
using UpdateModel;
using PriteTra.Update.Client;
using System;


namespace Remote
{
    public partial class RemoteUpdater : UpdateBase
    {
        #region Constructor(s)

        public RemoteUpdater()
        {
        }

        public RemoteUpdater( string productName, Version productVersion)
            : base( productName, productVersion)
        {
            // Activator.GetObject builds a client proxy for the Configuration.ServerUrl endpoint;
            // only this constructor assigns it.
            this.bj = ( IRemoteUpdateService )Activator.GetObject(typeof( IRemoteUpdateService), Configuration.ServerUrl());
        }

        #endregion

        protected override StatusReport LoadRemoteManifest()
        {
            StatusReport report = new StatusReport();
            // The remote call fills UpdateSize and UpdateId through ref parameters.
            this.bj.__n53e67eec1f644aca87cd3a96(this.ProductName, this.ProductVersion, ref report.UpdateSize, ref report.UpdateId);

            // A size of zero means no update, so the caller returns false.
            if (report.UpdateSize == 0)
                return null;
            else
                return report;
        }

        protected override byte[] DownloadChunk(int offset, int length)
        {
            // Uses the id of CurrentManifest, so callers set it before downloading.
            return this.bj.f1ecdf145c374243b52b7bb54e0afd73(this.CurrentManifest.UpdateId, offset, length);
        }

        public override bool VerifyPackage(StatusReport report)
        {
            return this.bj.ddfe11665d4e4ff3822f2753adbc0ae3(report.UpdateId);
        }
    }
}
