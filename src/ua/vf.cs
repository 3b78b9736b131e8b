/*
 * Returns a fixed set of strings by decoding slices of one shared UTF-8 byte array on first use
 * and caching each result in a parallel string array. Each accessor reads its own slot in zc; when
 * that slot is null it calls zd with the slot index, a byte offset and a byte length into zb, and
 * zd decodes that range, stores the text in the slot and returns it. zb and zc are shared static
 * state that must be assigned before any accessor runs. zc needs room for slot 375 and zb must
 * reach byte 6710, where the last slice ends. After the first call for a slot, later calls return
 * the stored string without reading zb.
 */
using System.Runtime.InteropServices;

namespace ua
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class vf
	{
		/// <summary>
		/// Passes a byte length of zero, so the decode reads nothing from zb and produces a
		/// zero-length string. That result is not null, so it is stored in slot 0 and later calls
		/// return it from zc.
		/// </summary>
		public static string A()
		{
			// The ?? operator falls through to zd only when slot 0 is null. A slot that already
			// holds a string, whoever wrote it, is returned as is and is not decoded again.
			return vf.zc[0] ?? vf.zd(0, 0, 0);
		}

		/// <summary>
		/// Reads bytes 0 and 1 of zb. Its range starts at the same offset as A's, which overlaps
		/// nothing because A's range is empty.
		/// </summary>
		public static string a()
		{
			return vf.zc[1] ?? vf.zd(1, 0, 2);
		}

		/// <summary>
		/// Decodes 34 bytes starting at offset 2, that is bytes 2 through 35, just after the two
		/// bytes used by a. The next accessor, b, starts at 36 = 2 + 34, which shows how the slices
		/// sit end to end in zb.
		/// </summary>
		public static string B()
		{
			return vf.zc[2] ?? vf.zd(2, 2, 34);
		}

		/// <summary>
		/// The length is a byte count, not a character count. The 11 bytes at offset 36 give 11
		/// characters only when each byte is a single-byte UTF-8 character; multi-byte sequences
		/// make the returned string shorter.
		/// </summary>
		public static string b()
		{
			return vf.zc[3] ?? vf.zd(3, 36, 11);
		}

		public static string C()
		{
			return vf.zc[4] ?? vf.zd(4, 47, 10);
		}

		public static string c()
		{
			return vf.zc[5] ?? vf.zd(5, 57, 11);
		}

		public static string D()
		{
			return vf.zc[6] ?? vf.zd(6, 68, 11);
		}

		public static string d()
		{
			return vf.zc[7] ?? vf.zd(7, 79, 8);
		}

		public static string E()
		{
			return vf.zc[8] ?? vf.zd(8, 87, 8);
		}

		public static string e()
		{
			return vf.zc[9] ?? vf.zd(9, 95, 8);
		}

		public static string F()
		{
			return vf.zc[10] ?? vf.zd(10, 103, 9);
		}

		/// <summary>
		/// Decodes a one-byte slice at offset 112. It yields one character when that byte is below
		/// 0x80, and Encoding.UTF8 replaces a lone byte at or above 0x80 with U+FFFD because it is
		/// not a complete sequence.
		/// </summary>
		public static string f()
		{
			return vf.zc[11] ?? vf.zd(11, 112, 1);
		}

		public static string G()
		{
			return vf.zc[12] ?? vf.zd(12, 113, 1);
		}

		public static string g()
		{
			return vf.zc[13] ?? vf.zd(13, 114, 12);
		}

		public static string H()
		{
			return vf.zc[14] ?? vf.zd(14, 126, 6);
		}

		public static string h()
		{
			return vf.zc[15] ?? vf.zd(15, 132, 2);
		}

		public static string I()
		{
			return vf.zc[16] ?? vf.zd(16, 134, 6);
		}

		public static string i()
		{
			return vf.zc[17] ?? vf.zd(17, 140, 10);
		}

		public static string J()
		{
			return vf.zc[18] ?? vf.zd(18, 150, 1);
		}

		public static string j()
		{
			return vf.zc[19] ?? vf.zd(19, 151, 12);
		}

		/// <summary>
		/// Slot 20 covers the 16 bytes from offset 163 through 178, and the next slot, k, begins at
		/// 179.
		/// </summary>
		public static string K()
		{
			return vf.zc[20] ?? vf.zd(20, 163, 16);
		}

		public static string k()
		{
			return vf.zc[21] ?? vf.zd(21, 179, 9);
		}

		public static string L()
		{
			return vf.zc[22] ?? vf.zd(22, 188, 4);
		}

		public static string l()
		{
			return vf.zc[23] ?? vf.zd(23, 192, 10);
		}

		/// <summary>
		/// Slot 24 reads bytes 202 through 209. The following accessor, m, starts at 210 = 202 + 8,
		/// so changing this length without moving later offsets would make the two slices overlap
		/// or leave a gap.
		/// </summary>
		public static string M()
		{
			return vf.zc[24] ?? vf.zd(24, 202, 8);
		}

		public static string m()
		{
			return vf.zc[25] ?? vf.zd(25, 210, 4);
		}

		public static string N()
		{
			return vf.zc[26] ?? vf.zd(26, 214, 4);
		}

		public static string n()
		{
			return vf.zc[27] ?? vf.zd(27, 218, 4);
		}

		public static string O()
		{
			return vf.zc[28] ?? vf.zd(28, 222, 4);
		}

		public static string o()
		{
			return vf.zc[29] ?? vf.zd(29, 226, 8);
		}

		public static string P()
		{
			return vf.zc[30] ?? vf.zd(30, 234, 7);
		}

		public static string p()
		{
			return vf.zc[31] ?? vf.zd(31, 241, 7);
		}

		public static string Q()
		{
			return vf.zc[32] ?? vf.zd(32, 248, 9);
		}

		/// <summary>
		/// Decodes a 28-byte slice, bytes 257 through 284. R continues at 285.
		/// </summary>
		public static string q()
		{
			return vf.zc[33] ?? vf.zd(33, 257, 28);
		}

		public static string R()
		{
			return vf.zc[34] ?? vf.zd(34, 285, 9);
		}

		public static string r()
		{
			return vf.zc[35] ?? vf.zd(35, 294, 24);
		}

		public static string S()
		{
			return vf.zc[36] ?? vf.zd(36, 318, 12);
		}

		public static string s()
		{
			return vf.zc[37] ?? vf.zd(37, 330, 8);
		}

		public static string T()
		{
			return vf.zc[38] ?? vf.zd(38, 338, 9);
		}

		public static string t()
		{
			return vf.zc[39] ?? vf.zd(39, 347, 15);
		}

		public static string U()
		{
			return vf.zc[40] ?? vf.zd(40, 362, 14);
		}

		public static string u()
		{
			return vf.zc[41] ?? vf.zd(41, 376, 11);
		}

		public static string V()
		{
			return vf.zc[42] ?? vf.zd(42, 387, 15);
		}

		public static string v()
		{
			return vf.zc[43] ?? vf.zd(43, 402, 10);
		}

		public static string W()
		{
			return vf.zc[44] ?? vf.zd(44, 412, 11);
		}

		public static string w()
		{
			return vf.zc[45] ?? vf.zd(45, 423, 17);
		}

		public static string X()
		{
			return vf.zc[46] ?? vf.zd(46, 440, 20);
		}

		public static string x()
		{
			return vf.zc[47] ?? vf.zd(47, 460, 13);
		}

		public static string Y()
		{
			return vf.zc[48] ?? vf.zd(48, 473, 19);
		}

		public static string y()
		{
			return vf.zc[49] ?? vf.zd(49, 492, 16);
		}

		/// <summary>
		/// Slot 50 covers bytes 508 through 522, and z starts at 523. Each accessor depends only on
		/// its own offset and length, so accessors can be called in any order.
		/// </summary>
		public static string Z()
		{
			return vf.zc[50] ?? vf.zd(50, 508, 15);
		}

		public static string z()
		{
			return vf.zc[51] ?? vf.zd(51, 523, 18);
		}

		public static string aA()
		{
			return vf.zc[52] ?? vf.zd(52, 541, 11);
		}

		public static string aa()
		{
			return vf.zc[53] ?? vf.zd(53, 552, 17);
		}

		public static string aB()
		{
			return vf.zc[54] ?? vf.zd(54, 569, 14);
		}

		public static string ab()
		{
			return vf.zc[55] ?? vf.zd(55, 583, 14);
		}

		public static string aC()
		{
			return vf.zc[56] ?? vf.zd(56, 597, 9);
		}

		public static string ac()
		{
			return vf.zc[57] ?? vf.zd(57, 606, 10);
		}

		public static string aD()
		{
			return vf.zc[58] ?? vf.zd(58, 616, 7);
		}

		public static string ad()
		{
			return vf.zc[59] ?? vf.zd(59, 623, 6);
		}

		public static string aE()
		{
			return vf.zc[60] ?? vf.zd(60, 629, 8);
		}

		public static string ae()
		{
			return vf.zc[61] ?? vf.zd(61, 637, 8);
		}

		public static string aF()
		{
			return vf.zc[62] ?? vf.zd(62, 645, 11);
		}

		public static string af()
		{
			return vf.zc[63] ?? vf.zd(63, 656, 11);
		}

		/// <summary>
		/// Slot 64 reads 9 bytes from 667, ending at 675; ag begins at 676.
		/// </summary>
		public static string aG()
		{
			return vf.zc[64] ?? vf.zd(64, 667, 9);
		}

		public static string ag()
		{
			return vf.zc[65] ?? vf.zd(65, 676, 12);
		}

		public static string aH()
		{
			return vf.zc[66] ?? vf.zd(66, 688, 7);
		}

		public static string ah()
		{
			return vf.zc[67] ?? vf.zd(67, 695, 13);
		}

		public static string aI()
		{
			return vf.zc[68] ?? vf.zd(68, 708, 9);
		}

		public static string ai()
		{
			return vf.zc[69] ?? vf.zd(69, 717, 13);
		}

		public static string aJ()
		{
			return vf.zc[70] ?? vf.zd(70, 730, 12);
		}

		public static string aj()
		{
			return vf.zc[71] ?? vf.zd(71, 742, 9);
		}

		public static string aK()
		{
			return vf.zc[72] ?? vf.zd(72, 751, 12);
		}

		public static string ak()
		{
			return vf.zc[73] ?? vf.zd(73, 763, 10);
		}

		public static string aL()
		{
			return vf.zc[74] ?? vf.zd(74, 773, 9);
		}

		public static string al()
		{
			return vf.zc[75] ?? vf.zd(75, 782, 8);
		}

		public static string aM()
		{
			return vf.zc[76] ?? vf.zd(76, 790, 11);
		}

		public static string am()
		{
			return vf.zc[77] ?? vf.zd(77, 801, 13);
		}

		public static string aN()
		{
			return vf.zc[78] ?? vf.zd(78, 814, 8);
		}

		public static string an()
		{
			return vf.zc[79] ?? vf.zd(79, 822, 17);
		}

		public static string aO()
		{
			return vf.zc[80] ?? vf.zd(80, 839, 14);
		}

		public static string ao()
		{
			return vf.zc[81] ?? vf.zd(81, 853, 9);
		}

		public static string aP()
		{
			return vf.zc[82] ?? vf.zd(82, 862, 6);
		}

		public static string ap()
		{
			return vf.zc[83] ?? vf.zd(83, 868, 8);
		}

		/// <summary>
		/// Decodes 53 bytes, offset 876 through 928, and aq picks up at 929.
		/// </summary>
		public static string aQ()
		{
			return vf.zc[84] ?? vf.zd(84, 876, 53);
		}

		public static string aq()
		{
			return vf.zc[85] ?? vf.zd(85, 929, 37);
		}

		public static string aR()
		{
			return vf.zc[86] ?? vf.zd(86, 966, 37);
		}

		public static string ar()
		{
			return vf.zc[87] ?? vf.zd(87, 1003, 42);
		}

		public static string aS()
		{
			return vf.zc[88] ?? vf.zd(88, 1045, 42);
		}

		/// <summary>
		/// The @ prefix is required because as is a C# keyword. Apart from the name, this accessor
		/// follows the same read-then-decode pattern for slot 89.
		/// </summary>
		public static string @as()
		{
			return vf.zc[89] ?? vf.zd(89, 1087, 27);
		}

		public static string aT()
		{
			return vf.zc[90] ?? vf.zd(90, 1114, 20);
		}

		public static string at()
		{
			return vf.zc[91] ?? vf.zd(91, 1134, 17);
		}

		public static string aU()
		{
			return vf.zc[92] ?? vf.zd(92, 1151, 32);
		}

		/// <summary>
		/// Slot 93 reads only bytes 1183 and 1184. Two bytes can form one two-byte UTF-8 character
		/// or two single-byte ones, so the result may be one or two characters long.
		/// </summary>
		public static string au()
		{
			return vf.zc[93] ?? vf.zd(93, 1183, 2);
		}

		public static string aV()
		{
			return vf.zc[94] ?? vf.zd(94, 1185, 41);
		}

		public static string av()
		{
			return vf.zc[95] ?? vf.zd(95, 1226, 1);
		}

		public static string aW()
		{
			return vf.zc[96] ?? vf.zd(96, 1227, 12);
		}

		public static string aw()
		{
			return vf.zc[97] ?? vf.zd(97, 1239, 6);
		}

		public static string aX()
		{
			return vf.zc[98] ?? vf.zd(98, 1245, 42);
		}

		public static string ax()
		{
			return vf.zc[99] ?? vf.zd(99, 1287, 10);
		}

		public static string aY()
		{
			return vf.zc[100] ?? vf.zd(100, 1297, 6);
		}

		/// <summary>
		/// Decodes 72 bytes from offset 1303 through 1374, and aZ starts at 1375.
		/// </summary>
		public static string ay()
		{
			return vf.zc[101] ?? vf.zd(101, 1303, 72);
		}

		public static string aZ()
		{
			return vf.zc[102] ?? vf.zd(102, 1375, 9);
		}

		public static string az()
		{
			return vf.zc[103] ?? vf.zd(103, 1384, 2);
		}

		public static string BA()
		{
			return vf.zc[104] ?? vf.zd(104, 1386, 11);
		}

		/// <summary>
		/// Decodes 80 bytes, offset 1397 through 1476. BB follows at 1477.
		/// </summary>
		public static string Ba()
		{
			return vf.zc[105] ?? vf.zd(105, 1397, 80);
		}

		/// <summary>
		/// Decodes 132 bytes from offset 1477 through 1608. A long slice like this is decoded only
		/// on the first call, and the string then stays in zc for as long as that array is in use.
		/// </summary>
		public static string BB()
		{
			return vf.zc[106] ?? vf.zd(106, 1477, 132);
		}

		public static string Bb()
		{
			return vf.zc[107] ?? vf.zd(107, 1609, 53);
		}

		public static string BC()
		{
			return vf.zc[108] ?? vf.zd(108, 1662, 8);
		}

		public static string Bc()
		{
			return vf.zc[109] ?? vf.zd(109, 1670, 9);
		}

		public static string BD()
		{
			return vf.zc[110] ?? vf.zd(110, 1679, 8);
		}

		public static string Bd()
		{
			return vf.zc[111] ?? vf.zd(111, 1687, 24);
		}

		public static string BE()
		{
			return vf.zc[112] ?? vf.zd(112, 1711, 24);
		}

		public static string Be()
		{
			return vf.zc[113] ?? vf.zd(113, 1735, 57);
		}

		public static string BF()
		{
			return vf.zc[114] ?? vf.zd(114, 1792, 22);
		}

		public static string Bf()
		{
			return vf.zc[115] ?? vf.zd(115, 1814, 26);
		}

		public static string BG()
		{
			return vf.zc[116] ?? vf.zd(116, 1840, 30);
		}

		public static string Bg()
		{
			return vf.zc[117] ?? vf.zd(117, 1870, 33);
		}

		/// <summary>
		/// Three accessors in a row use 33-byte slices, at offsets 1903, 1936 and 1969. Equal
		/// lengths do not mean equal text, because each reads a different range of zb.
		/// </summary>
		public static string BH()
		{
			return vf.zc[118] ?? vf.zd(118, 1903, 33);
		}

		public static string Bh()
		{
			return vf.zc[119] ?? vf.zd(119, 1936, 33);
		}

		public static string BI()
		{
			return vf.zc[120] ?? vf.zd(120, 1969, 33);
		}

		public static string Bi()
		{
			return vf.zc[121] ?? vf.zd(121, 2002, 32);
		}

		public static string BJ()
		{
			return vf.zc[122] ?? vf.zd(122, 2034, 50);
		}

		/// <summary>
		/// Decodes 48 bytes, offset 2084 through 2131, and BK starts at 2132.
		/// </summary>
		public static string Bj()
		{
			return vf.zc[123] ?? vf.zd(123, 2084, 48);
		}

		public static string BK()
		{
			return vf.zc[124] ?? vf.zd(124, 2132, 75);
		}

		public static string Bk()
		{
			return vf.zc[125] ?? vf.zd(125, 2207, 3);
		}

		public static string BL()
		{
			return vf.zc[126] ?? vf.zd(126, 2210, 52);
		}

		public static string Bl()
		{
			return vf.zc[127] ?? vf.zd(127, 2262, 15);
		}

		/// <summary>
		/// Decodes a 153-byte slice, offset 2277 through 2429, with Bm continuing at 2430. The
		/// encoding call handles any length that fits inside zb.
		/// </summary>
		public static string BM()
		{
			return vf.zc[128] ?? vf.zd(128, 2277, 153);
		}

		public static string Bm()
		{
			return vf.zc[129] ?? vf.zd(129, 2430, 10);
		}

		public static string BN()
		{
			return vf.zc[130] ?? vf.zd(130, 2440, 37);
		}

		public static string Bn()
		{
			return vf.zc[131] ?? vf.zd(131, 2477, 32);
		}

		public static string BO()
		{
			return vf.zc[132] ?? vf.zd(132, 2509, 55);
		}

		public static string Bo()
		{
			return vf.zc[133] ?? vf.zd(133, 2564, 57);
		}

		public static string BP()
		{
			return vf.zc[134] ?? vf.zd(134, 2621, 13);
		}

		public static string Bp()
		{
			return vf.zc[135] ?? vf.zd(135, 2634, 43);
		}

		public static string BQ()
		{
			return vf.zc[136] ?? vf.zd(136, 2677, 13);
		}

		public static string Bq()
		{
			return vf.zc[137] ?? vf.zd(137, 2690, 10);
		}

		public static string BR()
		{
			return vf.zc[138] ?? vf.zd(138, 2700, 12);
		}

		public static string Br()
		{
			return vf.zc[139] ?? vf.zd(139, 2712, 10);
		}

		public static string BS()
		{
			return vf.zc[140] ?? vf.zd(140, 2722, 14);
		}

		public static string Bs()
		{
			return vf.zc[141] ?? vf.zd(141, 2736, 13);
		}

		public static string BT()
		{
			return vf.zc[142] ?? vf.zd(142, 2749, 11);
		}

		public static string Bt()
		{
			return vf.zc[143] ?? vf.zd(143, 2760, 13);
		}

		public static string BU()
		{
			return vf.zc[144] ?? vf.zd(144, 2773, 12);
		}

		public static string Bu()
		{
			return vf.zc[145] ?? vf.zd(145, 2785, 9);
		}

		public static string BV()
		{
			return vf.zc[146] ?? vf.zd(146, 2794, 4);
		}

		public static string Bv()
		{
			return vf.zc[147] ?? vf.zd(147, 2798, 12);
		}

		public static string BW()
		{
			return vf.zc[148] ?? vf.zd(148, 2810, 4);
		}

		public static string Bw()
		{
			return vf.zc[149] ?? vf.zd(149, 2814, 5);
		}

		public static string BX()
		{
			return vf.zc[150] ?? vf.zd(150, 2819, 8);
		}

		public static string Bx()
		{
			return vf.zc[151] ?? vf.zd(151, 2827, 16);
		}

		public static string BY()
		{
			return vf.zc[152] ?? vf.zd(152, 2843, 14);
		}

		public static string By()
		{
			return vf.zc[153] ?? vf.zd(153, 2857, 17);
		}

		public static string BZ()
		{
			return vf.zc[154] ?? vf.zd(154, 2874, 16);
		}

		public static string Bz()
		{
			return vf.zc[155] ?? vf.zd(155, 2890, 62);
		}

		/// <summary>
		/// Decodes 147 bytes from offset 2952, ending at 3098; ba begins at 3099.
		/// </summary>
		public static string bA()
		{
			return vf.zc[156] ?? vf.zd(156, 2952, 147);
		}

		public static string ba()
		{
			return vf.zc[157] ?? vf.zd(157, 3099, 39);
		}

		public static string bB()
		{
			return vf.zc[158] ?? vf.zd(158, 3138, 13);
		}

		public static string bb()
		{
			return vf.zc[159] ?? vf.zd(159, 3151, 12);
		}

		public static string bC()
		{
			return vf.zc[160] ?? vf.zd(160, 3163, 34);
		}

		public static string bc()
		{
			return vf.zc[161] ?? vf.zd(161, 3197, 35);
		}

		/// <summary>
		/// Slot 162 covers 96 bytes, 3232 through 3327, and bd starts at 3328.
		/// </summary>
		public static string bD()
		{
			return vf.zc[162] ?? vf.zd(162, 3232, 96);
		}

		public static string bd()
		{
			return vf.zc[163] ?? vf.zd(163, 3328, 38);
		}

		public static string bE()
		{
			return vf.zc[164] ?? vf.zd(164, 3366, 35);
		}

		public static string be()
		{
			return vf.zc[165] ?? vf.zd(165, 3401, 72);
		}

		public static string bF()
		{
			return vf.zc[166] ?? vf.zd(166, 3473, 39);
		}

		public static string bf()
		{
			return vf.zc[167] ?? vf.zd(167, 3512, 34);
		}

		public static string bG()
		{
			return vf.zc[168] ?? vf.zd(168, 3546, 45);
		}

		public static string bg()
		{
			return vf.zc[169] ?? vf.zd(169, 3591, 7);
		}

		public static string bH()
		{
			return vf.zc[170] ?? vf.zd(170, 3598, 19);
		}

		public static string bh()
		{
			return vf.zc[171] ?? vf.zd(171, 3617, 9);
		}

		public static string bI()
		{
			return vf.zc[172] ?? vf.zd(172, 3626, 2);
		}

		public static string bi()
		{
			return vf.zc[173] ?? vf.zd(173, 3628, 12);
		}

		public static string bJ()
		{
			return vf.zc[174] ?? vf.zd(174, 3640, 13);
		}

		public static string bj()
		{
			return vf.zc[175] ?? vf.zd(175, 3653, 15);
		}

		public static string bK()
		{
			return vf.zc[176] ?? vf.zd(176, 3668, 16);
		}

		public static string bk()
		{
			return vf.zc[177] ?? vf.zd(177, 3684, 18);
		}

		public static string bL()
		{
			return vf.zc[178] ?? vf.zd(178, 3702, 12);
		}

		public static string bl()
		{
			return vf.zc[179] ?? vf.zd(179, 3714, 9);
		}

		public static string bM()
		{
			return vf.zc[180] ?? vf.zd(180, 3723, 55);
		}

		public static string bm()
		{
			return vf.zc[181] ?? vf.zd(181, 3778, 37);
		}

		public static string bN()
		{
			return vf.zc[182] ?? vf.zd(182, 3815, 18);
		}

		public static string bn()
		{
			return vf.zc[183] ?? vf.zd(183, 3833, 34);
		}

		public static string bO()
		{
			return vf.zc[184] ?? vf.zd(184, 3867, 13);
		}

		public static string bo()
		{
			return vf.zc[185] ?? vf.zd(185, 3880, 9);
		}

		public static string bP()
		{
			return vf.zc[186] ?? vf.zd(186, 3889, 8);
		}

		public static string bp()
		{
			return vf.zc[187] ?? vf.zd(187, 3897, 14);
		}

		public static string bQ()
		{
			return vf.zc[188] ?? vf.zd(188, 3911, 14);
		}

		public static string bq()
		{
			return vf.zc[189] ?? vf.zd(189, 3925, 16);
		}

		public static string bR()
		{
			return vf.zc[190] ?? vf.zd(190, 3941, 29);
		}

		public static string br()
		{
			return vf.zc[191] ?? vf.zd(191, 3970, 24);
		}

		public static string bS()
		{
			return vf.zc[192] ?? vf.zd(192, 3994, 31);
		}

		public static string bs()
		{
			return vf.zc[193] ?? vf.zd(193, 4025, 22);
		}

		public static string bT()
		{
			return vf.zc[194] ?? vf.zd(194, 4047, 33);
		}

		public static string bt()
		{
			return vf.zc[195] ?? vf.zd(195, 4080, 50);
		}

		public static string bU()
		{
			return vf.zc[196] ?? vf.zd(196, 4130, 64);
		}

		public static string bu()
		{
			return vf.zc[197] ?? vf.zd(197, 4194, 6);
		}

		public static string bV()
		{
			return vf.zc[198] ?? vf.zd(198, 4200, 17);
		}

		public static string bv()
		{
			return vf.zc[199] ?? vf.zd(199, 4217, 12);
		}

		/// <summary>
		/// Decodes 76 bytes from 4229 through 4304, and bw continues at 4305.
		/// </summary>
		public static string bW()
		{
			return vf.zc[200] ?? vf.zd(200, 4229, 76);
		}

		public static string bw()
		{
			return vf.zc[201] ?? vf.zd(201, 4305, 45);
		}

		public static string bX()
		{
			return vf.zc[202] ?? vf.zd(202, 4350, 20);
		}

		public static string bx()
		{
			return vf.zc[203] ?? vf.zd(203, 4370, 47);
		}

		public static string bY()
		{
			return vf.zc[204] ?? vf.zd(204, 4417, 9);
		}

		public static string by()
		{
			return vf.zc[205] ?? vf.zd(205, 4426, 13);
		}

		public static string bZ()
		{
			return vf.zc[206] ?? vf.zd(206, 4439, 7);
		}

		public static string bz()
		{
			return vf.zc[207] ?? vf.zd(207, 4446, 8);
		}

		public static string CA()
		{
			return vf.zc[208] ?? vf.zd(208, 4454, 8);
		}

		/// <summary>
		/// Reads the single byte at offset 4462. The same one-byte rules as for f apply: the result
		/// is one character, either the byte's ASCII value or U+FFFD.
		/// </summary>
		public static string Ca()
		{
			return vf.zc[209] ?? vf.zd(209, 4462, 1);
		}

		public static string CB()
		{
			return vf.zc[210] ?? vf.zd(210, 4463, 21);
		}

		public static string Cb()
		{
			return vf.zc[211] ?? vf.zd(211, 4484, 11);
		}

		public static string CC()
		{
			return vf.zc[212] ?? vf.zd(212, 4495, 1);
		}

		public static string Cc()
		{
			return vf.zc[213] ?? vf.zd(213, 4496, 12);
		}

		public static string CD()
		{
			return vf.zc[214] ?? vf.zd(214, 4508, 6);
		}

		public static string Cd()
		{
			return vf.zc[215] ?? vf.zd(215, 4514, 1);
		}

		public static string CE()
		{
			return vf.zc[216] ?? vf.zd(216, 4515, 19);
		}

		public static string Ce()
		{
			return vf.zc[217] ?? vf.zd(217, 4534, 8);
		}

		/// <summary>
		/// Slot 218 reads one byte at 4542, and Cf starts right after it at 4543.
		/// </summary>
		public static string CF()
		{
			return vf.zc[218] ?? vf.zd(218, 4542, 1);
		}

		public static string Cf()
		{
			return vf.zc[219] ?? vf.zd(219, 4543, 24);
		}

		public static string CG()
		{
			return vf.zc[220] ?? vf.zd(220, 4567, 10);
		}

		public static string Cg()
		{
			return vf.zc[221] ?? vf.zd(221, 4577, 1);
		}

		public static string CH()
		{
			return vf.zc[222] ?? vf.zd(222, 4578, 12);
		}

		public static string Ch()
		{
			return vf.zc[223] ?? vf.zd(223, 4590, 8);
		}

		public static string CI()
		{
			return vf.zc[224] ?? vf.zd(224, 4598, 12);
		}

		public static string Ci()
		{
			return vf.zc[225] ?? vf.zd(225, 4610, 15);
		}

		public static string CJ()
		{
			return vf.zc[226] ?? vf.zd(226, 4625, 35);
		}

		public static string Cj()
		{
			return vf.zc[227] ?? vf.zd(227, 4660, 13);
		}

		public static string CK()
		{
			return vf.zc[228] ?? vf.zd(228, 4673, 13);
		}

		public static string Ck()
		{
			return vf.zc[229] ?? vf.zd(229, 4686, 6);
		}

		public static string CL()
		{
			return vf.zc[230] ?? vf.zd(230, 4692, 9);
		}

		public static string Cl()
		{
			return vf.zc[231] ?? vf.zd(231, 4701, 24);
		}

		public static string CM()
		{
			return vf.zc[232] ?? vf.zd(232, 4725, 21);
		}

		public static string Cm()
		{
			return vf.zc[233] ?? vf.zd(233, 4746, 13);
		}

		public static string CN()
		{
			return vf.zc[234] ?? vf.zd(234, 4759, 19);
		}

		public static string Cn()
		{
			return vf.zc[235] ?? vf.zd(235, 4778, 6);
		}

		public static string CO()
		{
			return vf.zc[236] ?? vf.zd(236, 4784, 14);
		}

		public static string Co()
		{
			return vf.zc[237] ?? vf.zd(237, 4798, 6);
		}

		/// <summary>
		/// Slot 238 takes bytes 4804 and 4805, and Cp follows at 4806.
		/// </summary>
		public static string CP()
		{
			return vf.zc[238] ?? vf.zd(238, 4804, 2);
		}

		public static string Cp()
		{
			return vf.zc[239] ?? vf.zd(239, 4806, 7);
		}

		public static string CQ()
		{
			return vf.zc[240] ?? vf.zd(240, 4813, 6);
		}

		public static string Cq()
		{
			return vf.zc[241] ?? vf.zd(241, 4819, 9);
		}

		public static string CR()
		{
			return vf.zc[242] ?? vf.zd(242, 4828, 16);
		}

		public static string Cr()
		{
			return vf.zc[243] ?? vf.zd(243, 4844, 9);
		}

		public static string CS()
		{
			return vf.zc[244] ?? vf.zd(244, 4853, 14);
		}

		public static string Cs()
		{
			return vf.zc[245] ?? vf.zd(245, 4867, 12);
		}

		public static string CT()
		{
			return vf.zc[246] ?? vf.zd(246, 4879, 16);
		}

		public static string Ct()
		{
			return vf.zc[247] ?? vf.zd(247, 4895, 10);
		}

		public static string CU()
		{
			return vf.zc[248] ?? vf.zd(248, 4905, 10);
		}

		public static string Cu()
		{
			return vf.zc[249] ?? vf.zd(249, 4915, 26);
		}

		public static string CV()
		{
			return vf.zc[250] ?? vf.zd(250, 4941, 13);
		}

		public static string Cv()
		{
			return vf.zc[251] ?? vf.zd(251, 4954, 11);
		}

		public static string CW()
		{
			return vf.zc[252] ?? vf.zd(252, 4965, 14);
		}

		public static string Cw()
		{
			return vf.zc[253] ?? vf.zd(253, 4979, 2);
		}

		public static string CX()
		{
			return vf.zc[254] ?? vf.zd(254, 4981, 18);
		}

		public static string Cx()
		{
			return vf.zc[255] ?? vf.zd(255, 4999, 20);
		}

		/// <summary>
		/// Slot 256 shows that the indexes go past 255. ze is an int, so the slot numbers are not
		/// limited to a byte range.
		/// </summary>
		public static string CY()
		{
			return vf.zc[256] ?? vf.zd(256, 5019, 19);
		}

		public static string Cy()
		{
			return vf.zc[257] ?? vf.zd(257, 5038, 8);
		}

		public static string CZ()
		{
			return vf.zc[258] ?? vf.zd(258, 5046, 20);
		}

		public static string Cz()
		{
			return vf.zc[259] ?? vf.zd(259, 5066, 12);
		}

		public static string cA()
		{
			return vf.zc[260] ?? vf.zd(260, 5078, 10);
		}

		public static string ca()
		{
			return vf.zc[261] ?? vf.zd(261, 5088, 6);
		}

		public static string cB()
		{
			return vf.zc[262] ?? vf.zd(262, 5094, 28);
		}

		public static string cb()
		{
			return vf.zc[263] ?? vf.zd(263, 5122, 12);
		}

		public static string cC()
		{
			return vf.zc[264] ?? vf.zd(264, 5134, 5);
		}

		public static string cc()
		{
			return vf.zc[265] ?? vf.zd(265, 5139, 8);
		}

		public static string cD()
		{
			return vf.zc[266] ?? vf.zd(266, 5147, 9);
		}

		public static string cd()
		{
			return vf.zc[267] ?? vf.zd(267, 5156, 25);
		}

		/// <summary>
		/// Decodes 23 bytes from 5181 through 5203, and ce picks up at 5204.
		/// </summary>
		public static string cE()
		{
			return vf.zc[268] ?? vf.zd(268, 5181, 23);
		}

		public static string ce()
		{
			return vf.zc[269] ?? vf.zd(269, 5204, 26);
		}

		public static string cF()
		{
			return vf.zc[270] ?? vf.zd(270, 5230, 15);
		}

		public static string cf()
		{
			return vf.zc[271] ?? vf.zd(271, 5245, 6);
		}

		public static string cG()
		{
			return vf.zc[272] ?? vf.zd(272, 5251, 12);
		}

		public static string cg()
		{
			return vf.zc[273] ?? vf.zd(273, 5263, 29);
		}

		public static string cH()
		{
			return vf.zc[274] ?? vf.zd(274, 5292, 9);
		}

		public static string ch()
		{
			return vf.zc[275] ?? vf.zd(275, 5301, 22);
		}

		public static string cI()
		{
			return vf.zc[276] ?? vf.zd(276, 5323, 8);
		}

		public static string ci()
		{
			return vf.zc[277] ?? vf.zd(277, 5331, 22);
		}

		public static string cJ()
		{
			return vf.zc[278] ?? vf.zd(278, 5353, 10);
		}

		public static string cj()
		{
			return vf.zc[279] ?? vf.zd(279, 5363, 7);
		}

		public static string cK()
		{
			return vf.zc[280] ?? vf.zd(280, 5370, 10);
		}

		public static string ck()
		{
			return vf.zc[281] ?? vf.zd(281, 5380, 41);
		}

		public static string cL()
		{
			return vf.zc[282] ?? vf.zd(282, 5421, 16);
		}

		public static string cl()
		{
			return vf.zc[283] ?? vf.zd(283, 5437, 31);
		}

		public static string cM()
		{
			return vf.zc[284] ?? vf.zd(284, 5468, 9);
		}

		public static string cm()
		{
			return vf.zc[285] ?? vf.zd(285, 5477, 6);
		}

		public static string cN()
		{
			return vf.zc[286] ?? vf.zd(286, 5483, 6);
		}

		public static string cn()
		{
			return vf.zc[287] ?? vf.zd(287, 5489, 16);
		}

		public static string cO()
		{
			return vf.zc[288] ?? vf.zd(288, 5505, 10);
		}

		public static string co()
		{
			return vf.zc[289] ?? vf.zd(289, 5515, 9);
		}

		public static string cP()
		{
			return vf.zc[290] ?? vf.zd(290, 5524, 33);
		}

		public static string cp()
		{
			return vf.zc[291] ?? vf.zd(291, 5557, 14);
		}

		/// <summary>
		/// Slot 292 reads 16 bytes, 5571 through 5586, and cq starts at 5587.
		/// </summary>
		public static string cQ()
		{
			return vf.zc[292] ?? vf.zd(292, 5571, 16);
		}

		public static string cq()
		{
			return vf.zc[293] ?? vf.zd(293, 5587, 32);
		}

		public static string cR()
		{
			return vf.zc[294] ?? vf.zd(294, 5619, 21);
		}

		public static string cr()
		{
			return vf.zc[295] ?? vf.zd(295, 5640, 25);
		}

		public static string cS()
		{
			return vf.zc[296] ?? vf.zd(296, 5665, 25);
		}

		public static string cs()
		{
			return vf.zc[297] ?? vf.zd(297, 5690, 7);
		}

		public static string cT()
		{
			return vf.zc[298] ?? vf.zd(298, 5697, 9);
		}

		public static string ct()
		{
			return vf.zc[299] ?? vf.zd(299, 5706, 15);
		}

		public static string cU()
		{
			return vf.zc[300] ?? vf.zd(300, 5721, 9);
		}

		public static string cu()
		{
			return vf.zc[301] ?? vf.zd(301, 5730, 10);
		}

		public static string cV()
		{
			return vf.zc[302] ?? vf.zd(302, 5740, 18);
		}

		public static string cv()
		{
			return vf.zc[303] ?? vf.zd(303, 5758, 10);
		}

		public static string cW()
		{
			return vf.zc[304] ?? vf.zd(304, 5768, 12);
		}

		public static string cw()
		{
			return vf.zc[305] ?? vf.zd(305, 5780, 10);
		}

		public static string cX()
		{
			return vf.zc[306] ?? vf.zd(306, 5790, 27);
		}

		public static string cx()
		{
			return vf.zc[307] ?? vf.zd(307, 5817, 10);
		}

		public static string cY()
		{
			return vf.zc[308] ?? vf.zd(308, 5827, 21);
		}

		public static string cy()
		{
			return vf.zc[309] ?? vf.zd(309, 5848, 6);
		}

		public static string cZ()
		{
			return vf.zc[310] ?? vf.zd(310, 5854, 27);
		}

		public static string cz()
		{
			return vf.zc[311] ?? vf.zd(311, 5881, 7);
		}

		public static string DA()
		{
			return vf.zc[312] ?? vf.zd(312, 5888, 7);
		}

		public static string Da()
		{
			return vf.zc[313] ?? vf.zd(313, 5895, 31);
		}

		public static string DB()
		{
			return vf.zc[314] ?? vf.zd(314, 5926, 8);
		}

		public static string Db()
		{
			return vf.zc[315] ?? vf.zd(315, 5934, 23);
		}

		public static string DC()
		{
			return vf.zc[316] ?? vf.zd(316, 5957, 15);
		}

		public static string Dc()
		{
			return vf.zc[317] ?? vf.zd(317, 5972, 8);
		}

		public static string DD()
		{
			return vf.zc[318] ?? vf.zd(318, 5980, 15);
		}

		public static string Dd()
		{
			return vf.zc[319] ?? vf.zd(319, 5995, 19);
		}

		public static string DE()
		{
			return vf.zc[320] ?? vf.zd(320, 6014, 6);
		}

		public static string De()
		{
			return vf.zc[321] ?? vf.zd(321, 6020, 7);
		}

		/// <summary>
		/// Decodes 44 bytes from offset 6027 through 6070, with Df at 6071.
		/// </summary>
		public static string DF()
		{
			return vf.zc[322] ?? vf.zd(322, 6027, 44);
		}

		public static string Df()
		{
			return vf.zc[323] ?? vf.zd(323, 6071, 6);
		}

		public static string DG()
		{
			return vf.zc[324] ?? vf.zd(324, 6077, 19);
		}

		public static string Dg()
		{
			return vf.zc[325] ?? vf.zd(325, 6096, 13);
		}

		public static string DH()
		{
			return vf.zc[326] ?? vf.zd(326, 6109, 13);
		}

		public static string Dh()
		{
			return vf.zc[327] ?? vf.zd(327, 6122, 9);
		}

		public static string DI()
		{
			return vf.zc[328] ?? vf.zd(328, 6131, 11);
		}

		public static string Di()
		{
			return vf.zc[329] ?? vf.zd(329, 6142, 8);
		}

		public static string DJ()
		{
			return vf.zc[330] ?? vf.zd(330, 6150, 14);
		}

		public static string Dj()
		{
			return vf.zc[331] ?? vf.zd(331, 6164, 11);
		}

		public static string DK()
		{
			return vf.zc[332] ?? vf.zd(332, 6175, 26);
		}

		public static string Dk()
		{
			return vf.zc[333] ?? vf.zd(333, 6201, 6);
		}

		public static string DL()
		{
			return vf.zc[334] ?? vf.zd(334, 6207, 18);
		}

		public static string Dl()
		{
			return vf.zc[335] ?? vf.zd(335, 6225, 10);
		}

		public static string DM()
		{
			return vf.zc[336] ?? vf.zd(336, 6235, 14);
		}

		public static string Dm()
		{
			return vf.zc[337] ?? vf.zd(337, 6249, 9);
		}

		public static string DN()
		{
			return vf.zc[338] ?? vf.zd(338, 6258, 12);
		}

		public static string Dn()
		{
			return vf.zc[339] ?? vf.zd(339, 6270, 9);
		}

		public static string DO()
		{
			return vf.zc[340] ?? vf.zd(340, 6279, 12);
		}

		public static string Do()
		{
			return vf.zc[341] ?? vf.zd(341, 6291, 14);
		}

		public static string DP()
		{
			return vf.zc[342] ?? vf.zd(342, 6305, 9);
		}

		public static string Dp()
		{
			return vf.zc[343] ?? vf.zd(343, 6314, 20);
		}

		public static string DQ()
		{
			return vf.zc[344] ?? vf.zd(344, 6334, 9);
		}

		/// <summary>
		/// Slot 345 reads four bytes, 6343 through 6346, and DR starts at 6347.
		/// </summary>
		public static string Dq()
		{
			return vf.zc[345] ?? vf.zd(345, 6343, 4);
		}

		public static string DR()
		{
			return vf.zc[346] ?? vf.zd(346, 6347, 6);
		}

		public static string Dr()
		{
			return vf.zc[347] ?? vf.zd(347, 6353, 14);
		}

		public static string DS()
		{
			return vf.zc[348] ?? vf.zd(348, 6367, 6);
		}

		public static string Ds()
		{
			return vf.zc[349] ?? vf.zd(349, 6373, 15);
		}

		public static string DT()
		{
			return vf.zc[350] ?? vf.zd(350, 6388, 6);
		}

		public static string Dt()
		{
			return vf.zc[351] ?? vf.zd(351, 6394, 6);
		}

		public static string DU()
		{
			return vf.zc[352] ?? vf.zd(352, 6400, 13);
		}

		public static string Du()
		{
			return vf.zc[353] ?? vf.zd(353, 6413, 6);
		}

		public static string DV()
		{
			return vf.zc[354] ?? vf.zd(354, 6419, 8);
		}

		public static string Dv()
		{
			return vf.zc[355] ?? vf.zd(355, 6427, 15);
		}

		public static string DW()
		{
			return vf.zc[356] ?? vf.zd(356, 6442, 8);
		}

		public static string Dw()
		{
			return vf.zc[357] ?? vf.zd(357, 6450, 14);
		}

		public static string DX()
		{
			return vf.zc[358] ?? vf.zd(358, 6464, 17);
		}

		public static string Dx()
		{
			return vf.zc[359] ?? vf.zd(359, 6481, 8);
		}

		public static string DY()
		{
			return vf.zc[360] ?? vf.zd(360, 6489, 17);
		}

		public static string Dy()
		{
			return vf.zc[361] ?? vf.zd(361, 6506, 6);
		}

		public static string DZ()
		{
			return vf.zc[362] ?? vf.zd(362, 6512, 14);
		}

		public static string Dz()
		{
			return vf.zc[363] ?? vf.zd(363, 6526, 25);
		}

		/// <summary>
		/// Slot 364 covers 15 bytes, 6551 through 6565, and da follows at 6566.
		/// </summary>
		public static string dA()
		{
			return vf.zc[364] ?? vf.zd(364, 6551, 15);
		}

		public static string da()
		{
			return vf.zc[365] ?? vf.zd(365, 6566, 21);
		}

		public static string dB()
		{
			return vf.zc[366] ?? vf.zd(366, 6587, 9);
		}

		public static string db()
		{
			return vf.zc[367] ?? vf.zd(367, 6596, 9);
		}

		public static string dC()
		{
			return vf.zc[368] ?? vf.zd(368, 6605, 4);
		}

		public static string dc()
		{
			return vf.zc[369] ?? vf.zd(369, 6609, 6);
		}

		public static string dD()
		{
			return vf.zc[370] ?? vf.zd(370, 6615, 25);
		}

		public static string dd()
		{
			return vf.zc[371] ?? vf.zd(371, 6640, 15);
		}

		public static string dE()
		{
			return vf.zc[372] ?? vf.zd(372, 6655, 7);
		}

		public static string de()
		{
			return vf.zc[373] ?? vf.zd(373, 6662, 25);
		}

		public static string dF()
		{
			return vf.zc[374] ?? vf.zd(374, 6687, 16);
		}

		/// <summary>
		/// Slot 375 reads bytes 6703 through 6710. zc must have at least 376 elements and zb at
		/// least 6711 bytes. Otherwise reading the slot throws IndexOutOfRangeException, or
		/// GetString throws ArgumentOutOfRangeException.
		/// </summary>
		public static string df()
		{
			return vf.zc[375] ?? vf.zd(375, 6703, 8);
		}

		/// <summary>
		/// Decodes one slice of zb and records it in zc. ze is the cache slot, zf the starting byte
		/// offset in zb and zg the byte count. Each accessor passes as ze the same slot it just
		/// read, so the stored value is the one it checks on its next call. If ze did not match the
		/// slot read, the text would be cached under another slot and that accessor would decode
		/// again on every call.
		/// </summary>
		private static string zd(int ze, int zf, int zg)
		{
			// GetString counts bytes, not characters. It throws ArgumentNullException if zb is
			// null, and ArgumentOutOfRangeException if zf or zg is negative or zf + zg exceeds
			// zb.Length. For example, zd(2, 2, 34) needs zb.Length of at least 36. Invalid byte
			// sequences are replaced with U+FFFD rather than causing an exception.
			string text = System.Text.Encoding.UTF8.GetString(vf.zb, zf, zg);
			// Storing the text before returning it lets later calls for this slot skip decoding.
			// Concurrent first calls may each decode and write the slot. As long as zb is
			// unchanged between them, each write holds text decoded from the same bytes, so
			// whichever write lands last leaves an equal string.
			vf.zc[ze] = text;
			// Returns the freshly decoded string, not a re-read of zc[ze], so the caller gets this
			// call's result even if another thread writes the slot in between.
			return text;
		}

		/// <summary>
		/// Holds the UTF-8 bytes for all slices back to back. Accessors refer to it only by offset
		/// and length, so inserting or removing bytes shifts every later slice, and each offset
		/// after the change must be updated to match.
		/// </summary>
		internal static byte[] zb;

		/// <summary>
		/// Holds one cache slot per accessor, indexed 0 to 375, where a null entry means not yet
		/// decoded. Setting an entry back to null makes the next call decode it again from zb,
		/// while writing a string into an entry changes what the accessor returns without zb being
		/// read.
		/// </summary>
		internal static string[] zc;
	}
}
