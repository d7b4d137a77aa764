/*
 * Masked text box that can select its text on focus and tells its host which caret keys it keeps.
 * SelectAllOnFocus drives selection in OnGotFocus. PlaceCaretAtEnd moves the caret to the end and
 * also governs IsEditingKey.
 */
namespace Editors.Masked
{

	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	#endregion

	public class SelectOnFocusMaskedBox
	:
		System.Windows.Forms.MaskedTextBox,
		INavigableControl
	{

		#region Fields

		private bool selectAllOnFocus;

		private bool placeCaretAtEnd;

		#endregion

		#region Properties

		[DefaultValue(false)]
		public bool SelectAllOnFocus {
			get {

				return
					selectAllOnFocus;
			}
			set {

				selectAllOnFocus = value;
			}
		}

		#endregion

		#region Overrides

		#region Protected

		protected override void OnGotFocus(
			EventArgs e)
		{

			base.OnGotFocus(e);

			if (SelectAllOnFocus)
			{

				// The selection length is the mask's length: mask "00/00/0000" selects 10
				// characters from the start.
				base.Select(
					0,
					base.Mask.Length);
			}
		}

		#endregion

		#endregion

		#region Interface VCSectionAbleControl

		#region Public

		public bool PlaceCaretAtEnd {
			get {

				return
					placeCaretAtEnd;
			}
			set {

				// The caret moves only when the flag changes from false to true, so setting true
				// again leaves it where it is.
				if (!placeCaretAtEnd && value)
				{

					this.SelectionLength = 0;

					base.SelectionStart = this.Text.Length;
				}

				placeCaretAtEnd = value;
			}
		}

		#endregion

		#endregion

		#region Interface VCSectionable 

		#region Public

		/// <summary>
		/// The preferred height plus 4 pixels. The minimum is the same.
		/// </summary>
		public int CalculateHeight()
		{

			return
				base.PreferredHeight +
				4;
		}

		public int CalculateMinHeight()
		{

			return
				base.PreferredHeight +
				4;
		}

		public bool IsEditingKey(
			KeyEventArgs e)
		{

			if (this.Focused)
			{

				switch (e.KeyCode)
				{

					case Keys.End:
					{

						// Home and End are kept only while PlaceCaretAtEnd is set.
						return placeCaretAtEnd;
					}
					case Keys.Home:
					{

						return placeCaretAtEnd;
					}
					case Keys.Left:
					{

						// Left is kept while text is selected or the caret is past the start. At
						// position 0 with no selection it returns false, so the host can move
						// focus.
						if (placeCaretAtEnd &&
							(this.SelectionLength != 0 || base.SelectionStart != 0))
						{

							return true;
						}

						break;
					}
					case Keys.Right:
					{

						// Right is kept unless the caret sits at the end with no selection: with 5
						// characters and the caret at 5, it returns false.
						if (placeCaretAtEnd &&
							(this.SelectionLength != 0 || base.SelectionStart != this.Text.Length))
						{

							return true;
						}

						break;
					}
				}
			}

			return false;
		}

		public void Reset()
		{
		}

		#endregion

		#endregion
	}
}
