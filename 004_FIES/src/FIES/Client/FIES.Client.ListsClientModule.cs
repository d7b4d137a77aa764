/*
 * Defines ListsClientModule, an internal ClientModuleBase that also implements IClientModule. It
 * has a parameterless constructor with an empty body and string constants for a list context and
 * for server-side procedure modules.
 */
using System;
using System.Windows.Forms;

using VCLib.Client;
using FIES.Entities;

using VCLib;

using VCLib.Common;
using VCLib.Expressions;


using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;

using System.Linq.Expressions;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;


namespace FIES.Client
{
    internal partial class ListsClientModule : ClientModuleBase, IClientModule
    {
        /// <summary>
        /// Static, so every instance of the module shares this one flag; it starts false.
        /// </summary>
        private static bool isLoaded;


        public ListsClientModule()
        {
            
        }
        #region Constants

        /// <summary>
        /// имя контекста списка
        /// </summary>
        public const String Context = "operator";
        /// <summary>
        /// Имя модуля исполняемого на стороне сервера для действий выполняемых через вызов процедуры
        /// </summary>
        public const string ListsProcessClient = "ListsProcessClient";

        /// <summary>
        /// Its value is the same text as the constant's own name.
        /// </summary>
        public const string ListsProc = "ListsProc";

        #endregion




    }
}
