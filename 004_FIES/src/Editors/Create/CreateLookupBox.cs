using System;
using System.Windows.Forms;

namespace Editors.Create
{
	/// <summary>
	/// Lookup box that, when typed text matches no record, offers to create one, filled in from the
	/// linked editors.
	/// </summary>
	public class CreateLookupBox
	:
		Editors.Lookup.LookupBox
	{

		#region Fields

		private __ne80fbfc7f84a1709a2810663.MonthEditor lookupForm;

		private __ne80fbfc7f84a1709a2810663.MonthEditor lookupControl;

		#endregion

		#region Public Methods

		/// <summary>
		/// The first editor is always linked. The second is linked and stored only when it is not
		/// null.
		/// </summary>
		public void SetSources(
			__ne80fbfc7f84a1709a2810663.MonthEditor successfulOperationControl,
			__ne80fbfc7f84a1709a2810663.MonthEditor lookupControl1)
		{

			Attach(
				successfulOperationControl,
				f842c7de407a4499a4b27135b9ee8207.__n27e7fa10180750dd33dc19db.__ne42a32f386751bd8e11442e6);

			this.lookupForm =
				successfulOperationControl;

			if (lookupControl1 != null) {

				Attach(
					lookupControl1,
					f842c7de407a4499a4b27135b9ee8207.__n27e7fa10180750dd33dc19db.__nd8208cbf8c42960d8b87a780);

				lookupControl =
					lookupControl1;
			}
		}

		#endregion

		#region Overrides

		#region Protected

		/// <summary>
		/// The base lookup runs first. Creation is offered only if the first source has a value, at
		/// least two characters are typed, and the lookup left this box empty.
		/// </summary>
		protected override void ProcessLookup()
		{

			base.ProcessLookup();

			if (this.lookupForm != null &&
				this.lookupForm.e76ae1b3a4fc4df59cdcd0a5161f5db0() != null &&
				((__ndb63d799961d6ea8152fd235.IHostEditor)this).__na806f84a7fc2f2a967e85265.Text.Length > 1 &&
				this.e76ae1b3a4fc4df59cdcd0a5161f5db0() == null)
			{

				string mboxTitle = ((__ndb63d799961d6ea8152fd235.IHostEditor)this).__na806f84a7fc2f2a967e85265.Text;

				// Title-cases the text, e.g. "mAIN st" becomes "Main st". The length check above
				// keeps index 0 and Substring(1) valid.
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

					f842c7de407a4499a4b27135b9ee8207.__n27e7fa10180750dd33dc19db beanRecord =
						(f842c7de407a4499a4b27135b9ee8207.__n27e7fa10180750dd33dc19db)(object)
						NodeInterop.AccountState.__na5941776f5a078e134122d15(
						515,
						true);

					beanRecord.__n8d896d7ff2582e10378fda0b(
						(__n36f6534e13f78bbf9303c634.UserSession)(object)
						((NodeInterop.AccountState)(__n36f6534e13f78bbf9303c634.UserSession)(object)
						__nc5ee18e04427fc359bf2a347.__nafdaa856996b2b32e431e9c8.__nb6f569b37f53169efb8ffe2c.__nccb75e51724314a552bc0faa()).d6828cf7711747e889233a2948fecfa8()
						);

					beanRecord.e60dfb272137426eb0fa99b138af2f0b(
						(ResourceRoot.ResourceKeys)(object)
						this.lookupForm.e76ae1b3a4fc4df59cdcd0a5161f5db0()
						);

					// The second source is optional and is copied only when linked.
					if (this.lookupControl != null) {

						beanRecord.__n812b6ce4091f60e5c3f57c23(
							(ca13e059719c44e7aa63f4c9ec958002.FourPanelEvents)(object)
							this.lookupControl.e76ae1b3a4fc4df59cdcd0a5161f5db0()
							);
					}

					beanRecord.__n056b62031e3a867830379996().ae8bbe414f3f4ff2afcc4d1cef4e444a(
						Protect_System.StringTable.ars(955));

					beanRecord.__n23cc236682d1274dcc051ffe().ae8bbe414f3f4ff2afcc4d1cef4e444a(
						mboxTitle);

					this.bf82b1e495f14075b9e46315074868f2(
						(NodeInterop.AccountState) beanRecord,
						false);
				}
				else {

					// Runs when the user cancels the creation prompt.
					base.b0c6521c2331459ca00ee6337866df4e();
				}
			}
		}

		#endregion

		#endregion
	}
}
