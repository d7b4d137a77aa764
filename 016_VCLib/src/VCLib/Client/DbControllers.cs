using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;
using PriteTra.UI;

namespace VCLib.Client
{
    /// <summary>
    /// The data-bound controls of a form (every IDbcControl inside it): binds them to the form's
    /// record, writes what they hold back into it, checks the record's rules (errors beside the
    /// controls) and saves the record through its data context — on the client, the server.
    /// </summary>
    public class DbControllers
    {
        private readonly Control owner;
        private readonly ErrorProvider errors = new ErrorProvider();

        public DbControllers(Control owner)
        {
            this.owner = owner;
            errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>The record the controls are bound to.</summary>
        public EntityRecord Record { get; private set; }

        /// <summary>The bound controls of the form, in the order of its control tree.</summary>
        public List<IDbcControl> GetControls()
        {
            var found = new List<IDbcControl>();
            Collect(owner, found);
            return found;
        }

        private static void Collect(Control parent, List<IDbcControl> found)
        {
            foreach (Control control in parent.Controls)
            {
                var bound = control as IDbcControl;
                if (bound != null)
                    found.Add(bound);
                if (!(control is LinkBox))
                    Collect(control, found);
            }
        }

        /// <summary>Binds every control that has a path to the record and shows its values.</summary>
        public void Bind(EntityRecord record)
        {
            Record = record;
            foreach (IDbcControl control in GetControls())
                control.Connector.Record = record;
            ReadValues();
        }

        /// <summary>Shows the record's values in the bound controls.</summary>
        public void ReadValues()
        {
            errors.Clear();
            foreach (IDbcControl control in GetControls())
                if (control.Connector.IsBound)
                    control.ReadValue();
        }

        /// <summary>Writes what the bound controls hold into the record.</summary>
        public void WriteValues()
        {
            foreach (IDbcControl control in GetControls())
                if (control.Connector.IsBound)
                    control.WriteValue();
        }

        /// <summary>
        /// Writes the controls' values into the record and checks its rules; each broken rule is
        /// shown beside the control of its field, and with showMessage also in a message box.
        /// </summary>
        public bool CheckRules(bool showMessage)
        {
            if (Record == null)
                return true;
            WriteValues();
            RuleSet rules = Record.CheckRules(new RoleContext());
            ShowErrors(rules, showMessage);
            return rules.IsValid;
        }

        /// <summary>Writes the controls' values and saves the record; false (with the reason shown) when it could not be saved.</summary>
        public bool Save(EntityRecord record)
        {
            if (record == null)
                return false;
            if (record == Record)
                WriteValues();
            try
            {
                record.GetContext().Save(record);
                errors.Clear();
                return true;
            }
            catch (ValidationFailedException e)
            {
                ShowErrors(e.Rules, true);
            }
            catch (Exception e)
            {
                MessageBox.Show(owner.FindForm(), e.Message, owner.FindForm() != null ? owner.FindForm().Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void ShowErrors(RuleSet rules, bool showMessage)
        {
            errors.Clear();
            if (rules == null || rules.IsValid)
                return;
            foreach (IDbcControl control in GetControls())
            {
                string field = control.Connector.FieldName;
                RuleSet.Violation violation = rules.Find(v => v.Field != null && field != null && (v.Field.Equals(field, StringComparison.OrdinalIgnoreCase) || v.Field.EndsWith("." + field, StringComparison.OrdinalIgnoreCase)));
                if (violation != null)
                    errors.SetError((Control)control, violation.Message);
            }
            if (showMessage)
                MessageBox.Show(owner.FindForm(), rules.ToString(), owner.FindForm() != null ? owner.FindForm().Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
