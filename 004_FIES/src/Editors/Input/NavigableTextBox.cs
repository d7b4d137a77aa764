/*
 * Text box that reports its height and tells its host which navigation keys it keeps for editing.
 * AllowEdgeNavigation decides whether Home, End, Left and Right stay inside the box.
 */
using System.Windows.Forms;

namespace Editors.Input
{

	public class NavigableTextBox
	:
		System.Windows.Forms.TextBox,
		INavigableControl
	{

		#region Fields

		private bool allowEdgeNavigation;

		#endregion

		#region Interface VCSectionAbleControl 

		#region Public

		public bool AllowEdgeNavigation {
			get {

				return allowEdgeNavigation;
			}
			set {

				allowEdgeNavigation = value;
			}
		}

		#endregion

		#endregion

		#region Interface VCSectionable 

		#region Public

		/// <summary>
		/// The preferred height plus 4 pixels. CalculateMinHeight returns the same, so the box
		/// never shrinks below it.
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

		/// <summary>
		/// Returns true only while focused, for Home, End, Left or Right, and only when
		/// AllowEdgeNavigation is set. Every other key returns false.
		/// </summary>
		public bool IsEditingKey(
			KeyEventArgs e)
		{

			if (this.Focused) {

				switch (e.KeyCode) {

					case Keys.End: {

						return allowEdgeNavigation;
					}
					case Keys.Home: {

						return allowEdgeNavigation;
					}
					case Keys.Left: {

						if (allowEdgeNavigation) {

							return true;
						}

						break;
					}
					case Keys.Right: {

						if (allowEdgeNavigation) {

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
