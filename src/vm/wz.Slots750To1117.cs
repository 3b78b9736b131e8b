namespace vm;

internal partial class wz
{
	/// <summary>
	/// Each accessor in this part of wz serves one fixed slot. It returns abq[slot] when that entry
	/// is not null and otherwise returns what abr gives for that slot. The same slot number is both
	/// the index into abq and the first argument to abr, and every method here keeps the two equal.
	/// The methods run in slot order, 750 to 1117, one slot per method with no gaps.
	/// </summary>
	public static string HL()
	{
		// The second and third arguments to abr are a start offset and a length, and the ranges
		// are packed end to end. Here 13115 + 7 = 13122, which is the start passed by the next
		// method. Changing any length means shifting every later start by the same amount, or
		// neighbouring ranges will overlap or leave a gap.
		return abq[750] ?? abr(750, 13115, 7);
	}

	/// <summary>
	/// Names are unique only by letter case. Hl and HL are different members, so callers must match
	/// the exact casing, and renaming one to differ only in case would clash with its neighbour.
	/// </summary>
	public static string Hl()
	{
		// The null-coalescing operator makes abr run only while abq[751] is null. If abq[751] is
		// still null after a call, every later call runs abr again.
		return abq[751] ?? abr(751, 13122, 27);
	}

	public static string HM()
	{
		return abq[752] ?? abr(752, 13149, 27);
	}

	public static string Hm()
	{
		return abq[753] ?? abr(753, 13176, 3);
	}

	public static string HN()
	{
		return abq[754] ?? abr(754, 13179, 3);
	}

	public static string Hn()
	{
		return abq[755] ?? abr(755, 13182, 9);
	}

	public static string HO()
	{
		return abq[756] ?? abr(756, 13191, 6);
	}

	public static string Ho()
	{
		// Ranges can be a single position long, as here (13197 to 13198). The next start is still
		// the previous start plus its length.
		return abq[757] ?? abr(757, 13197, 1);
	}

	public static string HP()
	{
		return abq[758] ?? abr(758, 13198, 1);
	}

	public static string Hp()
	{
		return abq[759] ?? abr(759, 13199, 7);
	}

	public static string HQ()
	{
		return abq[760] ?? abr(760, 13206, 28);
	}

	public static string Hq()
	{
		return abq[761] ?? abr(761, 13234, 4);
	}

	public static string HR()
	{
		return abq[762] ?? abr(762, 13238, 28);
	}

	public static string Hr()
	{
		return abq[763] ?? abr(763, 13266, 12);
	}

	public static string HS()
	{
		return abq[764] ?? abr(764, 13278, 32);
	}

	public static string Hs()
	{
		return abq[765] ?? abr(765, 13310, 4);
	}

	public static string HT()
	{
		return abq[766] ?? abr(766, 13314, 27);
	}

	public static string Ht()
	{
		return abq[767] ?? abr(767, 13341, 20);
	}

	public static string HU()
	{
		return abq[768] ?? abr(768, 13361, 10);
	}

	public static string Hu()
	{
		return abq[769] ?? abr(769, 13371, 21);
	}

	public static string HV()
	{
		return abq[770] ?? abr(770, 13392, 3);
	}

	public static string Hv()
	{
		return abq[771] ?? abr(771, 13395, 26);
	}

	public static string HW()
	{
		return abq[772] ?? abr(772, 13421, 11);
	}

	public static string Hw()
	{
		return abq[773] ?? abr(773, 13432, 14);
	}

	public static string HX()
	{
		return abq[774] ?? abr(774, 13446, 19);
	}

	public static string Hx()
	{
		return abq[775] ?? abr(775, 13465, 22);
	}

	public static string HY()
	{
		return abq[776] ?? abr(776, 13487, 12);
	}

	public static string Hy()
	{
		return abq[777] ?? abr(777, 13499, 14);
	}

	public static string HZ()
	{
		return abq[778] ?? abr(778, 13513, 18);
	}

	public static string Hz()
	{
		return abq[779] ?? abr(779, 13531, 15);
	}

	public static string hA()
	{
		return abq[780] ?? abr(780, 13546, 14);
	}

	public static string ha()
	{
		return abq[781] ?? abr(781, 13560, 20);
	}

	public static string hB()
	{
		return abq[782] ?? abr(782, 13580, 22);
	}

	public static string hb()
	{
		return abq[783] ?? abr(783, 13602, 17);
	}

	public static string hC()
	{
		return abq[784] ?? abr(784, 13619, 15);
	}

	public static string hc()
	{
		return abq[785] ?? abr(785, 13634, 15);
	}

	public static string hD()
	{
		return abq[786] ?? abr(786, 13649, 13);
	}

	public static string hd()
	{
		return abq[787] ?? abr(787, 13662, 12);
	}

	public static string hE()
	{
		return abq[788] ?? abr(788, 13674, 14);
	}

	public static string he()
	{
		return abq[789] ?? abr(789, 13688, 14);
	}

	public static string hF()
	{
		return abq[790] ?? abr(790, 13702, 11);
	}

	public static string hf()
	{
		return abq[791] ?? abr(791, 13713, 17);
	}

	public static string hG()
	{
		return abq[792] ?? abr(792, 13730, 16);
	}

	public static string hg()
	{
		return abq[793] ?? abr(793, 13746, 9);
	}

	public static string hH()
	{
		return abq[794] ?? abr(794, 13755, 6);
	}

	public static string hh()
	{
		return abq[795] ?? abr(795, 13761, 13);
	}

	public static string hI()
	{
		return abq[796] ?? abr(796, 13774, 3);
	}

	public static string hi()
	{
		// A two-position range starts at 13777 and ends before 13779, where the one-position range
		// for hJ begins.
		return abq[797] ?? abr(797, 13777, 2);
	}

	public static string hJ()
	{
		return abq[798] ?? abr(798, 13779, 1);
	}

	public static string hj()
	{
		return abq[799] ?? abr(799, 13780, 27);
	}

	public static string hK()
	{
		return abq[800] ?? abr(800, 13807, 41);
	}

	public static string hk()
	{
		return abq[801] ?? abr(801, 13848, 27);
	}

	public static string hL()
	{
		return abq[802] ?? abr(802, 13875, 63);
	}

	public static string hl()
	{
		return abq[803] ?? abr(803, 13938, 2);
	}

	public static string hM()
	{
		return abq[804] ?? abr(804, 13940, 9);
	}

	public static string hm()
	{
		return abq[805] ?? abr(805, 13949, 15);
	}

	public static string hN()
	{
		return abq[806] ?? abr(806, 13964, 19);
	}

	public static string hn()
	{
		return abq[807] ?? abr(807, 13983, 2);
	}

	public static string hO()
	{
		return abq[808] ?? abr(808, 13985, 4);
	}

	public static string ho()
	{
		// This range is much longer than its neighbours, 136 positions. It still follows the
		// packing rule: 13989 + 136 = 14125, the start used by hP.
		return abq[809] ?? abr(809, 13989, 136);
	}

	public static string hP()
	{
		return abq[810] ?? abr(810, 14125, 50);
	}

	public static string hp()
	{
		return abq[811] ?? abr(811, 14175, 18);
	}

	public static string hQ()
	{
		return abq[812] ?? abr(812, 14193, 100);
	}

	public static string hq()
	{
		return abq[813] ?? abr(813, 14293, 35);
	}

	public static string hR()
	{
		return abq[814] ?? abr(814, 14328, 144);
	}

	public static string hr()
	{
		return abq[815] ?? abr(815, 14472, 17);
	}

	public static string hS()
	{
		return abq[816] ?? abr(816, 14489, 117);
	}

	public static string hs()
	{
		return abq[817] ?? abr(817, 14606, 59);
	}

	public static string hT()
	{
		return abq[818] ?? abr(818, 14665, 143);
	}

	public static string ht()
	{
		return abq[819] ?? abr(819, 14808, 101);
	}

	public static string hU()
	{
		return abq[820] ?? abr(820, 14909, 16);
	}

	public static string hu()
	{
		return abq[821] ?? abr(821, 14925, 66);
	}

	public static string hV()
	{
		return abq[822] ?? abr(822, 14991, 21);
	}

	public static string hv()
	{
		return abq[823] ?? abr(823, 15012, 51);
	}

	public static string hW()
	{
		return abq[824] ?? abr(824, 15063, 21);
	}

	public static string hw()
	{
		return abq[825] ?? abr(825, 15084, 14);
	}

	public static string hX()
	{
		return abq[826] ?? abr(826, 15098, 51);
	}

	public static string hx()
	{
		return abq[827] ?? abr(827, 15149, 9);
	}

	public static string hY()
	{
		return abq[828] ?? abr(828, 15158, 16);
	}

	public static string hy()
	{
		return abq[829] ?? abr(829, 15174, 16);
	}

	public static string hZ()
	{
		return abq[830] ?? abr(830, 15190, 7);
	}

	public static string hz()
	{
		return abq[831] ?? abr(831, 15197, 7);
	}

	public static string IA()
	{
		return abq[832] ?? abr(832, 15204, 7);
	}

	public static string Ia()
	{
		return abq[833] ?? abr(833, 15211, 7);
	}

	public static string IB()
	{
		return abq[834] ?? abr(834, 15218, 24);
	}

	public static string Ib()
	{
		return abq[835] ?? abr(835, 15242, 31);
	}

	public static string IC()
	{
		return abq[836] ?? abr(836, 15273, 13);
	}

	public static string Ic()
	{
		return abq[837] ?? abr(837, 15286, 14);
	}

	public static string ID()
	{
		return abq[838] ?? abr(838, 15300, 13);
	}

	public static string Id()
	{
		return abq[839] ?? abr(839, 15313, 20);
	}

	public static string IE()
	{
		return abq[840] ?? abr(840, 15333, 12);
	}

	public static string Ie()
	{
		return abq[841] ?? abr(841, 15345, 42);
	}

	public static string IF()
	{
		return abq[842] ?? abr(842, 15387, 36);
	}

	public static string If()
	{
		return abq[843] ?? abr(843, 15423, 41);
	}

	public static string IG()
	{
		return abq[844] ?? abr(844, 15464, 55);
	}

	public static string Ig()
	{
		return abq[845] ?? abr(845, 15519, 36);
	}

	public static string IH()
	{
		return abq[846] ?? abr(846, 15555, 4);
	}

	public static string Ih()
	{
		return abq[847] ?? abr(847, 15559, 52);
	}

	public static string II()
	{
		return abq[848] ?? abr(848, 15611, 15);
	}

	public static string Ii()
	{
		return abq[849] ?? abr(849, 15626, 84);
	}

	public static string IJ()
	{
		return abq[850] ?? abr(850, 15710, 31);
	}

	public static string Ij()
	{
		return abq[851] ?? abr(851, 15741, 16);
	}

	public static string IK()
	{
		return abq[852] ?? abr(852, 15757, 10);
	}

	public static string Ik()
	{
		return abq[853] ?? abr(853, 15767, 74);
	}

	public static string IL()
	{
		return abq[854] ?? abr(854, 15841, 2);
	}

	public static string Il()
	{
		return abq[855] ?? abr(855, 15843, 90);
	}

	public static string IM()
	{
		return abq[856] ?? abr(856, 15933, 72);
	}

	public static string Im()
	{
		return abq[857] ?? abr(857, 16005, 12);
	}

	public static string IN()
	{
		return abq[858] ?? abr(858, 16017, 65);
	}

	public static string In()
	{
		return abq[859] ?? abr(859, 16082, 95);
	}

	public static string IO()
	{
		return abq[860] ?? abr(860, 16177, 13);
	}

	public static string Io()
	{
		return abq[861] ?? abr(861, 16190, 4);
	}

	public static string IP()
	{
		return abq[862] ?? abr(862, 16194, 16);
	}

	public static string Ip()
	{
		return abq[863] ?? abr(863, 16210, 24);
	}

	public static string IQ()
	{
		return abq[864] ?? abr(864, 16234, 30);
	}

	public static string Iq()
	{
		return abq[865] ?? abr(865, 16264, 15);
	}

	public static string IR()
	{
		return abq[866] ?? abr(866, 16279, 27);
	}

	public static string Ir()
	{
		return abq[867] ?? abr(867, 16306, 11);
	}

	public static string IS()
	{
		return abq[868] ?? abr(868, 16317, 13);
	}

	public static string Is()
	{
		return abq[869] ?? abr(869, 16330, 22);
	}

	public static string IT()
	{
		return abq[870] ?? abr(870, 16352, 8);
	}

	public static string It()
	{
		return abq[871] ?? abr(871, 16360, 21);
	}

	public static string IU()
	{
		// Slot 872's range of 3 ends exactly where Iu starts: 16381 + 3 = 16384.
		return abq[872] ?? abr(872, 16381, 3);
	}

	public static string Iu()
	{
		return abq[873] ?? abr(873, 16384, 14);
	}

	public static string IV()
	{
		return abq[874] ?? abr(874, 16398, 17);
	}

	public static string Iv()
	{
		return abq[875] ?? abr(875, 16415, 15);
	}

	public static string IW()
	{
		return abq[876] ?? abr(876, 16430, 13);
	}

	public static string Iw()
	{
		return abq[877] ?? abr(877, 16443, 14);
	}

	public static string IX()
	{
		return abq[878] ?? abr(878, 16457, 14);
	}

	public static string Ix()
	{
		return abq[879] ?? abr(879, 16471, 19);
	}

	public static string IY()
	{
		return abq[880] ?? abr(880, 16490, 13);
	}

	public static string Iy()
	{
		return abq[881] ?? abr(881, 16503, 12);
	}

	public static string IZ()
	{
		return abq[882] ?? abr(882, 16515, 15);
	}

	public static string Iz()
	{
		return abq[883] ?? abr(883, 16530, 16);
	}

	public static string iA()
	{
		return abq[884] ?? abr(884, 16546, 27);
	}

	public static string ia()
	{
		return abq[885] ?? abr(885, 16573, 17);
	}

	public static string iB()
	{
		return abq[886] ?? abr(886, 16590, 17);
	}

	public static string ib()
	{
		return abq[887] ?? abr(887, 16607, 14);
	}

	public static string iC()
	{
		return abq[888] ?? abr(888, 16621, 17);
	}

	public static string ic()
	{
		return abq[889] ?? abr(889, 16638, 27);
	}

	public static string iD()
	{
		return abq[890] ?? abr(890, 16665, 111);
	}

	public static string id()
	{
		return abq[891] ?? abr(891, 16776, 18);
	}

	public static string iE()
	{
		return abq[892] ?? abr(892, 16794, 59);
	}

	public static string ie()
	{
		return abq[893] ?? abr(893, 16853, 102);
	}

	public static string iF()
	{
		return abq[894] ?? abr(894, 16955, 112);
	}

	/// <summary>
	/// The @ prefix lets the C# keyword if serve as a method name. Callers in C# must write
	/// wz.@if().
	/// </summary>
	public static string @if()
	{
		// This is the longest range in this part of the table, 382 positions. 17067 + 382 = 17449
		// is the start for iG, so it takes no room from its neighbours.
		return abq[895] ?? abr(895, 17067, 382);
	}

	public static string iG()
	{
		return abq[896] ?? abr(896, 17449, 4);
	}

	public static string ig()
	{
		return abq[897] ?? abr(897, 17453, 40);
	}

	public static string iH()
	{
		return abq[898] ?? abr(898, 17493, 8);
	}

	public static string ih()
	{
		return abq[899] ?? abr(899, 17501, 9);
	}

	public static string iI()
	{
		return abq[900] ?? abr(900, 17510, 7);
	}

	public static string ii()
	{
		return abq[901] ?? abr(901, 17517, 34);
	}

	public static string iJ()
	{
		return abq[902] ?? abr(902, 17551, 33);
	}

	public static string ij()
	{
		return abq[903] ?? abr(903, 17584, 31);
	}

	public static string iK()
	{
		return abq[904] ?? abr(904, 17615, 33);
	}

	public static string ik()
	{
		return abq[905] ?? abr(905, 17648, 2);
	}

	public static string iL()
	{
		return abq[906] ?? abr(906, 17650, 14);
	}

	public static string il()
	{
		return abq[907] ?? abr(907, 17664, 19);
	}

	public static string iM()
	{
		return abq[908] ?? abr(908, 17683, 62);
	}

	public static string im()
	{
		return abq[909] ?? abr(909, 17745, 32);
	}

	public static string iN()
	{
		return abq[910] ?? abr(910, 17777, 54);
	}

	/// <summary>
	/// The @ prefix is needed because in is a C# keyword. Callers write wz.@in().
	/// </summary>
	public static string @in()
	{
		// Slot 911 has the same length as slot 910 (54) but the next start, 17831 + 54 = 17885.
		// Ranges are never shared even when lengths match.
		return abq[911] ?? abr(911, 17831, 54);
	}

	public static string iO()
	{
		return abq[912] ?? abr(912, 17885, 59);
	}

	public static string io()
	{
		return abq[913] ?? abr(913, 17944, 26);
	}

	public static string iP()
	{
		return abq[914] ?? abr(914, 17970, 20);
	}

	public static string ip()
	{
		return abq[915] ?? abr(915, 17990, 56);
	}

	public static string iQ()
	{
		return abq[916] ?? abr(916, 18046, 43);
	}

	public static string iq()
	{
		return abq[917] ?? abr(917, 18089, 40);
	}

	public static string iR()
	{
		return abq[918] ?? abr(918, 18129, 76);
	}

	public static string ir()
	{
		return abq[919] ?? abr(919, 18205, 26);
	}

	public static string iS()
	{
		return abq[920] ?? abr(920, 18231, 43);
	}

	/// <summary>
	/// The @ prefix is needed because is is a C# keyword. Callers write wz.@is().
	/// </summary>
	public static string @is()
	{
		return abq[921] ?? abr(921, 18274, 109);
	}

	public static string iT()
	{
		return abq[922] ?? abr(922, 18383, 33);
	}

	public static string it()
	{
		return abq[923] ?? abr(923, 18416, 85);
	}

	public static string iU()
	{
		return abq[924] ?? abr(924, 18501, 134);
	}

	public static string iu()
	{
		return abq[925] ?? abr(925, 18635, 44);
	}

	public static string iV()
	{
		return abq[926] ?? abr(926, 18679, 28);
	}

	public static string iv()
	{
		return abq[927] ?? abr(927, 18707, 50);
	}

	public static string iW()
	{
		return abq[928] ?? abr(928, 18757, 212);
	}

	public static string iw()
	{
		// 18969 + 231 = 19200, the start used by iX. The two long ranges at slots 928 and 929 (212
		// and 231) still sit back to back.
		return abq[929] ?? abr(929, 18969, 231);
	}

	public static string iX()
	{
		return abq[930] ?? abr(930, 19200, 100);
	}

	public static string ix()
	{
		return abq[931] ?? abr(931, 19300, 102);
	}

	public static string iY()
	{
		return abq[932] ?? abr(932, 19402, 104);
	}

	public static string iy()
	{
		return abq[933] ?? abr(933, 19506, 129);
	}

	public static string iZ()
	{
		return abq[934] ?? abr(934, 19635, 119);
	}

	public static string iz()
	{
		return abq[935] ?? abr(935, 19754, 111);
	}

	public static string JA()
	{
		return abq[936] ?? abr(936, 19865, 117);
	}

	public static string Ja()
	{
		return abq[937] ?? abr(937, 19982, 25);
	}

	public static string JB()
	{
		return abq[938] ?? abr(938, 20007, 27);
	}

	public static string Jb()
	{
		return abq[939] ?? abr(939, 20034, 28);
	}

	public static string JC()
	{
		return abq[940] ?? abr(940, 20062, 89);
	}

	public static string Jc()
	{
		return abq[941] ?? abr(941, 20151, 70);
	}

	public static string JD()
	{
		return abq[942] ?? abr(942, 20221, 93);
	}

	public static string Jd()
	{
		return abq[943] ?? abr(943, 20314, 271);
	}

	public static string JE()
	{
		return abq[944] ?? abr(944, 20585, 213);
	}

	public static string Je()
	{
		return abq[945] ?? abr(945, 20798, 125);
	}

	public static string JF()
	{
		return abq[946] ?? abr(946, 20923, 187);
	}

	public static string Jf()
	{
		return abq[947] ?? abr(947, 21110, 45);
	}

	public static string JG()
	{
		return abq[948] ?? abr(948, 21155, 82);
	}

	public static string Jg()
	{
		return abq[949] ?? abr(949, 21237, 97);
	}

	public static string JH()
	{
		return abq[950] ?? abr(950, 21334, 70);
	}

	public static string Jh()
	{
		return abq[951] ?? abr(951, 21404, 82);
	}

	public static string JI()
	{
		return abq[952] ?? abr(952, 21486, 189);
	}

	public static string Ji()
	{
		return abq[953] ?? abr(953, 21675, 76);
	}

	public static string JJ()
	{
		return abq[954] ?? abr(954, 21751, 234);
	}

	public static string Jj()
	{
		return abq[955] ?? abr(955, 21985, 159);
	}

	public static string JK()
	{
		return abq[956] ?? abr(956, 22144, 189);
	}

	public static string Jk()
	{
		return abq[957] ?? abr(957, 22333, 88);
	}

	public static string JL()
	{
		return abq[958] ?? abr(958, 22421, 94);
	}

	public static string Jl()
	{
		return abq[959] ?? abr(959, 22515, 79);
	}

	public static string JM()
	{
		return abq[960] ?? abr(960, 22594, 62);
	}

	public static string Jm()
	{
		return abq[961] ?? abr(961, 22656, 113);
	}

	public static string JN()
	{
		return abq[962] ?? abr(962, 22769, 191);
	}

	public static string Jn()
	{
		return abq[963] ?? abr(963, 22960, 67);
	}

	public static string JO()
	{
		return abq[964] ?? abr(964, 23027, 35);
	}

	public static string Jo()
	{
		return abq[965] ?? abr(965, 23062, 70);
	}

	public static string JP()
	{
		return abq[966] ?? abr(966, 23132, 44);
	}

	public static string Jp()
	{
		return abq[967] ?? abr(967, 23176, 53);
	}

	public static string JQ()
	{
		return abq[968] ?? abr(968, 23229, 68);
	}

	public static string Jq()
	{
		return abq[969] ?? abr(969, 23297, 50);
	}

	public static string JR()
	{
		return abq[970] ?? abr(970, 23347, 42);
	}

	public static string Jr()
	{
		return abq[971] ?? abr(971, 23389, 44);
	}

	public static string JS()
	{
		return abq[972] ?? abr(972, 23433, 84);
	}

	public static string Js()
	{
		return abq[973] ?? abr(973, 23517, 31);
	}

	public static string JT()
	{
		return abq[974] ?? abr(974, 23548, 30);
	}

	public static string Jt()
	{
		return abq[975] ?? abr(975, 23578, 48);
	}

	public static string JU()
	{
		return abq[976] ?? abr(976, 23626, 27);
	}

	public static string Ju()
	{
		return abq[977] ?? abr(977, 23653, 24);
	}

	public static string JV()
	{
		return abq[978] ?? abr(978, 23677, 52);
	}

	public static string Jv()
	{
		return abq[979] ?? abr(979, 23729, 57);
	}

	public static string JW()
	{
		return abq[980] ?? abr(980, 23786, 49);
	}

	public static string Jw()
	{
		return abq[981] ?? abr(981, 23835, 91);
	}

	public static string JX()
	{
		return abq[982] ?? abr(982, 23926, 48);
	}

	public static string Jx()
	{
		return abq[983] ?? abr(983, 23974, 2);
	}

	public static string JY()
	{
		return abq[984] ?? abr(984, 23976, 100);
	}

	public static string Jy()
	{
		// Slot 985's range of 200 begins at 23976 + 100 = 24076, directly after JY's range of 100.
		return abq[985] ?? abr(985, 24076, 200);
	}

	public static string JZ()
	{
		return abq[986] ?? abr(986, 24276, 195);
	}

	public static string Jz()
	{
		return abq[987] ?? abr(987, 24471, 34);
	}

	public static string jA()
	{
		return abq[988] ?? abr(988, 24505, 78);
	}

	public static string ja()
	{
		return abq[989] ?? abr(989, 24583, 93);
	}

	public static string jB()
	{
		return abq[990] ?? abr(990, 24676, 91);
	}

	public static string jb()
	{
		return abq[991] ?? abr(991, 24767, 18);
	}

	public static string jC()
	{
		return abq[992] ?? abr(992, 24785, 38);
	}

	public static string jc()
	{
		return abq[993] ?? abr(993, 24823, 40);
	}

	public static string jD()
	{
		return abq[994] ?? abr(994, 24863, 33);
	}

	public static string jd()
	{
		return abq[995] ?? abr(995, 24896, 67);
	}

	public static string jE()
	{
		return abq[996] ?? abr(996, 24963, 40);
	}

	public static string je()
	{
		return abq[997] ?? abr(997, 25003, 82);
	}

	public static string jF()
	{
		return abq[998] ?? abr(998, 25085, 37);
	}

	public static string jf()
	{
		return abq[999] ?? abr(999, 25122, 84);
	}

	public static string jG()
	{
		// From here slot numbers have four digits, but the indexing rule does not change. abq must
		// be long enough for every slot used, or the index throws IndexOutOfRangeException before
		// abr is ever reached.
		return abq[1000] ?? abr(1000, 25206, 39);
	}

	public static string jg()
	{
		return abq[1001] ?? abr(1001, 25245, 82);
	}

	public static string jH()
	{
		return abq[1002] ?? abr(1002, 25327, 37);
	}

	public static string jh()
	{
		return abq[1003] ?? abr(1003, 25364, 81);
	}

	public static string jI()
	{
		return abq[1004] ?? abr(1004, 25445, 36);
	}

	public static string ji()
	{
		return abq[1005] ?? abr(1005, 25481, 42);
	}

	public static string jJ()
	{
		return abq[1006] ?? abr(1006, 25523, 65);
	}

	public static string jj()
	{
		return abq[1007] ?? abr(1007, 25588, 39);
	}

	public static string jK()
	{
		return abq[1008] ?? abr(1008, 25627, 24);
	}

	public static string jk()
	{
		return abq[1009] ?? abr(1009, 25651, 41);
	}

	public static string jL()
	{
		return abq[1010] ?? abr(1010, 25692, 51);
	}

	public static string jl()
	{
		return abq[1011] ?? abr(1011, 25743, 65);
	}

	public static string jM()
	{
		return abq[1012] ?? abr(1012, 25808, 33);
	}

	public static string jm()
	{
		return abq[1013] ?? abr(1013, 25841, 37);
	}

	public static string jN()
	{
		return abq[1014] ?? abr(1014, 25878, 9);
	}

	public static string jn()
	{
		return abq[1015] ?? abr(1015, 25887, 22);
	}

	public static string jO()
	{
		return abq[1016] ?? abr(1016, 25909, 9);
	}

	public static string jo()
	{
		return abq[1017] ?? abr(1017, 25918, 7);
	}

	public static string jP()
	{
		return abq[1018] ?? abr(1018, 25925, 15);
	}

	public static string jp()
	{
		return abq[1019] ?? abr(1019, 25940, 16);
	}

	public static string jQ()
	{
		return abq[1020] ?? abr(1020, 25956, 19);
	}

	public static string jq()
	{
		return abq[1021] ?? abr(1021, 25975, 21);
	}

	public static string jR()
	{
		return abq[1022] ?? abr(1022, 25996, 11);
	}

	public static string jr()
	{
		return abq[1023] ?? abr(1023, 26007, 18);
	}

	public static string jS()
	{
		return abq[1024] ?? abr(1024, 26025, 19);
	}

	public static string js()
	{
		return abq[1025] ?? abr(1025, 26044, 8);
	}

	public static string jT()
	{
		return abq[1026] ?? abr(1026, 26052, 26);
	}

	public static string jt()
	{
		return abq[1027] ?? abr(1027, 26078, 7);
	}

	public static string jU()
	{
		return abq[1028] ?? abr(1028, 26085, 15);
	}

	public static string ju()
	{
		return abq[1029] ?? abr(1029, 26100, 15);
	}

	public static string jV()
	{
		return abq[1030] ?? abr(1030, 26115, 18);
	}

	public static string jv()
	{
		return abq[1031] ?? abr(1031, 26133, 23);
	}

	public static string jW()
	{
		return abq[1032] ?? abr(1032, 26156, 22);
	}

	public static string jw()
	{
		return abq[1033] ?? abr(1033, 26178, 21);
	}

	public static string jX()
	{
		return abq[1034] ?? abr(1034, 26199, 4);
	}

	public static string jx()
	{
		return abq[1035] ?? abr(1035, 26203, 5);
	}

	public static string jY()
	{
		return abq[1036] ?? abr(1036, 26208, 22);
	}

	public static string jy()
	{
		return abq[1037] ?? abr(1037, 26230, 31);
	}

	public static string jZ()
	{
		return abq[1038] ?? abr(1038, 26261, 12);
	}

	public static string jz()
	{
		return abq[1039] ?? abr(1039, 26273, 35);
	}

	public static string KA()
	{
		return abq[1040] ?? abr(1040, 26308, 3);
	}

	public static string Ka()
	{
		return abq[1041] ?? abr(1041, 26311, 5);
	}

	public static string KB()
	{
		return abq[1042] ?? abr(1042, 26316, 41);
	}

	public static string Kb()
	{
		return abq[1043] ?? abr(1043, 26357, 18);
	}

	public static string KC()
	{
		return abq[1044] ?? abr(1044, 26375, 7);
	}

	public static string Kc()
	{
		return abq[1045] ?? abr(1045, 26382, 8);
	}

	public static string KD()
	{
		return abq[1046] ?? abr(1046, 26390, 7);
	}

	public static string Kd()
	{
		return abq[1047] ?? abr(1047, 26397, 18);
	}

	public static string KE()
	{
		return abq[1048] ?? abr(1048, 26415, 26);
	}

	public static string Ke()
	{
		return abq[1049] ?? abr(1049, 26441, 34);
	}

	public static string KF()
	{
		return abq[1050] ?? abr(1050, 26475, 5);
	}

	public static string Kf()
	{
		return abq[1051] ?? abr(1051, 26480, 10);
	}

	public static string KG()
	{
		return abq[1052] ?? abr(1052, 26490, 29);
	}

	public static string Kg()
	{
		return abq[1053] ?? abr(1053, 26519, 11);
	}

	public static string KH()
	{
		return abq[1054] ?? abr(1054, 26530, 14);
	}

	public static string Kh()
	{
		return abq[1055] ?? abr(1055, 26544, 10);
	}

	public static string KI()
	{
		// Slot 1056 is another one-position range. 26554 + 1 = 26555 is where Ki begins.
		return abq[1056] ?? abr(1056, 26554, 1);
	}

	public static string Ki()
	{
		return abq[1057] ?? abr(1057, 26555, 7);
	}

	public static string KJ()
	{
		return abq[1058] ?? abr(1058, 26562, 1);
	}

	public static string Kj()
	{
		return abq[1059] ?? abr(1059, 26563, 11);
	}

	public static string KK()
	{
		return abq[1060] ?? abr(1060, 26574, 8);
	}

	public static string Kk()
	{
		return abq[1061] ?? abr(1061, 26582, 4);
	}

	public static string KL()
	{
		return abq[1062] ?? abr(1062, 26586, 9);
	}

	public static string Kl()
	{
		return abq[1063] ?? abr(1063, 26595, 47);
	}

	public static string KM()
	{
		return abq[1064] ?? abr(1064, 26642, 7);
	}

	public static string Km()
	{
		return abq[1065] ?? abr(1065, 26649, 10);
	}

	public static string KN()
	{
		return abq[1066] ?? abr(1066, 26659, 25);
	}

	public static string Kn()
	{
		return abq[1067] ?? abr(1067, 26684, 149);
	}

	public static string KO()
	{
		return abq[1068] ?? abr(1068, 26833, 19);
	}

	public static string Ko()
	{
		return abq[1069] ?? abr(1069, 26852, 10);
	}

	public static string KP()
	{
		return abq[1070] ?? abr(1070, 26862, 5);
	}

	public static string Kp()
	{
		return abq[1071] ?? abr(1071, 26867, 24);
	}

	public static string KQ()
	{
		return abq[1072] ?? abr(1072, 26891, 13);
	}

	public static string Kq()
	{
		return abq[1073] ?? abr(1073, 26904, 12);
	}

	public static string KR()
	{
		return abq[1074] ?? abr(1074, 26916, 18);
	}

	public static string Kr()
	{
		return abq[1075] ?? abr(1075, 26934, 12);
	}

	public static string KS()
	{
		return abq[1076] ?? abr(1076, 26946, 1);
	}

	public static string Ks()
	{
		return abq[1077] ?? abr(1077, 26947, 19);
	}

	public static string KT()
	{
		return abq[1078] ?? abr(1078, 26966, 59);
	}

	public static string Kt()
	{
		return abq[1079] ?? abr(1079, 27025, 13);
	}

	public static string KU()
	{
		return abq[1080] ?? abr(1080, 27038, 23);
	}

	public static string Ku()
	{
		return abq[1081] ?? abr(1081, 27061, 14);
	}

	public static string KV()
	{
		return abq[1082] ?? abr(1082, 27075, 37);
	}

	public static string Kv()
	{
		return abq[1083] ?? abr(1083, 27112, 6);
	}

	public static string KW()
	{
		return abq[1084] ?? abr(1084, 27118, 7);
	}

	public static string Kw()
	{
		return abq[1085] ?? abr(1085, 27125, 4);
	}

	public static string KX()
	{
		return abq[1086] ?? abr(1086, 27129, 9);
	}

	public static string Kx()
	{
		return abq[1087] ?? abr(1087, 27138, 12);
	}

	public static string KY()
	{
		return abq[1088] ?? abr(1088, 27150, 5);
	}

	public static string Ky()
	{
		return abq[1089] ?? abr(1089, 27155, 2);
	}

	public static string KZ()
	{
		return abq[1090] ?? abr(1090, 27157, 18);
	}

	public static string Kz()
	{
		return abq[1091] ?? abr(1091, 27175, 46);
	}

	public static string kA()
	{
		return abq[1092] ?? abr(1092, 27221, 13);
	}

	public static string ka()
	{
		return abq[1093] ?? abr(1093, 27234, 15);
	}

	public static string kB()
	{
		return abq[1094] ?? abr(1094, 27249, 8);
	}

	public static string kb()
	{
		return abq[1095] ?? abr(1095, 27257, 12);
	}

	public static string kC()
	{
		return abq[1096] ?? abr(1096, 27269, 29);
	}

	public static string kc()
	{
		return abq[1097] ?? abr(1097, 27298, 36);
	}

	public static string kD()
	{
		return abq[1098] ?? abr(1098, 27334, 9);
	}

	public static string kd()
	{
		return abq[1099] ?? abr(1099, 27343, 15);
	}

	public static string kE()
	{
		return abq[1100] ?? abr(1100, 27358, 15);
	}

	public static string ke()
	{
		return abq[1101] ?? abr(1101, 27373, 7);
	}

	public static string kF()
	{
		return abq[1102] ?? abr(1102, 27380, 9);
	}

	public static string kf()
	{
		return abq[1103] ?? abr(1103, 27389, 16);
	}

	public static string kG()
	{
		return abq[1104] ?? abr(1104, 27405, 16);
	}

	public static string kg()
	{
		return abq[1105] ?? abr(1105, 27421, 34);
	}

	public static string kH()
	{
		return abq[1106] ?? abr(1106, 27455, 7);
	}

	public static string kh()
	{
		return abq[1107] ?? abr(1107, 27462, 7);
	}

	public static string kI()
	{
		return abq[1108] ?? abr(1108, 27469, 90);
	}

	public static string ki()
	{
		return abq[1109] ?? abr(1109, 27559, 20);
	}

	public static string kJ()
	{
		return abq[1110] ?? abr(1110, 27579, 57);
	}

	public static string kj()
	{
		return abq[1111] ?? abr(1111, 27636, 31);
	}

	public static string kK()
	{
		return abq[1112] ?? abr(1112, 27667, 5);
	}

	public static string kk()
	{
		return abq[1113] ?? abr(1113, 27672, 5);
	}

	public static string kL()
	{
		return abq[1114] ?? abr(1114, 27677, 20);
	}

	public static string kl()
	{
		return abq[1115] ?? abr(1115, 27697, 13);
	}

	public static string kM()
	{
		return abq[1116] ?? abr(1116, 27710, 11);
	}

	/// <summary>
	/// This is the highest slot in this part of wz, 1117, so abq needs at least 1118 entries for
	/// this call to index safely. Its range ends at 27721 + 9 = 27730. Any slot added after it
	/// would need to start there to keep the packing unbroken.
	/// </summary>
	public static string km()
	{
		// Like every accessor here, this returns a non-null cached entry without calling abr, so
		// abr's cost is paid only while the entry is null.
		return abq[1117] ?? abr(1117, 27721, 9);
	}
}
