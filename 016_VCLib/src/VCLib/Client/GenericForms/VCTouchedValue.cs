using System.Windows.Forms;
using EntityFactories;
using VCLib.Client.GenericEntities;
using VCLib.Entities;

namespace VCLib.Client.GenericForms
{
    /// <summary>
    /// A record offered to the user in its window (the form of its data object, VCLibDataForm),
    /// which saves it through the server when the user confirms it.
    /// </summary>
    public class VCTouchedValue
    {
        public VCTouchedValue(EntityRecord record)
        {
            Record = record;
        }

        /// <summary>The record shown.</summary>
        public EntityRecord Record { get; }

        /// <summary>
        /// Shows the record in its window under the caption (modal, or else shown and not waited
        /// for) and tells the events of its changes; the value when the user confirmed it (the
        /// record is stored), else null (also when no form edits the record's data object).
        /// </summary>
        public object GetStaticData(bool modal, string caption, IWin32Window owner, VCTouchedEventManager events)
        {
            bool wasNew = Record.IsNew;
            VCLibDataForm form = VCLibDataForm.CreateFor(Record);
            if (form == null)
                return null;
            if (!string.IsNullOrEmpty(caption))
                form.Text = caption;
            if (!modal)
            {
                form.Show(owner);
                return null;
            }
            using (form)
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
            }
            if (events != null)
            {
                if (wasNew && !Record.IsNew)
                    events.Notify(VCTouchedEventType.KeyValueChanged, this);
                events.Notify(VCTouchedEventType.ValueObjectChanged, this);
            }
            return this;
        }
    }
}
