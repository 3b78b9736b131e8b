using System.Text;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace vm
{
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class wz
{
    /// <summary>
    /// The text table rests on two static arrays, and both must be assigned before any accessor
    /// runs. If abq is still null, the first lookup throws NullReferenceException. abp is the
    /// shared UTF-8 buffer every entry is cut from. The fixed offsets below reach byte 6858, so the
    /// buffer must hold at least 6858 bytes, or the last entries throw ArgumentOutOfRangeException
    /// from Encoding.GetString.
    /// </summary>
    internal static byte[] abp;
    /// <summary>
    /// Cache of decoded entries, one slot per accessor, indexed 0 through 375, so it needs at least
    /// 376 elements. A null slot means the entry has not been decoded yet. Each accessor tests its
    /// slot with ?? and decodes only on null. Clearing a slot back to null just forces a fresh
    /// decode on the next call, while storing any other string there makes the accessor return that
    /// string from then on.
    /// </summary>
    internal static string[] abq;

    /// <summary>
    /// Decodes length bytes starting at offset, stores the text in slot index and returns it. The
    /// caller supplies all three numbers, so a mistyped index fills the wrong slot. The accessor
    /// that owns that slot would then return this text, and the calling accessor would decode again
    /// on every call because its own slot stays null.
    /// </summary>
    private static string abr(int index, int offset, int length)
    {
        // length counts bytes, not characters, so a slice holding multi-byte UTF-8 sequences
        // yields a string shorter than length. Each slice must begin and end on a character
        // boundary. A sequence cut in half does not throw; Encoding.UTF8 replaces it with U+FFFD
        // characters. A zero length returns an empty string, never null.
        var value = Encoding.UTF8.GetString(abp, offset, length);
        // There is no lock. Two threads that find the same slot empty both decode it and both
        // store their result. The strings have equal contents and a reference write is atomic, so
        // the cost is one repeated decode, and callers may hold different instances of the same
        // text. Comparing entries with == still matches them, ReferenceEquals may not.
        abq[index] = value;
        // Returning the local value rather than rereading abq[index] keeps the result unaffected
        // by another thread writing the slot in between.
        return value;
    }
    /// <summary>
    /// Every accessor below follows this pattern: return the cached slot if set, otherwise decode
    /// and cache. Entries lie back to back in abp, each starting where the previous one ends. For
    /// example, B() reads bytes 2 to 35 (offset 2, length 34), and b() starts at 36 = 2 + 34. A new
    /// entry goes at the previous offset plus its length, with the next free index, 376, and abq
    /// must grow to match.
    /// </summary>
    public static string A()
    {
        // Entry 0 has length 0, so it decodes to an empty string. That value is non-null, so the
        // ?? test still serves it from the cache after the first call.
        return abq[0] ?? (abr(0, 0, 0));
    }
    public static string a()
    {
        // Entry 1 also starts at offset 0 but does not overlap entry 0, which is zero bytes long.
        // It covers bytes 0 and 1, and entry 2 begins at 2.
        return abq[1] ?? (abr(1, 0, 2));
    }
    public static string B()
    {
        return abq[2] ?? (abr(2, 2, 34));
    }
    public static string b()
    {
        return abq[3] ?? (abr(3, 36, 46));
    }
    public static string C()
    {
        return abq[4] ?? (abr(4, 82, 29));
    }
    public static string c()
    {
        return abq[5] ?? (abr(5, 111, 7));
    }
    public static string D()
    {
        return abq[6] ?? (abr(6, 118, 34));
    }
    public static string d()
    {
        return abq[7] ?? (abr(7, 152, 11));
    }
    public static string E()
    {
        return abq[8] ?? (abr(8, 163, 10));
    }
    public static string e()
    {
        return abq[9] ?? (abr(9, 173, 11));
    }
    public static string F()
    {
        return abq[10] ?? (abr(10, 184, 11));
    }
    public static string f()
    {
        return abq[11] ?? (abr(11, 195, 8));
    }
    public static string G()
    {
        return abq[12] ?? (abr(12, 203, 8));
    }
    public static string g()
    {
        return abq[13] ?? (abr(13, 211, 8));
    }
    public static string H()
    {
        return abq[14] ?? (abr(14, 219, 9));
    }
    public static string h()
    {
        // A one-byte entry can only hold a character below U+0080, since every other character
        // takes at least two bytes in UTF-8. Any other byte decodes as U+FFFD.
        return abq[15] ?? (abr(15, 228, 1));
    }
    public static string I()
    {
        return abq[16] ?? (abr(16, 229, 1));
    }
    public static string i()
    {
        return abq[17] ?? (abr(17, 230, 12));
    }
    public static string J()
    {
        return abq[18] ?? (abr(18, 242, 6));
    }
    public static string j()
    {
        return abq[19] ?? (abr(19, 248, 2));
    }
    public static string K()
    {
        return abq[20] ?? (abr(20, 250, 6));
    }
    public static string k()
    {
        return abq[21] ?? (abr(21, 256, 10));
    }
    public static string L()
    {
        return abq[22] ?? (abr(22, 266, 1));
    }
    public static string l()
    {
        return abq[23] ?? (abr(23, 267, 12));
    }
    public static string M()
    {
        return abq[24] ?? (abr(24, 279, 16));
    }
    public static string m()
    {
        return abq[25] ?? (abr(25, 295, 9));
    }
    public static string N()
    {
        return abq[26] ?? (abr(26, 304, 4));
    }
    public static string n()
    {
        return abq[27] ?? (abr(27, 308, 10));
    }
    public static string O()
    {
        return abq[28] ?? (abr(28, 318, 8));
    }
    public static string o()
    {
        return abq[29] ?? (abr(29, 326, 4));
    }
    public static string P()
    {
        return abq[30] ?? (abr(30, 330, 4));
    }
    public static string p()
    {
        return abq[31] ?? (abr(31, 334, 4));
    }
    public static string Q()
    {
        return abq[32] ?? (abr(32, 338, 4));
    }
    public static string q()
    {
        return abq[33] ?? (abr(33, 342, 8));
    }
    public static string R()
    {
        return abq[34] ?? (abr(34, 350, 7));
    }
    public static string r()
    {
        return abq[35] ?? (abr(35, 357, 7));
    }
    public static string S()
    {
        return abq[36] ?? (abr(36, 364, 9));
    }
    public static string s()
    {
        return abq[37] ?? (abr(37, 373, 28));
    }
    public static string T()
    {
        return abq[38] ?? (abr(38, 401, 9));
    }
    public static string t()
    {
        return abq[39] ?? (abr(39, 410, 24));
    }
    public static string U()
    {
        return abq[40] ?? (abr(40, 434, 12));
    }
    public static string u()
    {
        return abq[41] ?? (abr(41, 446, 8));
    }
    public static string V()
    {
        return abq[42] ?? (abr(42, 454, 9));
    }
    public static string v()
    {
        return abq[43] ?? (abr(43, 463, 15));
    }
    public static string W()
    {
        return abq[44] ?? (abr(44, 478, 11));
    }
    public static string w()
    {
        return abq[45] ?? (abr(45, 489, 16));
    }
    public static string X()
    {
        return abq[46] ?? (abr(46, 505, 17));
    }
    public static string x()
    {
        return abq[47] ?? (abr(47, 522, 11));
    }
    public static string Y()
    {
        return abq[48] ?? (abr(48, 533, 12));
    }
    public static string y()
    {
        return abq[49] ?? (abr(49, 545, 15));
    }
    public static string Z()
    {
        return abq[50] ?? (abr(50, 560, 10));
    }
    public static string z()
    {
        return abq[51] ?? (abr(51, 570, 11));
    }
    public static string aA()
    {
        return abq[52] ?? (abr(52, 581, 17));
    }
    public static string aa()
    {
        return abq[53] ?? (abr(53, 598, 20));
    }
    public static string aB()
    {
        return abq[54] ?? (abr(54, 618, 13));
    }
    public static string ab()
    {
        return abq[55] ?? (abr(55, 631, 19));
    }
    public static string aC()
    {
        return abq[56] ?? (abr(56, 650, 16));
    }
    public static string ac()
    {
        return abq[57] ?? (abr(57, 666, 15));
    }
    public static string aD()
    {
        return abq[58] ?? (abr(58, 681, 18));
    }
    public static string ad()
    {
        return abq[59] ?? (abr(59, 699, 11));
    }
    public static string aE()
    {
        return abq[60] ?? (abr(60, 710, 17));
    }
    public static string ae()
    {
        return abq[61] ?? (abr(61, 727, 14));
    }
    public static string aF()
    {
        return abq[62] ?? (abr(62, 741, 14));
    }
    public static string af()
    {
        return abq[63] ?? (abr(63, 755, 9));
    }
    public static string aG()
    {
        return abq[64] ?? (abr(64, 764, 10));
    }
    public static string ag()
    {
        return abq[65] ?? (abr(65, 774, 7));
    }
    public static string aH()
    {
        return abq[66] ?? (abr(66, 781, 6));
    }
    public static string ah()
    {
        return abq[67] ?? (abr(67, 787, 8));
    }
    public static string aI()
    {
        return abq[68] ?? (abr(68, 795, 8));
    }
    public static string ai()
    {
        return abq[69] ?? (abr(69, 803, 11));
    }
    public static string aJ()
    {
        return abq[70] ?? (abr(70, 814, 11));
    }
    public static string aj()
    {
        return abq[71] ?? (abr(71, 825, 9));
    }
    public static string aK()
    {
        return abq[72] ?? (abr(72, 834, 12));
    }
    public static string ak()
    {
        return abq[73] ?? (abr(73, 846, 7));
    }
    public static string aL()
    {
        return abq[74] ?? (abr(74, 853, 13));
    }
    public static string al()
    {
        return abq[75] ?? (abr(75, 866, 9));
    }
    public static string aM()
    {
        return abq[76] ?? (abr(76, 875, 13));
    }
    public static string am()
    {
        return abq[77] ?? (abr(77, 888, 12));
    }
    public static string aN()
    {
        return abq[78] ?? (abr(78, 900, 9));
    }
    public static string an()
    {
        return abq[79] ?? (abr(79, 909, 12));
    }
    public static string aO()
    {
        return abq[80] ?? (abr(80, 921, 10));
    }
    public static string ao()
    {
        return abq[81] ?? (abr(81, 931, 9));
    }
    public static string aP()
    {
        return abq[82] ?? (abr(82, 940, 8));
    }
    public static string ap()
    {
        return abq[83] ?? (abr(83, 948, 11));
    }
    public static string aQ()
    {
        return abq[84] ?? (abr(84, 959, 13));
    }
    public static string aq()
    {
        return abq[85] ?? (abr(85, 972, 8));
    }
    public static string aR()
    {
        return abq[86] ?? (abr(86, 980, 17));
    }
    public static string ar()
    {
        return abq[87] ?? (abr(87, 997, 14));
    }
    public static string aS()
    {
        return abq[88] ?? (abr(88, 1011, 9));
    }
    public static string @as()
    {
        return abq[89] ?? (abr(89, 1020, 6));
    }
    public static string aT()
    {
        return abq[90] ?? (abr(90, 1026, 8));
    }
    public static string at()
    {
        return abq[91] ?? (abr(91, 1034, 53));
    }
    public static string aU()
    {
        return abq[92] ?? (abr(92, 1087, 37));
    }
    public static string au()
    {
        return abq[93] ?? (abr(93, 1124, 37));
    }
    public static string aV()
    {
        return abq[94] ?? (abr(94, 1161, 42));
    }
    public static string av()
    {
        return abq[95] ?? (abr(95, 1203, 42));
    }
    public static string aW()
    {
        return abq[96] ?? (abr(96, 1245, 27));
    }
    public static string aw()
    {
        return abq[97] ?? (abr(97, 1272, 20));
    }
    public static string aX()
    {
        return abq[98] ?? (abr(98, 1292, 17));
    }
    public static string ax()
    {
        return abq[99] ?? (abr(99, 1309, 32));
    }
    public static string aY()
    {
        return abq[100] ?? (abr(100, 1341, 2));
    }
    public static string ay()
    {
        return abq[101] ?? (abr(101, 1343, 41));
    }
    public static string aZ()
    {
        return abq[102] ?? (abr(102, 1384, 1));
    }
    public static string az()
    {
        return abq[103] ?? (abr(103, 1385, 12));
    }
    public static string BA()
    {
        return abq[104] ?? (abr(104, 1397, 6));
    }
    public static string Ba()
    {
        return abq[105] ?? (abr(105, 1403, 42));
    }
    public static string BB()
    {
        return abq[106] ?? (abr(106, 1445, 10));
    }
    public static string Bb()
    {
        return abq[107] ?? (abr(107, 1455, 6));
    }
    public static string BC()
    {
        return abq[108] ?? (abr(108, 1461, 72));
    }
    public static string Bc()
    {
        return abq[109] ?? (abr(109, 1533, 9));
    }
    public static string BD()
    {
        return abq[110] ?? (abr(110, 1542, 2));
    }
    public static string Bd()
    {
        return abq[111] ?? (abr(111, 1544, 11));
    }
    public static string BE()
    {
        return abq[112] ?? (abr(112, 1555, 80));
    }
    public static string Be()
    {
        return abq[113] ?? (abr(113, 1635, 132));
    }
    public static string BF()
    {
        return abq[114] ?? (abr(114, 1767, 53));
    }
    public static string Bf()
    {
        return abq[115] ?? (abr(115, 1820, 8));
    }
    public static string BG()
    {
        return abq[116] ?? (abr(116, 1828, 9));
    }
    public static string Bg()
    {
        return abq[117] ?? (abr(117, 1837, 8));
    }
    public static string BH()
    {
        return abq[118] ?? (abr(118, 1845, 24));
    }
    public static string Bh()
    {
        return abq[119] ?? (abr(119, 1869, 24));
    }
    public static string BI()
    {
        return abq[120] ?? (abr(120, 1893, 57));
    }
    public static string Bi()
    {
        return abq[121] ?? (abr(121, 1950, 22));
    }
    public static string BJ()
    {
        return abq[122] ?? (abr(122, 1972, 26));
    }
    public static string Bj()
    {
        return abq[123] ?? (abr(123, 1998, 30));
    }
    public static string BK()
    {
        return abq[124] ?? (abr(124, 2028, 33));
    }
    public static string Bk()
    {
        return abq[125] ?? (abr(125, 2061, 33));
    }
    public static string BL()
    {
        return abq[126] ?? (abr(126, 2094, 33));
    }
    public static string Bl()
    {
        return abq[127] ?? (abr(127, 2127, 33));
    }
    public static string BM()
    {
        return abq[128] ?? (abr(128, 2160, 32));
    }
    public static string Bm()
    {
        return abq[129] ?? (abr(129, 2192, 50));
    }
    public static string BN()
    {
        return abq[130] ?? (abr(130, 2242, 48));
    }
    public static string Bn()
    {
        return abq[131] ?? (abr(131, 2290, 75));
    }
    public static string BO()
    {
        return abq[132] ?? (abr(132, 2365, 3));
    }
    public static string Bo()
    {
        return abq[133] ?? (abr(133, 2368, 52));
    }
    public static string BP()
    {
        return abq[134] ?? (abr(134, 2420, 15));
    }
    public static string Bp()
    {
        // Longest entry in the table: 153 bytes, covering offsets 2435 through 2587. The next
        // entry, BQ(), starts at 2588 = 2435 + 153.
        return abq[135] ?? (abr(135, 2435, 153));
    }
    public static string BQ()
    {
        return abq[136] ?? (abr(136, 2588, 10));
    }
    public static string Bq()
    {
        return abq[137] ?? (abr(137, 2598, 37));
    }
    public static string BR()
    {
        return abq[138] ?? (abr(138, 2635, 32));
    }
    public static string Br()
    {
        return abq[139] ?? (abr(139, 2667, 55));
    }
    public static string BS()
    {
        return abq[140] ?? (abr(140, 2722, 57));
    }
    public static string Bs()
    {
        return abq[141] ?? (abr(141, 2779, 13));
    }
    public static string BT()
    {
        return abq[142] ?? (abr(142, 2792, 43));
    }
    public static string Bt()
    {
        return abq[143] ?? (abr(143, 2835, 13));
    }
    public static string BU()
    {
        return abq[144] ?? (abr(144, 2848, 10));
    }
    public static string Bu()
    {
        return abq[145] ?? (abr(145, 2858, 12));
    }
    public static string BV()
    {
        return abq[146] ?? (abr(146, 2870, 10));
    }
    public static string Bv()
    {
        return abq[147] ?? (abr(147, 2880, 14));
    }
    public static string BW()
    {
        return abq[148] ?? (abr(148, 2894, 13));
    }
    public static string Bw()
    {
        return abq[149] ?? (abr(149, 2907, 11));
    }
    public static string BX()
    {
        return abq[150] ?? (abr(150, 2918, 13));
    }
    public static string Bx()
    {
        return abq[151] ?? (abr(151, 2931, 12));
    }
    public static string BY()
    {
        return abq[152] ?? (abr(152, 2943, 9));
    }
    public static string By()
    {
        return abq[153] ?? (abr(153, 2952, 4));
    }
    public static string BZ()
    {
        return abq[154] ?? (abr(154, 2956, 12));
    }
    public static string Bz()
    {
        return abq[155] ?? (abr(155, 2968, 4));
    }
    public static string bA()
    {
        return abq[156] ?? (abr(156, 2972, 5));
    }
    public static string ba()
    {
        return abq[157] ?? (abr(157, 2977, 8));
    }
    public static string bB()
    {
        return abq[158] ?? (abr(158, 2985, 16));
    }
    public static string bb()
    {
        return abq[159] ?? (abr(159, 3001, 14));
    }
    public static string bC()
    {
        return abq[160] ?? (abr(160, 3015, 17));
    }
    public static string bc()
    {
        return abq[161] ?? (abr(161, 3032, 16));
    }
    public static string bD()
    {
        return abq[162] ?? (abr(162, 3048, 62));
    }
    public static string bd()
    {
        return abq[163] ?? (abr(163, 3110, 147));
    }
    public static string bE()
    {
        return abq[164] ?? (abr(164, 3257, 39));
    }
    public static string be()
    {
        return abq[165] ?? (abr(165, 3296, 13));
    }
    public static string bF()
    {
        return abq[166] ?? (abr(166, 3309, 12));
    }
    public static string bf()
    {
        return abq[167] ?? (abr(167, 3321, 34));
    }
    public static string bG()
    {
        return abq[168] ?? (abr(168, 3355, 35));
    }
    public static string bg()
    {
        return abq[169] ?? (abr(169, 3390, 96));
    }
    public static string bH()
    {
        return abq[170] ?? (abr(170, 3486, 38));
    }
    public static string bh()
    {
        return abq[171] ?? (abr(171, 3524, 35));
    }
    public static string bI()
    {
        return abq[172] ?? (abr(172, 3559, 72));
    }
    public static string bi()
    {
        return abq[173] ?? (abr(173, 3631, 39));
    }
    public static string bJ()
    {
        return abq[174] ?? (abr(174, 3670, 34));
    }
    public static string bj()
    {
        return abq[175] ?? (abr(175, 3704, 45));
    }
    public static string bK()
    {
        return abq[176] ?? (abr(176, 3749, 7));
    }
    public static string bk()
    {
        return abq[177] ?? (abr(177, 3756, 19));
    }
    public static string bL()
    {
        return abq[178] ?? (abr(178, 3775, 9));
    }
    public static string bl()
    {
        return abq[179] ?? (abr(179, 3784, 2));
    }
    public static string bM()
    {
        return abq[180] ?? (abr(180, 3786, 12));
    }
    public static string bm()
    {
        return abq[181] ?? (abr(181, 3798, 13));
    }
    public static string bN()
    {
        return abq[182] ?? (abr(182, 3811, 15));
    }
    public static string bn()
    {
        return abq[183] ?? (abr(183, 3826, 16));
    }
    public static string bO()
    {
        return abq[184] ?? (abr(184, 3842, 18));
    }
    public static string bo()
    {
        return abq[185] ?? (abr(185, 3860, 12));
    }
    public static string bP()
    {
        return abq[186] ?? (abr(186, 3872, 9));
    }
    public static string bp()
    {
        return abq[187] ?? (abr(187, 3881, 55));
    }
    public static string bQ()
    {
        return abq[188] ?? (abr(188, 3936, 37));
    }
    public static string bq()
    {
        return abq[189] ?? (abr(189, 3973, 18));
    }
    public static string bR()
    {
        return abq[190] ?? (abr(190, 3991, 34));
    }
    public static string br()
    {
        return abq[191] ?? (abr(191, 4025, 13));
    }
    public static string bS()
    {
        return abq[192] ?? (abr(192, 4038, 9));
    }
    public static string bs()
    {
        return abq[193] ?? (abr(193, 4047, 8));
    }
    public static string bT()
    {
        return abq[194] ?? (abr(194, 4055, 14));
    }
    public static string bt()
    {
        return abq[195] ?? (abr(195, 4069, 14));
    }
    public static string bU()
    {
        return abq[196] ?? (abr(196, 4083, 16));
    }
    public static string bu()
    {
        return abq[197] ?? (abr(197, 4099, 29));
    }
    public static string bV()
    {
        return abq[198] ?? (abr(198, 4128, 24));
    }
    public static string bv()
    {
        return abq[199] ?? (abr(199, 4152, 31));
    }
    public static string bW()
    {
        return abq[200] ?? (abr(200, 4183, 22));
    }
    public static string bw()
    {
        return abq[201] ?? (abr(201, 4205, 33));
    }
    public static string bX()
    {
        return abq[202] ?? (abr(202, 4238, 1));
    }
    public static string bx()
    {
        return abq[203] ?? (abr(203, 4239, 50));
    }
    public static string bY()
    {
        return abq[204] ?? (abr(204, 4289, 64));
    }
    public static string by()
    {
        return abq[205] ?? (abr(205, 4353, 6));
    }
    public static string bZ()
    {
        return abq[206] ?? (abr(206, 4359, 17));
    }
    public static string bz()
    {
        return abq[207] ?? (abr(207, 4376, 12));
    }
    public static string CA()
    {
        return abq[208] ?? (abr(208, 4388, 69));
    }
    public static string Ca()
    {
        return abq[209] ?? (abr(209, 4457, 76));
    }
    public static string CB()
    {
        return abq[210] ?? (abr(210, 4533, 45));
    }
    public static string Cb()
    {
        return abq[211] ?? (abr(211, 4578, 20));
    }
    public static string CC()
    {
        return abq[212] ?? (abr(212, 4598, 47));
    }
    public static string Cc()
    {
        return abq[213] ?? (abr(213, 4645, 41));
    }
    public static string CD()
    {
        return abq[214] ?? (abr(214, 4686, 9));
    }
    public static string Cd()
    {
        return abq[215] ?? (abr(215, 4695, 13));
    }
    public static string CE()
    {
        return abq[216] ?? (abr(216, 4708, 7));
    }
    public static string Ce()
    {
        return abq[217] ?? (abr(217, 4715, 8));
    }
    public static string CF()
    {
        return abq[218] ?? (abr(218, 4723, 8));
    }
    public static string Cf()
    {
        return abq[219] ?? (abr(219, 4731, 1));
    }
    public static string CG()
    {
        return abq[220] ?? (abr(220, 4732, 21));
    }
    public static string Cg()
    {
        return abq[221] ?? (abr(221, 4753, 11));
    }
    public static string CH()
    {
        return abq[222] ?? (abr(222, 4764, 1));
    }
    public static string Ch()
    {
        return abq[223] ?? (abr(223, 4765, 12));
    }
    public static string CI()
    {
        return abq[224] ?? (abr(224, 4777, 6));
    }
    public static string Ci()
    {
        return abq[225] ?? (abr(225, 4783, 1));
    }
    public static string CJ()
    {
        return abq[226] ?? (abr(226, 4784, 19));
    }
    public static string Cj()
    {
        return abq[227] ?? (abr(227, 4803, 8));
    }
    public static string CK()
    {
        return abq[228] ?? (abr(228, 4811, 1));
    }
    public static string Ck()
    {
        return abq[229] ?? (abr(229, 4812, 24));
    }
    public static string CL()
    {
        return abq[230] ?? (abr(230, 4836, 10));
    }
    public static string Cl()
    {
        return abq[231] ?? (abr(231, 4846, 1));
    }
    public static string CM()
    {
        return abq[232] ?? (abr(232, 4847, 12));
    }
    public static string Cm()
    {
        return abq[233] ?? (abr(233, 4859, 8));
    }
    public static string CN()
    {
        return abq[234] ?? (abr(234, 4867, 12));
    }
    public static string Cn()
    {
        return abq[235] ?? (abr(235, 4879, 15));
    }
    public static string CO()
    {
        return abq[236] ?? (abr(236, 4894, 35));
    }
    public static string Co()
    {
        return abq[237] ?? (abr(237, 4929, 13));
    }
    public static string CP()
    {
        return abq[238] ?? (abr(238, 4942, 13));
    }
    public static string Cp()
    {
        return abq[239] ?? (abr(239, 4955, 6));
    }
    public static string CQ()
    {
        return abq[240] ?? (abr(240, 4961, 9));
    }
    public static string Cq()
    {
        return abq[241] ?? (abr(241, 4970, 24));
    }
    public static string CR()
    {
        return abq[242] ?? (abr(242, 4994, 21));
    }
    public static string Cr()
    {
        return abq[243] ?? (abr(243, 5015, 13));
    }
    public static string CS()
    {
        return abq[244] ?? (abr(244, 5028, 19));
    }
    public static string Cs()
    {
        return abq[245] ?? (abr(245, 5047, 6));
    }
    public static string CT()
    {
        return abq[246] ?? (abr(246, 5053, 14));
    }
    public static string Ct()
    {
        return abq[247] ?? (abr(247, 5067, 6));
    }
    public static string CU()
    {
        return abq[248] ?? (abr(248, 5073, 2));
    }
    public static string Cu()
    {
        return abq[249] ?? (abr(249, 5075, 7));
    }
    public static string CV()
    {
        return abq[250] ?? (abr(250, 5082, 6));
    }
    public static string Cv()
    {
        return abq[251] ?? (abr(251, 5088, 9));
    }
    public static string CW()
    {
        return abq[252] ?? (abr(252, 5097, 16));
    }
    public static string Cw()
    {
        return abq[253] ?? (abr(253, 5113, 9));
    }
    public static string CX()
    {
        return abq[254] ?? (abr(254, 5122, 14));
    }
    public static string Cx()
    {
        return abq[255] ?? (abr(255, 5136, 12));
    }
    public static string CY()
    {
        return abq[256] ?? (abr(256, 5148, 16));
    }
    public static string Cy()
    {
        return abq[257] ?? (abr(257, 5164, 10));
    }
    public static string CZ()
    {
        return abq[258] ?? (abr(258, 5174, 10));
    }
    public static string Cz()
    {
        return abq[259] ?? (abr(259, 5184, 26));
    }
    public static string cA()
    {
        return abq[260] ?? (abr(260, 5210, 13));
    }
    public static string ca()
    {
        return abq[261] ?? (abr(261, 5223, 11));
    }
    public static string cB()
    {
        return abq[262] ?? (abr(262, 5234, 14));
    }
    public static string cb()
    {
        return abq[263] ?? (abr(263, 5248, 2));
    }
    public static string cC()
    {
        return abq[264] ?? (abr(264, 5250, 18));
    }
    public static string cc()
    {
        return abq[265] ?? (abr(265, 5268, 20));
    }
    public static string cD()
    {
        return abq[266] ?? (abr(266, 5288, 19));
    }
    public static string cd()
    {
        return abq[267] ?? (abr(267, 5307, 8));
    }
    public static string cE()
    {
        return abq[268] ?? (abr(268, 5315, 20));
    }
    public static string ce()
    {
        return abq[269] ?? (abr(269, 5335, 12));
    }
    public static string cF()
    {
        return abq[270] ?? (abr(270, 5347, 10));
    }
    public static string cf()
    {
        return abq[271] ?? (abr(271, 5357, 6));
    }
    public static string cG()
    {
        return abq[272] ?? (abr(272, 5363, 28));
    }
    public static string cg()
    {
        return abq[273] ?? (abr(273, 5391, 12));
    }
    public static string cH()
    {
        return abq[274] ?? (abr(274, 5403, 5));
    }
    public static string ch()
    {
        return abq[275] ?? (abr(275, 5408, 8));
    }
    public static string cI()
    {
        return abq[276] ?? (abr(276, 5416, 9));
    }
    public static string ci()
    {
        return abq[277] ?? (abr(277, 5425, 25));
    }
    public static string cJ()
    {
        return abq[278] ?? (abr(278, 5450, 23));
    }
    public static string cj()
    {
        return abq[279] ?? (abr(279, 5473, 26));
    }
    public static string cK()
    {
        return abq[280] ?? (abr(280, 5499, 15));
    }
    public static string ck()
    {
        return abq[281] ?? (abr(281, 5514, 13));
    }
    public static string cL()
    {
        return abq[282] ?? (abr(282, 5527, 11));
    }
    public static string cl()
    {
        return abq[283] ?? (abr(283, 5538, 18));
    }
    public static string cM()
    {
        return abq[284] ?? (abr(284, 5556, 7));
    }
    public static string cm()
    {
        return abq[285] ?? (abr(285, 5563, 25));
    }
    public static string cN()
    {
        return abq[286] ?? (abr(286, 5588, 20));
    }
    public static string cn()
    {
        return abq[287] ?? (abr(287, 5608, 12));
    }
    public static string cO()
    {
        return abq[288] ?? (abr(288, 5620, 12));
    }
    public static string co()
    {
        return abq[289] ?? (abr(289, 5632, 29));
    }
    public static string cP()
    {
        return abq[290] ?? (abr(290, 5661, 9));
    }
    public static string cp()
    {
        return abq[291] ?? (abr(291, 5670, 22));
    }
    public static string cQ()
    {
        return abq[292] ?? (abr(292, 5692, 8));
    }
    public static string cq()
    {
        return abq[293] ?? (abr(293, 5700, 22));
    }
    public static string cR()
    {
        return abq[294] ?? (abr(294, 5722, 10));
    }
    public static string cr()
    {
        return abq[295] ?? (abr(295, 5732, 7));
    }
    public static string cS()
    {
        return abq[296] ?? (abr(296, 5739, 10));
    }
    public static string cs()
    {
        return abq[297] ?? (abr(297, 5749, 41));
    }
    public static string cT()
    {
        return abq[298] ?? (abr(298, 5790, 16));
    }
    public static string ct()
    {
        return abq[299] ?? (abr(299, 5806, 31));
    }
    public static string cU()
    {
        return abq[300] ?? (abr(300, 5837, 9));
    }
    public static string cu()
    {
        return abq[301] ?? (abr(301, 5846, 6));
    }
    public static string cV()
    {
        return abq[302] ?? (abr(302, 5852, 6));
    }
    public static string cv()
    {
        return abq[303] ?? (abr(303, 5858, 16));
    }
    public static string cW()
    {
        return abq[304] ?? (abr(304, 5874, 10));
    }
    public static string cw()
    {
        return abq[305] ?? (abr(305, 5884, 9));
    }
    public static string cX()
    {
        return abq[306] ?? (abr(306, 5893, 33));
    }
    public static string cx()
    {
        return abq[307] ?? (abr(307, 5926, 14));
    }
    public static string cY()
    {
        return abq[308] ?? (abr(308, 5940, 16));
    }
    public static string cy()
    {
        return abq[309] ?? (abr(309, 5956, 32));
    }
    public static string cZ()
    {
        return abq[310] ?? (abr(310, 5988, 21));
    }
    public static string cz()
    {
        return abq[311] ?? (abr(311, 6009, 25));
    }
    public static string DA()
    {
        return abq[312] ?? (abr(312, 6034, 25));
    }
    public static string Da()
    {
        return abq[313] ?? (abr(313, 6059, 7));
    }
    public static string DB()
    {
        return abq[314] ?? (abr(314, 6066, 9));
    }
    public static string Db()
    {
        return abq[315] ?? (abr(315, 6075, 15));
    }
    public static string DC()
    {
        return abq[316] ?? (abr(316, 6090, 9));
    }
    public static string Dc()
    {
        return abq[317] ?? (abr(317, 6099, 10));
    }
    public static string DD()
    {
        return abq[318] ?? (abr(318, 6109, 18));
    }
    public static string Dd()
    {
        return abq[319] ?? (abr(319, 6127, 10));
    }
    public static string DE()
    {
        return abq[320] ?? (abr(320, 6137, 12));
    }
    public static string De()
    {
        return abq[321] ?? (abr(321, 6149, 10));
    }
    public static string DF()
    {
        return abq[322] ?? (abr(322, 6159, 27));
    }
    public static string Df()
    {
        return abq[323] ?? (abr(323, 6186, 10));
    }
    public static string DG()
    {
        return abq[324] ?? (abr(324, 6196, 21));
    }
    public static string Dg()
    {
        return abq[325] ?? (abr(325, 6217, 6));
    }
    public static string DH()
    {
        return abq[326] ?? (abr(326, 6223, 27));
    }
    public static string Dh()
    {
        return abq[327] ?? (abr(327, 6250, 7));
    }
    public static string DI()
    {
        return abq[328] ?? (abr(328, 6257, 7));
    }
    public static string Di()
    {
        return abq[329] ?? (abr(329, 6264, 31));
    }
    public static string DJ()
    {
        return abq[330] ?? (abr(330, 6295, 8));
    }
    public static string Dj()
    {
        return abq[331] ?? (abr(331, 6303, 23));
    }
    public static string DK()
    {
        return abq[332] ?? (abr(332, 6326, 15));
    }
    public static string Dk()
    {
        return abq[333] ?? (abr(333, 6341, 8));
    }
    public static string DL()
    {
        return abq[334] ?? (abr(334, 6349, 15));
    }
    public static string Dl()
    {
        return abq[335] ?? (abr(335, 6364, 19));
    }
    public static string DM()
    {
        return abq[336] ?? (abr(336, 6383, 6));
    }
    public static string Dm()
    {
        return abq[337] ?? (abr(337, 6389, 9));
    }
    public static string DN()
    {
        return abq[338] ?? (abr(338, 6398, 16));
    }
    public static string Dn()
    {
        return abq[339] ?? (abr(339, 6414, 7));
    }
    public static string DO()
    {
        return abq[340] ?? (abr(340, 6421, 44));
    }
    public static string Do()
    {
        return abq[341] ?? (abr(341, 6465, 6));
    }
    public static string DP()
    {
        return abq[342] ?? (abr(342, 6471, 19));
    }
    public static string Dp()
    {
        return abq[343] ?? (abr(343, 6490, 13));
    }
    public static string DQ()
    {
        return abq[344] ?? (abr(344, 6503, 13));
    }
    public static string Dq()
    {
        return abq[345] ?? (abr(345, 6516, 9));
    }
    public static string DR()
    {
        return abq[346] ?? (abr(346, 6525, 11));
    }
    public static string Dr()
    {
        return abq[347] ?? (abr(347, 6536, 8));
    }
    public static string DS()
    {
        return abq[348] ?? (abr(348, 6544, 14));
    }
    public static string Ds()
    {
        return abq[349] ?? (abr(349, 6558, 11));
    }
    public static string DT()
    {
        return abq[350] ?? (abr(350, 6569, 26));
    }
    public static string Dt()
    {
        return abq[351] ?? (abr(351, 6595, 6));
    }
    public static string DU()
    {
        return abq[352] ?? (abr(352, 6601, 18));
    }
    public static string Du()
    {
        return abq[353] ?? (abr(353, 6619, 10));
    }
    public static string DV()
    {
        return abq[354] ?? (abr(354, 6629, 14));
    }
    public static string Dv()
    {
        return abq[355] ?? (abr(355, 6643, 9));
    }
    public static string DW()
    {
        return abq[356] ?? (abr(356, 6652, 12));
    }
    public static string Dw()
    {
        return abq[357] ?? (abr(357, 6664, 9));
    }
    public static string DX()
    {
        return abq[358] ?? (abr(358, 6673, 12));
    }
    public static string Dx()
    {
        return abq[359] ?? (abr(359, 6685, 14));
    }
    public static string DY()
    {
        return abq[360] ?? (abr(360, 6699, 9));
    }
    public static string Dy()
    {
        return abq[361] ?? (abr(361, 6708, 20));
    }
    public static string DZ()
    {
        return abq[362] ?? (abr(362, 6728, 9));
    }
    public static string Dz()
    {
        return abq[363] ?? (abr(363, 6737, 4));
    }
    public static string dA()
    {
        return abq[364] ?? (abr(364, 6741, 6));
    }
    public static string da()
    {
        return abq[365] ?? (abr(365, 6747, 14));
    }
    public static string dB()
    {
        return abq[366] ?? (abr(366, 6761, 6));
    }
    public static string db()
    {
        return abq[367] ?? (abr(367, 6767, 15));
    }
    public static string dC()
    {
        return abq[368] ?? (abr(368, 6782, 6));
    }
    public static string dc()
    {
        return abq[369] ?? (abr(369, 6788, 6));
    }
    public static string dD()
    {
        return abq[370] ?? (abr(370, 6794, 13));
    }
    public static string dd()
    {
        return abq[371] ?? (abr(371, 6807, 6));
    }
    public static string dE()
    {
        return abq[372] ?? (abr(372, 6813, 8));
    }
    public static string de()
    {
        return abq[373] ?? (abr(373, 6821, 15));
    }
    public static string dF()
    {
        return abq[374] ?? (abr(374, 6836, 8));
    }
    public static string df()
    {
        // Last entry: bytes 6844 through 6857, so 6858 (6844 + 14) is the minimum length of abp.
        // Index 375 is the highest slot, which sets the 376-element minimum for abq.
        return abq[375] ?? (abr(375, 6844, 14));
    }
}
}
