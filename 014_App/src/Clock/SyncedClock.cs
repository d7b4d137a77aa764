/*
 * Returns UTC now when the app uses UTC, otherwise a server-supplied time advanced locally by
 * elapsed tick-count milliseconds.
 */
using System;

namespace Clock
{
    public static class SyncedClock
    {
		private static object s_SyncObject = new object();

        private static System.DateTime s_DateTimeAnchor;
        private static long s_TickCountAnchor;

        public static System.DateTime GetSyncedNow()
		{
			if (AppContext.GetInstance().IsTimeUtc())
				return System.DateTime.UtcNow;

			lock (s_SyncObject)
			{
				uint newTickCount = (uint)Environment.TickCount ;

				bool anchorValid = false;
				// A zero anchor means none is stored yet, and a smaller tick count means the
				// counter went back; either forces a server fetch.
				if ((s_TickCountAnchor != 0) && (s_TickCountAnchor <= (long)newTickCount))
				{
					// There are 10000 DateTime ticks per millisecond, so 500 elapsed ms adds
					// 5,000,000 ticks.
					System.DateTime advanced = new System.DateTime(s_DateTimeAnchor.Ticks + (newTickCount - s_TickCountAnchor) * 10000L);
					// Crossing midnight also forces a server fetch.
					anchorValid = (s_DateTimeAnchor.Day == advanced.Day);
				}

				if (!anchorValid)
				{
					s_DateTimeAnchor = (System.DateTime)Remote.ServerConfigurationProvider.GetServerConfiguration("GetDateTime");
				}
				else
				{
					s_DateTimeAnchor = s_DateTimeAnchor.AddMilliseconds(((long)newTickCount) - s_TickCountAnchor);						
				}

				s_TickCountAnchor = newTickCount;
				return s_DateTimeAnchor;
			}
		}
	}
}
