/*
 * Supplies the current date-time. When the system is remote it reads the time from the remote
 * side; otherwise it advances a cached server time by tick counts, under a lock that guards the
 * two shared static fields.
 */
using System;
using App.Support;
using UserEntities;

namespace ServerClockData {
  public static class ServerClock {
    private static object __lockObject = new object();
    private static long _lastTicks;
    private static DateTime _dateTime;
    public static DateTime GetCurrentTime() {
      if (Buffer2.IsRemote(Stager.GetSystem()))
        return Materializer.GetRemoteDateTime();
      lock (__lockObject) {
        uint t = (uint)Scheduler.GetTickCount();
        // If _lastTicks is 5000 and t is 200, the counter has gone backwards, so the time is
        // re-read. If t is 5500 instead, 500 ms are added.
        if (_lastTicks == 0L || _lastTicks > t || _dateTime.Day != new DateTime(_dateTime.Ticks + (t - _lastTicks) * TimeSpan.TicksPerMillisecond).Day)
          // Устанавливаем дату-время от сервера, только когда это необходимо - при первом обращении или переходе через полночь
          _dateTime = (DateTime)Generator.ExecuteQuery("GetDateTime");
        else
          _dateTime = _dateTime.AddMilliseconds(t - _lastTicks);
        _lastTicks = t;
        return _dateTime;
      }
    }
    public static UserEntity GetTimeSource() {
      return (UserEntity)Flusher.GetUser(Zipper.GetSession());
    }
  }
}
