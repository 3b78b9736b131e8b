/*
 * Returns strings for fixed slots of the shared table abq. Each method reads its own slot and
 * returns the value found there. When that slot is still null, it returns the result of abr
 * instead, called with the slot number, a fixed offset and a length of 0. No method calls another,
 * so they need no set order.
 */
namespace vm
{
internal partial class wz
{
    // Slots that built files call and that no known byte range covers: each takes the end of the last known range before it as its offset, and 0 as its length.
    public static string dq()
    {
        // dq reads abq[397]. If a string is there, it is returned without calling abr; if not,
        // abr(397, 6858, 0) is returned.
        return abq[397] ?? (abr(397, 6858, 0));
    }
    public static string eu()
    {
        return abq[509] ?? (abr(509, 6858, 0));
    }
    public static string fn()
    {
        return abq[599] ?? (abr(599, 6858, 0));
    }
    public static string HG()
    {
        return abq[740] ?? (abr(740, 6858, 0));
    }

    // Slots that built files call and that no known byte range covers: each takes the end of the last known range before it as its offset, and 0 as its length.
    public static string kN()
    {
        // From slot 1118 on, every method passes offset 27730, in place of the 6858 used by the
        // group above.
        return abq[1118] ?? (abr(1118, 27730, 0));
    }
    public static string kn()
    {
        return abq[1119] ?? (abr(1119, 27730, 0));
    }
    public static string kO()
    {
        return abq[1120] ?? (abr(1120, 27730, 0));
    }
    public static string ko()
    {
        return abq[1121] ?? (abr(1121, 27730, 0));
    }
    public static string kP()
    {
        return abq[1122] ?? (abr(1122, 27730, 0));
    }
    public static string kp()
    {
        return abq[1123] ?? (abr(1123, 27730, 0));
    }
    public static string kQ()
    {
        return abq[1124] ?? (abr(1124, 27730, 0));
    }
    /// <summary>
    /// Slot numbers jump from 1124 to 1276 here, yet the offset stays 27730, so no known range ends
    /// between those slots.
    /// </summary>
    public static string MO()
    {
        return abq[1276] ?? (abr(1276, 27730, 0));
    }
    public static string Mo()
    {
        return abq[1277] ?? (abr(1277, 27730, 0));
    }
    public static string MP()
    {
        return abq[1278] ?? (abr(1278, 27730, 0));
    }
    public static string Mp()
    {
        return abq[1279] ?? (abr(1279, 27730, 0));
    }
    public static string MQ()
    {
        return abq[1280] ?? (abr(1280, 27730, 0));
    }
    public static string Mq()
    {
        return abq[1281] ?? (abr(1281, 27730, 0));
    }
    public static string MR()
    {
        return abq[1282] ?? (abr(1282, 27730, 0));
    }
    public static string Mr()
    {
        return abq[1283] ?? (abr(1283, 27730, 0));
    }
    public static string MS()
    {
        return abq[1284] ?? (abr(1284, 27730, 0));
    }
    public static string Ms()
    {
        return abq[1285] ?? (abr(1285, 27730, 0));
    }
    public static string MT()
    {
        return abq[1286] ?? (abr(1286, 27730, 0));
    }
    /// <summary>
    /// Slot numbers jump again, from 1286 to 1396, still with the same offset 27730.
    /// </summary>
    public static string NW()
    {
        return abq[1396] ?? (abr(1396, 27730, 0));
    }
    public static string Nw()
    {
        return abq[1397] ?? (abr(1397, 27730, 0));
    }
    public static string NX()
    {
        return abq[1398] ?? (abr(1398, 27730, 0));
    }
    public static string Nx()
    {
        return abq[1399] ?? (abr(1399, 27730, 0));
    }
    public static string NY()
    {
        return abq[1400] ?? (abr(1400, 27730, 0));
    }
    public static string Ny()
    {
        return abq[1401] ?? (abr(1401, 27730, 0));
    }
    public static string NZ()
    {
        return abq[1402] ?? (abr(1402, 27730, 0));
    }
    public static string Nz()
    {
        return abq[1403] ?? (abr(1403, 27730, 0));
    }
    public static string nA()
    {
        return abq[1404] ?? (abr(1404, 27730, 0));
    }
    public static string na()
    {
        // A string already in abq[1405], even an empty one, is returned as is; only null reaches
        // abr.
        return abq[1405] ?? (abr(1405, 27730, 0));
    }
}
}
