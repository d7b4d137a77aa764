/*
 * Runs the direction register process, passing an untyped parameter unchanged to the Process
 * constructor instead of a reporting-period entity.
 */
using System.Data.Common;
using VCLib.Common;

namespace DirectionRegisterProcesses
{
	public static class DirectionRegisterLauncher
	{
		public static void LaunchDirectionRegister( object @Parameter )
		{
			CreateDirectionRegisterProcess( @Parameter ).Run();
		}
		
		public static Process CreateDirectionRegisterProcess( object @Parameter )
		{
			return new Process( @"DirectionReestrProcess", @Parameter );
		}
	}
}
