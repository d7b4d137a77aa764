using System;
using System.Windows.Forms;
using System.Reflection;

namespace CALDANIX.UpdateUtility
{
	/// <summary>
	/// Provide an entry point for the Update utility.
	/// </summary>
	public class MainForm : UpdaterUI.UpdaterForm
	{
		/// <summary>
		/// Initialise the <see cref="MainForm"/> class.
		/// </summary>
		/// <param name="appName">The application to be updated.</param>
		/// <param name="args">The command-line arguments.</param>
		public MainForm(string appName, string[] args)
			: base( appName, args )
		{
			InitializeComponent();
		}

		/// <summary>
		/// initialise the component.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Entry point for the application.
		/// </summary>
		/// <param name="args">The command-line arguments.</param>
		[STAThread]
		static void Main( string[] args )
		{
			// Hook the AssemblyResolve event
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolveEventHandler);

			// Run the application
			Application.Run( new MainForm( "CALDANIX", args ) );

			// unook the AssemblyResolve event
			AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AssemblyResolveEventHandler);
		}

		/// <summary>
		/// Handle an assembly resolve event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="args">The event arguments.</param>
		/// <returns>The assembly or null if no assembly was resolved for the event.</returns>
		private static Assembly AssemblyResolveEventHandler( object sender, ResolveEventArgs args )
		{
			string name = args.Name.Split( _delims )[0];
			// Case is ignored when matching names.
			if ( string.Equals( name, "VCLib.Update.Common", StringComparison.InvariantCultureIgnoreCase )
				|| string.Equals( name, "VCLib.Update.Client", StringComparison.InvariantCultureIgnoreCase ) )
			{
				// Both names map to this executable, so the VCLib.Update types must be built into
				// it. Any other version is never considered.
				return Assembly.GetExecutingAssembly();
			}

			// Returning null leaves the request to other handlers, or lets the load fail as usual.
			return null;
		}

		/// <summary>
		/// Tokenise a full assembly name.
		/// </summary>
		private static readonly char[] _delims = new char[] { ',', ' ' };
	}
}
