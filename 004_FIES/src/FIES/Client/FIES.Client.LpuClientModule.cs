/*
 * Declares state for LpuClientModule, an internal ClientModuleBase that also implements
 * IEntityFormExtender, IEntityActionHandler and IClientModule. The state is a context-name
 * constant, instance flags, result strings and two static flags.
 */
using System;
using System.Windows.Forms;

using VCLib.Client;
using FIES.Entities;

using VCLib;

using VCLib.Expressions;
using VCLib.Common;
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;

using System.Linq.Expressions;


namespace FIES.Client
{
    internal partial class LpuClientModule : ClientModuleBase, IEntityFormExtender, IEntityActionHandler, IClientModule
    {
        /// <summary>
        /// Its value is the same text as the constant's name.
        /// </summary>
        internal const string PlanRequestAttachmentFileContext = "PlanRequestAttachmentFileContext";

        #region Fields

        private bool dep;
        private bool undep;
        private bool addset;

        #endregion

        #region Fields
        private String entityResult;
        private String entityError;
        /// <summary>
        /// Static: isLoaded and isInitialized are shared by all instances and both start false.
        /// </summary>
        private static bool isLoaded;
        private static bool isInitialized;
        #endregion
    }
}
