using System;
using System.Collections;
using VCLib.SDProcessing;
using VCLib.Server;
using Workspace;

namespace FIES.Client
{
    public partial class ParametersHolder
    {
        /// <summary>
        /// The signed-in user's organisation (the MO of the FIES.USERS record of the connection's
        /// user) becomes the session's current object, which travels with each call and answers
        /// CURRENT_MO on the server.
        /// </summary>
        public override void Initialize(WorkspaceContext context, Hashtable parameters)
        {
            base.Initialize(context, parameters);
            UserConnection connection = ClientContext.TSServer.Connection;
            EntityFactories.EntityRecord user = connection == null ? null : DataAccess.DataContext.Current.Find("FIES.USERS", new Guid(connection.UserId));
            SessionContext.SetCurrentObject(user == null ? null : user.GetFieldValue(App.Users.Users2.MoKey));
        }
    }
}
