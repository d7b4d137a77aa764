/*
 * Adds an offer to create a record to the lookup box. After a lookup leaves the box empty while a
 * required source editor has a value, the user is offered a new record named after the typed text.
 * SetSources must run first: it registers the source editors with the base class and keeps them
 * for ProcessLookup. ProcessLookup reads them to fill the new record's user, file, folder, code
 * and name.
 */
using System;
using System.Windows.Forms;

namespace Editors.Create
{
	public class CreateLookupBox
	:
		Editors.Lookup.LookupBox
	{

		#region Fields

		/// <summary>
		/// Required source editor, bound as File. Creation is offered only while it holds a value,
		/// and that value becomes the new record's file.
		/// </summary>
		private MonthEditor lookupForm;

		/// <summary>
		/// Optional second source, bound as Folder. It stays null unless SetSources received a
		/// non-null second editor.
		/// </summary>
		private MonthEditor lookupControl;

		#endregion

		#region Public Methods

		/// <summary>
		/// Calling this twice with the same editor throws, because the base Register adds to a
		/// Dictionary.
		/// </summary>
		public void SetSources(
			MonthEditor successfulOperationControl,
			MonthEditor lookupControl1)
		{

			Attach(
				successfulOperationControl,
				NodeKinds.BindingMode.File);

			this.lookupForm =
				successfulOperationControl;

			if (lookupControl1 != null) {

				Attach(
					lookupControl1,
					NodeKinds.BindingMode.Folder);

				lookupControl =
					lookupControl1;
			}
		}

		#endregion

		#region Overrides

		#region Protected

		protected override void ProcessLookup()
		{

			// The base lookup runs first, so the creation check below sees whatever value it
			// resolved.
			base.ProcessLookup();

			// Creation is offered only when all four hold: a file source exists, that source has a
			// value, the text has at least two characters, and the lookup found nothing.
			if (this.lookupForm != null &&
				this.lookupForm.GetValue() != null &&
				((App.Hosting.IHostEditor)this).EditControl.Text.Length > 1 &&
				this.GetValue() == null)
			{

				string mboxTitle = ((App.Hosting.IHostEditor)this).EditControl.Text;

				// The text is capitalised for the prompt and the record name: "cASA" becomes
				// "Casa".
				mboxTitle =
					Char.ToUpperInvariant(
					mboxTitle[0]) +
					mboxTitle.Substring(1).
					ToLowerInvariant();

				if (MessageBox.Show(
					"La propiedad " + mboxTitle +
						" no existe. ¿Le gustaría crear una nueva?",
					"Pregunta",
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question) == DialogResult.OK)
				{

					DataEntry.DataEntryRecord beanRecord =
						(DataEntry.DataEntryRecord)(object)
						NodeInterop.AccountState.CreateInstance(
						515,
						true);

					beanRecord.SetUser(
						(User)(object)
						((NodeInterop.AccountState)(User)(object)
						DefaultValues.GetCurrentAccount()).GetReference()
						);

					beanRecord.SetFile(
						(ResourceRoot.ResourceKeys)(object)
						this.lookupForm.GetValue()
						);

					if (this.lookupControl != null) {

						// The folder is set only when a second source was supplied.
						beanRecord.SetFolder(
							(FourPanelEvents)(object)
							this.lookupControl.GetValue()
							);
					}

					// The code comes from the string table, not from the typed text.
					beanRecord.Code().SetValue(
						Protect_System.StringTable.ars(955));

					beanRecord.Name().SetValue(
						mboxTitle);

					this.SetAccount(
						(NodeInterop.AccountState) beanRecord,
						false);
				}
				else {

					// On Cancel, raising the change still notifies listeners that the box stayed
					// empty.
					base.OnValueChanged();
				}
			}
		}

		#endregion

		#endregion
	}
}
