using System;
using ZenviLor.Global;
using ZenviLor.Global.Methods;

namespace ZenviLor.Persistents
{
    public class CurrentTimeStampPersistent : BasePersistent
    {
        public long GetCurrentUnixTime()
        {
            // Server time in milliseconds since 1900-01-01, moved forward by the time elapsed
            // since that value was last read.
            return UnixTimeStamp.ConvertToUnixTimestamp(new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local).AddMilliseconds((long)ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds));
        }
    }
}
