using System;
using System.Drawing;
using System.Windows.Forms;
using EntityFactories;
using NodeCollections;
using NodeFlags;

namespace App.Controls
{
    /// <summary>
    /// A lookup editor with a hint (the grey text shown while the box is empty), an optional
    /// button, text dropped on it, and the request it opens the chooser with (GetSearchItem:
    /// the keys shown, the record picked so far, the conditions).
    /// </summary>
    public class IHintTextBox : MonthEditor
    {
        private readonly Label hintLabel = new Label();
        private ChoiceItem searchItem;

        public IHintTextBox()
        {
            Control edit = ((App.Hosting.IHostEditor)this).EditControl;
            hintLabel.ForeColor = SystemColors.GrayText;
            hintLabel.BackColor = SystemColors.Window;
            hintLabel.AutoSize = false;
            hintLabel.Dock = DockStyle.Fill;
            hintLabel.Visible = false;
            hintLabel.Click += (sender, e) => edit.Focus();
            edit.Controls.Add(hintLabel);
            edit.TextChanged += (sender, e) => UpdateHint();
            edit.Enter += (sender, e) => UpdateHint();
            edit.Leave += (sender, e) => UpdateHint();
            edit.DragEnter += OnEditDragEnter;
            edit.DragDrop += OnEditDragDrop;
        }

        #region Hint, button, dropped text

        /// <summary>The hint shown while the box is empty and has no focus.</summary>
        public string EmptyText
        {
            get { return hintLabel.Text; }
            set
            {
                hintLabel.Text = value;
                UpdateHint();
            }
        }

        public void SetFormat(string hint)
        {
            EmptyText = hint;
        }

        public void SetItemId(string hint)
        {
            EmptyText = hint;
        }

        public void SetNullText(string hint)
        {
            EmptyText = hint;
        }

        private void UpdateHint()
        {
            Control edit = ((App.Hosting.IHostEditor)this).EditControl;
            hintLabel.Visible = !string.IsNullOrEmpty(hintLabel.Text) && edit.Text.Length == 0 && !edit.Focused;
        }

        public bool ShowButton
        {
            get { return LookupButton.Visible; }
            set { LookupButton.Visible = value; }
        }

        /// <summary>The start a dropped text must have (null or empty: any text); a dropped text is looked up, or kept as the text of a text column.</summary>
        public string DragDropStartString { get; set; }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                ((App.Hosting.IHostEditor)this).EditControl.AllowDrop = value;
            }
        }

        private string GetDroppedText(IDataObject data)
        {
            if (data == null || !data.GetDataPresent(DataFormats.UnicodeText, true))
                return null;
            string text = (data.GetData(DataFormats.UnicodeText, true) as string ?? string.Empty).Trim();
            if (text.Length == 0 || (!string.IsNullOrEmpty(DragDropStartString) && !text.StartsWith(DragDropStartString, StringComparison.OrdinalIgnoreCase)))
                return null;
            return text;
        }

        private void OnEditDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = GetDroppedText(e.Data) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnEditDragDrop(object sender, DragEventArgs e)
        {
            string text = GetDroppedText(e.Data);
            if (text == null)
                return;
            ((App.Hosting.IHostEditor)this).EditControl.Text = text;
            if (!HoldsText())
                OnRaisedGuarded(this, EventArgs.Empty);
        }

        #endregion

        #region The request of the chooser

        /// <summary>The request the chooser is opened with; one per box, filled anew for each lookup.</summary>
        public ChoiceItem GetSearchItem()
        {
            if (searchItem == null)
                searchItem = new ChoiceItem();
            ((IMenuCommandInfo)searchItem).Name = GetDataName();
            ((IMenuCommandInfo)searchItem).Caption = EmptyText;
            return searchItem;
        }

        /// <summary>The context the keys shown are built in: the bound record.</summary>
        public App.Actions.ActionContext GetActionContext()
        {
            return new App.Actions.ActionContext(GetDataSource());
        }

        /// <summary>True when the chooser offers every record at once.</summary>
        public bool ShowAll { get; set; }

        public bool GetShowAll()
        {
            return ShowAll;
        }

        /// <summary>Hook: the keys the chooser shows for each record (the display column).</summary>
        public virtual BindingResult CreateSourceFilter(App.Actions.ActionContext context)
        {
            var result = new BindingResult();
            if (GetDisplayKey() != null)
                result.Add(GetDisplayKey());
            return result;
        }

        #endregion
    }
}
