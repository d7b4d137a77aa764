/*
 * Holds the state of a DevExpress button-edit repository item that tracks a selected entity
 * record. This state includes flags for drag, drop, text entry and opening objects, NSI attribute
 * sets for commands and fetching, display and hint paths, search paths, list parameters, a
 * preferred filter lexem and the owning form. It declares Changed and SelectedObjectChanged events
 * for subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FIES.Entities;
using PriteTra.Expression;
using NSISettings.Client;
using VCLib.Client;
using IxbeVel.Client.Editors;
using IxbeVel.Client;
using BaseObject = EntityFactories.EntityRecord;
using PathCollection = ItemPathList;

namespace FIES.Client.CustomClasses
{
    internal partial class FIESRepositoryItemButtonEdit : RepositoryItemButtonEdit
    {
        public bool UseFrontPercent = false;
        /// <summary>
        /// The four capability flags start false, so drag, drop, free text and opening stay off
        /// until something sets them.
        /// </summary>
        private bool canDrag = false;
        private bool canDrop = false;
        private bool canEnterText = false;
        private bool canOpenObject = false;
        private NsiAttributes commandAttributes;
        private bool commandScopeProcessed;
        private bool defReadOnly;
        private Path displayPath;
        private Point dragStartPoint;
        private int entityIndex;
        private NsiAttributes fetchAttributes;
        private string formContext;
        private IFormOwner formOwner;
        private Path hintPath;
        private BaseEdit editorbase;
        private bool internalUpdates;
        private ListParams listParams;
        /// <summary>
        /// The explicit false initializers here and on the flags above match the default for bool
        /// fields, so they change nothing at run time.
        /// </summary>
        private bool modalMode = false;
        private bool openCommandSupported = false;
        private Lexem preferredFilter;
        private bool saveListState;
        private PathCollection searchPaths;
        private BaseObject selectedObject;
        private TargetObjectContext targetObjectContext;
        private bool validText;

        public event EventHandler Changed;

        public event EventHandler SelectedObjectChanged;
    }
}
