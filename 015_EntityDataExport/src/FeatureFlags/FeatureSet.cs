/*
 * Bit flags for optional features, where All is 1 | 2 = 3.
 */
namespace FeatureFlags
{
	using System;

	[Flags]
	public enum FeatureSet
	{
		None = 0,
		ChatEnabled = 1,
		EntityExportEnabled = 2,
		All = 3
	}
}
