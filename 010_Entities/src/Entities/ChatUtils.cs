/*
 * Returns the current time: local time on some platforms, otherwise a server time advanced by the
 * system tick counter. The cached time and last tick are static state shared under one lock.
 */
using System;
using VCLib.Expressions;

namespace App.Time {
    ///<summary>
    ///调整时间。
    ///</summary>
    public static class ServerClock {
        //记录时差矫正信息
        private static DateTime current;
        private static long tick = 0;
        private static object lockObject = new object();

        public static DateTime GetNow() {
            if (PlatformHelper.IsPrimitiveBrowser || PlatformHelper.IsMobileAPP || PlatformHelper.IsDotNetCore())
            {
                return DateTime.Now;
            }
            lock (ServerClock.lockObject) {
                //之前未矫正或以过一天?
                uint tk = (uint)Environment.TickCount;
                // Zero means no reading yet, and a smaller tick than before means the uint counter
                // wrapped; both cases refetch the time from the server.
                if (tick != 0 && tick <= tk)
                {
                    int day = current.Day;
                    DateTime newCurrent = new DateTime(current.Ticks + (tk - tick) * TimeSpan.TicksPerMillisecond);
                    // Example: 23:59:59.5 plus 1000 ms reaches the next day and triggers a server
                    // call; plus 200 ms is added locally.
                    if (day == newCurrent.Day)
                    {
                        //确定计时时间没有超过1天
                        //此时用系统时间矫正误差
                        current = current.AddMilliseconds(tk - tick);

                    }
                    else
                    {
                        //不确定是否超过1天，用服务器修正
                        current = (DateTime)PlatformHelper.SyncCall("GetDateTime");
                    }
                }
                else
                {
                    //从服务器获得时间

                    current = (DateTime)PlatformHelper.SyncCall("GetDateTime");
                }

                tick = tk;
                return current;
            }
        }
    }
}
