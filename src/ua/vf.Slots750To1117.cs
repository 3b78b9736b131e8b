/*
 * Hands out strings by slot number from a shared table: each parameterless static method returns
 * the entry at its own index in the array zc when that entry is non-null, and otherwise returns
 * what zd gives back for the same index plus a start and a length. The slots run from 750 to 1117,
 * one method each. The start and length pairs tile one range without gaps, since each start equals
 * the previous start plus the previous length, so the 368 calls together span positions 12775 up
 * to 26838 exclusive. No method reads another's slot, so callers may use them in any order.
 */
namespace ua
{
	internal partial class vf
	{
		/// <summary>
		/// Opens the run at slot 750. Its length of 1 puts the next start at 12775 + 1 = 12776, the
		/// start Hl passes below. That chaining holds for every pair of neighbours in this file, so
		/// changing one length would misalign every later start unless each is shifted by the same
		/// amount.
		/// </summary>
		public static string HL() {
			// The ?? operator evaluates zd only while zc[750] is null; any non-null entry, even an
			// empty string, is returned as it is. The array read happens first, so zc must hold at
			// least 1118 elements for the top slot 1117, or the read throws
			// IndexOutOfRangeException before zd is reached.
			return zc[750] ?? zd(750, 12775, 1);
		}

		/// <summary>
		/// C# names are case sensitive, so HL and Hl are separate methods over slots 750 and 751.
		/// Names go in pairs, upper then lower form of one second letter, and each pair takes two
		/// consecutive slots: HM and Hm hold 752 and 753, HN and Hn hold 754 and 755.
		/// </summary>
		public static string Hl() {
			// The first zd argument repeats the zc index in every call here; for Hl both are 751.
			// Keeping the two equal ties the zc read and the zd call to one slot, and a copied
			// method that updates only one of them would mix two slots.
			return zc[751] ?? zd(751, 12776, 27);
		}

		public static string HM() {
			return zc[752] ?? zd(752, 12803, 41);
		}

		public static string Hm() {
			return zc[753] ?? zd(753, 12844, 27);
		}

		public static string HN() {
			return zc[754] ?? zd(754, 12871, 63);
		}

		public static string Hn() {
			return zc[755] ?? zd(755, 12934, 2);
		}

		public static string HO() {
			return zc[756] ?? zd(756, 12936, 9);
		}

		public static string Ho() {
			return zc[757] ?? zd(757, 12945, 15);
		}

		public static string HP() {
			return zc[758] ?? zd(758, 12960, 19);
		}

		public static string Hp() {
			return zc[759] ?? zd(759, 12979, 2);
		}

		public static string HQ() {
			return zc[760] ?? zd(760, 12981, 4);
		}

		public static string Hq() {
			// Slot 761 carries length 136, the first long span in the run. It starts at 12985,
			// which is HQ's start 12981 plus its length 4, and ends just before 13121, where HR
			// begins.
			return zc[761] ?? zd(761, 12985, 136);
		}

		public static string HR() {
			return zc[762] ?? zd(762, 13121, 50);
		}

		public static string Hr() {
			return zc[763] ?? zd(763, 13171, 18);
		}

		public static string HS() {
			return zc[764] ?? zd(764, 13189, 100);
		}

		public static string Hs() {
			return zc[765] ?? zd(765, 13289, 35);
		}

		public static string HT() {
			return zc[766] ?? zd(766, 13324, 144);
		}

		public static string Ht() {
			return zc[767] ?? zd(767, 13468, 17);
		}

		public static string HU() {
			return zc[768] ?? zd(768, 13485, 117);
		}

		public static string Hu() {
			return zc[769] ?? zd(769, 13602, 59);
		}

		public static string HV() {
			return zc[770] ?? zd(770, 13661, 143);
		}

		public static string Hv() {
			return zc[771] ?? zd(771, 13804, 101);
		}

		public static string HW() {
			return zc[772] ?? zd(772, 13905, 16);
		}

		public static string Hw() {
			return zc[773] ?? zd(773, 13921, 66);
		}

		public static string HX() {
			return zc[774] ?? zd(774, 13987, 21);
		}

		public static string Hx() {
			return zc[775] ?? zd(775, 14008, 51);
		}

		public static string HY() {
			return zc[776] ?? zd(776, 14059, 21);
		}

		public static string Hy() {
			return zc[777] ?? zd(777, 14080, 14);
		}

		public static string HZ() {
			return zc[778] ?? zd(778, 14094, 51);
		}

		public static string Hz() {
			return zc[779] ?? zd(779, 14145, 9);
		}

		/// <summary>
		/// The leading letter changes from H to h here, while slots and starts keep counting: hA
		/// takes slot 780 at 14154, which is Hz's start 14145 plus its length 9.
		/// </summary>
		public static string hA() {
			return zc[780] ?? zd(780, 14154, 16);
		}

		public static string ha() {
			return zc[781] ?? zd(781, 14170, 16);
		}

		/// <summary>
		/// hB, hb, hC and hc all have length 7, so their starts climb in even steps of 14186,
		/// 14193, 14200 and 14207, and hD then starts at 14214.
		/// </summary>
		public static string hB() {
			return zc[782] ?? zd(782, 14186, 7);
		}

		public static string hb() {
			return zc[783] ?? zd(783, 14193, 7);
		}

		public static string hC() {
			return zc[784] ?? zd(784, 14200, 7);
		}

		public static string hc() {
			return zc[785] ?? zd(785, 14207, 7);
		}

		public static string hD() {
			return zc[786] ?? zd(786, 14214, 24);
		}

		public static string hd() {
			return zc[787] ?? zd(787, 14238, 31);
		}

		public static string hE() {
			return zc[788] ?? zd(788, 14269, 13);
		}

		public static string he() {
			return zc[789] ?? zd(789, 14282, 13);
		}

		public static string hF() {
			return zc[790] ?? zd(790, 14295, 20);
		}

		public static string hf() {
			return zc[791] ?? zd(791, 14315, 12);
		}

		public static string hG() {
			return zc[792] ?? zd(792, 14327, 42);
		}

		public static string hg() {
			return zc[793] ?? zd(793, 14369, 36);
		}

		public static string hH() {
			return zc[794] ?? zd(794, 14405, 41);
		}

		/// <summary>
		/// hh spans 55 positions from 14446, so hI starts at 14501. Mid-sized spans like this one
		/// sit between runs of short ones and follow the same chaining rule.
		/// </summary>
		public static string hh() {
			return zc[795] ?? zd(795, 14446, 55);
		}

		public static string hI() {
			return zc[796] ?? zd(796, 14501, 36);
		}

		public static string hi() {
			return zc[797] ?? zd(797, 14537, 4);
		}

		public static string hJ() {
			return zc[798] ?? zd(798, 14541, 52);
		}

		public static string hj() {
			return zc[799] ?? zd(799, 14593, 15);
		}

		public static string hK() {
			return zc[800] ?? zd(800, 14608, 84);
		}

		public static string hk() {
			return zc[801] ?? zd(801, 14692, 31);
		}

		public static string hL() {
			return zc[802] ?? zd(802, 14723, 16);
		}

		public static string hl() {
			return zc[803] ?? zd(803, 14739, 10);
		}

		public static string hM() {
			return zc[804] ?? zd(804, 14749, 74);
		}

		public static string hm() {
			// Slot 805 spans only 2 positions, 14823 and 14824, so hN starts at 14825; short spans
			// chain exactly like long ones.
			return zc[805] ?? zd(805, 14823, 2);
		}

		public static string hN() {
			return zc[806] ?? zd(806, 14825, 90);
		}

		public static string hn() {
			return zc[807] ?? zd(807, 14915, 72);
		}

		public static string hO() {
			return zc[808] ?? zd(808, 14987, 12);
		}

		public static string ho() {
			return zc[809] ?? zd(809, 14999, 65);
		}

		public static string hP() {
			return zc[810] ?? zd(810, 15064, 95);
		}

		public static string hp() {
			return zc[811] ?? zd(811, 15159, 13);
		}

		public static string hQ() {
			return zc[812] ?? zd(812, 15172, 4);
		}

		public static string hq() {
			return zc[813] ?? zd(813, 15176, 16);
		}

		public static string hR() {
			return zc[814] ?? zd(814, 15192, 24);
		}

		public static string hr() {
			return zc[815] ?? zd(815, 15216, 30);
		}

		public static string hS() {
			return zc[816] ?? zd(816, 15246, 15);
		}

		public static string hs() {
			return zc[817] ?? zd(817, 15261, 27);
		}

		public static string hT() {
			return zc[818] ?? zd(818, 15288, 11);
		}

		public static string ht() {
			return zc[819] ?? zd(819, 15299, 13);
		}

		public static string hU() {
			return zc[820] ?? zd(820, 15312, 22);
		}

		public static string hu() {
			return zc[821] ?? zd(821, 15334, 8);
		}

		public static string hV() {
			return zc[822] ?? zd(822, 15342, 21);
		}

		public static string hv() {
			return zc[823] ?? zd(823, 15363, 3);
		}

		public static string hW() {
			// Every argument here is a compile-time constant, so each method hands zd the same
			// triple on every call; for hW that is (824, 15366, 14). Any difference between two
			// calls' results can only come from zd itself or from zc changing between them.
			return zc[824] ?? zd(824, 15366, 14);
		}

		public static string hw() {
			return zc[825] ?? zd(825, 15380, 17);
		}

		public static string hX() {
			return zc[826] ?? zd(826, 15397, 15);
		}

		public static string hx() {
			return zc[827] ?? zd(827, 15412, 13);
		}

		public static string hY() {
			return zc[828] ?? zd(828, 15425, 14);
		}

		public static string hy() {
			return zc[829] ?? zd(829, 15439, 14);
		}

		public static string hZ() {
			return zc[830] ?? zd(830, 15453, 19);
		}

		public static string hz() {
			return zc[831] ?? zd(831, 15472, 13);
		}

		/// <summary>
		/// Slot 832 moves the leading letter to I, with the pairs restarting at A. Its start 15485
		/// is hz's start 15472 plus its length 13.
		/// </summary>
		public static string IA() {
			return zc[832] ?? zd(832, 15485, 12);
		}

		public static string Ia() {
			return zc[833] ?? zd(833, 15497, 15);
		}

		public static string IB() {
			return zc[834] ?? zd(834, 15512, 16);
		}

		public static string Ib() {
			return zc[835] ?? zd(835, 15528, 27);
		}

		public static string IC() {
			return zc[836] ?? zd(836, 15555, 17);
		}

		public static string Ic() {
			return zc[837] ?? zd(837, 15572, 17);
		}

		public static string ID() {
			return zc[838] ?? zd(838, 15589, 14);
		}

		public static string Id() {
			return zc[839] ?? zd(839, 15603, 17);
		}

		public static string IE() {
			return zc[840] ?? zd(840, 15620, 27);
		}

		public static string Ie() {
			return zc[841] ?? zd(841, 15647, 111);
		}

		public static string IF() {
			return zc[842] ?? zd(842, 15758, 18);
		}

		public static string If() {
			return zc[843] ?? zd(843, 15776, 59);
		}

		public static string IG() {
			return zc[844] ?? zd(844, 15835, 102);
		}

		public static string Ig() {
			return zc[845] ?? zd(845, 15937, 112);
		}

		public static string IH() {
			// Slot 846 has length 382, the longest span in this run. Starting at 16049, it pushes
			// the next start to 16049 + 382 = 16431, which Ih uses.
			return zc[846] ?? zd(846, 16049, 382);
		}

		public static string Ih() {
			return zc[847] ?? zd(847, 16431, 4);
		}

		public static string II() {
			return zc[848] ?? zd(848, 16435, 40);
		}

		public static string Ii() {
			return zc[849] ?? zd(849, 16475, 8);
		}

		public static string IJ() {
			return zc[850] ?? zd(850, 16483, 9);
		}

		public static string Ij() {
			return zc[851] ?? zd(851, 16492, 34);
		}

		public static string IK() {
			return zc[852] ?? zd(852, 16526, 33);
		}

		public static string Ik() {
			return zc[853] ?? zd(853, 16559, 31);
		}

		public static string IL() {
			return zc[854] ?? zd(854, 16590, 2);
		}

		public static string Il() {
			return zc[855] ?? zd(855, 16592, 14);
		}

		public static string IM() {
			return zc[856] ?? zd(856, 16606, 19);
		}

		public static string Im() {
			return zc[857] ?? zd(857, 16625, 62);
		}

		public static string IN() {
			return zc[858] ?? zd(858, 16687, 32);
		}

		public static string In() {
			return zc[859] ?? zd(859, 16719, 54);
		}

		public static string IO() {
			return zc[860] ?? zd(860, 16773, 54);
		}

		/// <summary>
		/// Keeping the chain intact when a slot is added between two methods means giving it its
		/// own index and moving every later start by its length. For example, a span of 5 placed
		/// after Io, which ends at 16885, would move IP's start from 16886 to 16891, and each start
		/// after that by 5 as well.
		/// </summary>
		public static string Io() {
			return zc[861] ?? zd(861, 16827, 59);
		}

		public static string IP() {
			return zc[862] ?? zd(862, 16886, 26);
		}

		public static string Ip() {
			return zc[863] ?? zd(863, 16912, 20);
		}

		public static string IQ() {
			return zc[864] ?? zd(864, 16932, 56);
		}

		public static string Iq() {
			return zc[865] ?? zd(865, 16988, 43);
		}

		public static string IR() {
			return zc[866] ?? zd(866, 17031, 40);
		}

		public static string Ir() {
			return zc[867] ?? zd(867, 17071, 76);
		}

		public static string IS() {
			return zc[868] ?? zd(868, 17147, 26);
		}

		public static string Is() {
			return zc[869] ?? zd(869, 17173, 43);
		}

		public static string IT() {
			return zc[870] ?? zd(870, 17216, 109);
		}

		public static string It() {
			return zc[871] ?? zd(871, 17325, 33);
		}

		public static string IU() {
			return zc[872] ?? zd(872, 17358, 44);
		}

		public static string Iu() {
			return zc[873] ?? zd(873, 17402, 28);
		}

		public static string IV() {
			return zc[874] ?? zd(874, 17430, 50);
		}

		public static string Iv() {
			// Slots 875 and 876 are long neighbours of 212 and 231 positions. Iv runs from 17480
			// to 17691, and IW starts at 17692.
			return zc[875] ?? zd(875, 17480, 212);
		}

		public static string IW() {
			return zc[876] ?? zd(876, 17692, 231);
		}

		public static string Iw() {
			return zc[877] ?? zd(877, 17923, 100);
		}

		public static string IX() {
			return zc[878] ?? zd(878, 18023, 102);
		}

		public static string Ix() {
			return zc[879] ?? zd(879, 18125, 104);
		}

		public static string IY() {
			return zc[880] ?? zd(880, 18229, 129);
		}

		public static string Iy() {
			return zc[881] ?? zd(881, 18358, 119);
		}

		public static string IZ() {
			return zc[882] ?? zd(882, 18477, 111);
		}

		public static string Iz() {
			return zc[883] ?? zd(883, 18588, 117);
		}

		public static string iA() {
			return zc[884] ?? zd(884, 18705, 25);
		}

		public static string ia() {
			return zc[885] ?? zd(885, 18730, 27);
		}

		public static string iB() {
			return zc[886] ?? zd(886, 18757, 28);
		}

		public static string ib() {
			return zc[887] ?? zd(887, 18785, 89);
		}

		public static string iC() {
			return zc[888] ?? zd(888, 18874, 70);
		}

		public static string ic() {
			return zc[889] ?? zd(889, 18944, 93);
		}

		/// <summary>
		/// Slot 890 spans 271 positions from 19037, the second longest here after IH. It is
		/// followed by another long span, id, at 19308 with length 213.
		/// </summary>
		public static string iD() {
			return zc[890] ?? zd(890, 19037, 271);
		}

		public static string id() {
			return zc[891] ?? zd(891, 19308, 213);
		}

		public static string iE() {
			return zc[892] ?? zd(892, 19521, 125);
		}

		public static string ie() {
			return zc[893] ?? zd(893, 19646, 187);
		}

		public static string iF() {
			return zc[894] ?? zd(894, 19833, 45);
		}

		/// <summary>
		/// if is a C# keyword, so this method is declared with the verbatim prefix @ and callers
		/// must write vf.@if(). The prefix is not part of the name, and the slot, 895, follows iF's
		/// 894 like any other pair.
		/// </summary>
		public static string @if() {
			return zc[895] ?? zd(895, 19878, 82);
		}

		public static string iG() {
			return zc[896] ?? zd(896, 19960, 97);
		}

		public static string ig() {
			return zc[897] ?? zd(897, 20057, 70);
		}

		public static string iH() {
			return zc[898] ?? zd(898, 20127, 82);
		}

		public static string ih() {
			return zc[899] ?? zd(899, 20209, 189);
		}

		public static string iI() {
			return zc[900] ?? zd(900, 20398, 76);
		}

		public static string ii() {
			return zc[901] ?? zd(901, 20474, 234);
		}

		/// <summary>
		/// Spans from iD through im range between 45 and 271 positions. For example, ii at slot 901
		/// covers 234 positions from 20474, so iJ starts at 20708.
		/// </summary>
		public static string iJ() {
			return zc[902] ?? zd(902, 20708, 159);
		}

		public static string ij() {
			return zc[903] ?? zd(903, 20867, 189);
		}

		public static string iK() {
			return zc[904] ?? zd(904, 21056, 88);
		}

		public static string ik() {
			return zc[905] ?? zd(905, 21144, 94);
		}

		public static string iL() {
			return zc[906] ?? zd(906, 21238, 79);
		}

		public static string il() {
			return zc[907] ?? zd(907, 21317, 62);
		}

		public static string iM() {
			return zc[908] ?? zd(908, 21379, 113);
		}

		public static string im() {
			return zc[909] ?? zd(909, 21492, 191);
		}

		public static string iN() {
			return zc[910] ?? zd(910, 21683, 67);
		}

		/// <summary>
		/// in is also a keyword and needs the same @ prefix. Slot 911 starts at 21750, which is
		/// iN's 21683 plus 67.
		/// </summary>
		public static string @in() {
			return zc[911] ?? zd(911, 21750, 35);
		}

		public static string iO() {
			return zc[912] ?? zd(912, 21785, 70);
		}

		public static string io() {
			return zc[913] ?? zd(913, 21855, 44);
		}

		public static string iP() {
			return zc[914] ?? zd(914, 21899, 53);
		}

		public static string ip() {
			return zc[915] ?? zd(915, 21952, 68);
		}

		public static string iQ() {
			return zc[916] ?? zd(916, 22020, 42);
		}

		public static string iq() {
			return zc[917] ?? zd(917, 22062, 44);
		}

		public static string iR() {
			return zc[918] ?? zd(918, 22106, 84);
		}

		public static string ir() {
			return zc[919] ?? zd(919, 22190, 31);
		}

		public static string iS() {
			return zc[920] ?? zd(920, 22221, 30);
		}

		/// <summary>
		/// is is the third keyword name in this run. Slot 921 starts at 22251, which is iS's 22221
		/// plus 30, and has length 48. Names such as it or id are not keywords and need no prefix.
		/// </summary>
		public static string @is() {
			return zc[921] ?? zd(921, 22251, 48);
		}

		public static string iT() {
			return zc[922] ?? zd(922, 22299, 27);
		}

		public static string it() {
			return zc[923] ?? zd(923, 22326, 24);
		}

		public static string iU() {
			return zc[924] ?? zd(924, 22350, 52);
		}

		public static string iu() {
			return zc[925] ?? zd(925, 22402, 57);
		}

		public static string iV() {
			return zc[926] ?? zd(926, 22459, 49);
		}

		public static string iv() {
			return zc[927] ?? zd(927, 22508, 91);
		}

		public static string iW() {
			return zc[928] ?? zd(928, 22599, 48);
		}

		public static string iw() {
			// Slot 929 is two positions wide, 22647 and 22648. It sits directly before iX, one of
			// the longest spans, at 200 positions from 22649.
			return zc[929] ?? zd(929, 22647, 2);
		}

		public static string iX() {
			return zc[930] ?? zd(930, 22649, 200);
		}

		public static string ix() {
			return zc[931] ?? zd(931, 22849, 195);
		}

		public static string iY() {
			return zc[932] ?? zd(932, 23044, 34);
		}

		public static string iy() {
			return zc[933] ?? zd(933, 23078, 78);
		}

		public static string iZ() {
			return zc[934] ?? zd(934, 23156, 93);
		}

		public static string iz() {
			return zc[935] ?? zd(935, 23249, 91);
		}

		/// <summary>
		/// The leading letter moves to J at slot 936; its start 23340 is iz's 23249 plus 91.
		/// </summary>
		public static string JA() {
			return zc[936] ?? zd(936, 23340, 18);
		}

		public static string Ja() {
			return zc[937] ?? zd(937, 23358, 38);
		}

		public static string JB() {
			return zc[938] ?? zd(938, 23396, 40);
		}

		public static string Jb() {
			return zc[939] ?? zd(939, 23436, 33);
		}

		public static string JC() {
			return zc[940] ?? zd(940, 23469, 67);
		}

		public static string Jc() {
			return zc[941] ?? zd(941, 23536, 40);
		}

		/// <summary>
		/// JD through Jg alternate spans in the eighties with spans in the high thirties: 82, 37,
		/// 84, 39, 82, 37, 81 and 36 across slots 942 to 949, so Jg ends just before JH's start of
		/// 24054.
		/// </summary>
		public static string JD() {
			return zc[942] ?? zd(942, 23576, 82);
		}

		public static string Jd() {
			return zc[943] ?? zd(943, 23658, 37);
		}

		public static string JE() {
			return zc[944] ?? zd(944, 23695, 84);
		}

		public static string Je() {
			return zc[945] ?? zd(945, 23779, 39);
		}

		public static string JF() {
			return zc[946] ?? zd(946, 23818, 82);
		}

		public static string Jf() {
			return zc[947] ?? zd(947, 23900, 37);
		}

		public static string JG() {
			return zc[948] ?? zd(948, 23937, 81);
		}

		public static string Jg() {
			return zc[949] ?? zd(949, 24018, 36);
		}

		public static string JH() {
			return zc[950] ?? zd(950, 24054, 42);
		}

		public static string Jh() {
			return zc[951] ?? zd(951, 24096, 65);
		}

		public static string JI() {
			return zc[952] ?? zd(952, 24161, 39);
		}

		public static string Ji() {
			return zc[953] ?? zd(953, 24200, 24);
		}

		public static string JJ() {
			return zc[954] ?? zd(954, 24224, 41);
		}

		public static string Jj() {
			return zc[955] ?? zd(955, 24265, 51);
		}

		public static string JK() {
			return zc[956] ?? zd(956, 24316, 37);
		}

		public static string Jk() {
			return zc[957] ?? zd(957, 24353, 9);
		}

		public static string JL() {
			return zc[958] ?? zd(958, 24362, 22);
		}

		public static string Jl() {
			return zc[959] ?? zd(959, 24384, 15);
		}

		public static string JM() {
			return zc[960] ?? zd(960, 24399, 16);
		}

		public static string Jm() {
			return zc[961] ?? zd(961, 24415, 19);
		}

		public static string JN() {
			return zc[962] ?? zd(962, 24434, 21);
		}

		public static string Jn() {
			return zc[963] ?? zd(963, 24455, 11);
		}

		public static string JO() {
			return zc[964] ?? zd(964, 24466, 18);
		}

		public static string Jo() {
			return zc[965] ?? zd(965, 24484, 19);
		}

		public static string JP() {
			return zc[966] ?? zd(966, 24503, 8);
		}

		public static string Jp() {
			return zc[967] ?? zd(967, 24511, 26);
		}

		public static string JQ() {
			return zc[968] ?? zd(968, 24537, 7);
		}

		public static string Jq() {
			return zc[969] ?? zd(969, 24544, 15);
		}

		public static string JR() {
			return zc[970] ?? zd(970, 24559, 15);
		}

		public static string Jr() {
			return zc[971] ?? zd(971, 24574, 18);
		}

		public static string JS() {
			return zc[972] ?? zd(972, 24592, 23);
		}

		public static string Js() {
			return zc[973] ?? zd(973, 24615, 22);
		}

		public static string JT() {
			return zc[974] ?? zd(974, 24637, 21);
		}

		/// <summary>
		/// Jt and JU have lengths 4 and 5 and start at 24658 and 24662, so Ju starts at 24667.
		/// </summary>
		public static string Jt() {
			return zc[975] ?? zd(975, 24658, 4);
		}

		public static string JU() {
			return zc[976] ?? zd(976, 24662, 5);
		}

		public static string Ju() {
			return zc[977] ?? zd(977, 24667, 22);
		}

		public static string JV() {
			return zc[978] ?? zd(978, 24689, 31);
		}

		public static string Jv() {
			return zc[979] ?? zd(979, 24720, 12);
		}

		public static string JW() {
			return zc[980] ?? zd(980, 24732, 35);
		}

		/// <summary>
		/// Slot 981 has length 3 from 24767. JX follows at 24770 with 5 positions, and Jx starts at
		/// 24775.
		/// </summary>
		public static string Jw() {
			return zc[981] ?? zd(981, 24767, 3);
		}

		public static string JX() {
			return zc[982] ?? zd(982, 24770, 5);
		}

		public static string Jx() {
			return zc[983] ?? zd(983, 24775, 41);
		}

		public static string JY() {
			return zc[984] ?? zd(984, 24816, 18);
		}

		public static string Jy() {
			return zc[985] ?? zd(985, 24834, 7);
		}

		public static string JZ() {
			return zc[986] ?? zd(986, 24841, 8);
		}

		public static string Jz() {
			return zc[987] ?? zd(987, 24849, 7);
		}

		/// <summary>
		/// Lowercase j begins at slot 988, starting at 24856, which is Jz's start 24849 plus its
		/// length 7.
		/// </summary>
		public static string jA() {
			return zc[988] ?? zd(988, 24856, 18);
		}

		public static string ja() {
			return zc[989] ?? zd(989, 24874, 26);
		}

		public static string jB() {
			return zc[990] ?? zd(990, 24900, 34);
		}

		public static string jb() {
			return zc[991] ?? zd(991, 24934, 5);
		}

		public static string jC() {
			return zc[992] ?? zd(992, 24939, 10);
		}

		public static string jc() {
			return zc[993] ?? zd(993, 24949, 29);
		}

		public static string jD() {
			return zc[994] ?? zd(994, 24978, 11);
		}

		public static string jd() {
			return zc[995] ?? zd(995, 24989, 14);
		}

		public static string jE() {
			return zc[996] ?? zd(996, 25003, 10);
		}

		/// <summary>
		/// Slot 997 has length 1, a single position at 25013, so jF starts at 25014. jf, two slots
		/// later, is also a single position at 25021, with jG at 25022.
		/// </summary>
		public static string je() {
			return zc[997] ?? zd(997, 25013, 1);
		}

		public static string jF() {
			return zc[998] ?? zd(998, 25014, 7);
		}

		public static string jf() {
			return zc[999] ?? zd(999, 25021, 1);
		}

		public static string jG() {
			return zc[1000] ?? zd(1000, 25022, 11);
		}

		public static string jg() {
			return zc[1001] ?? zd(1001, 25033, 8);
		}

		public static string jH() {
			return zc[1002] ?? zd(1002, 25041, 4);
		}

		public static string jh() {
			return zc[1003] ?? zd(1003, 25045, 9);
		}

		/// <summary>
		/// Slot 1004 spans 47 positions from 25054, well above its short neighbours, and ji begins
		/// at 25101.
		/// </summary>
		public static string jI() {
			return zc[1004] ?? zd(1004, 25054, 47);
		}

		public static string ji() {
			return zc[1005] ?? zd(1005, 25101, 7);
		}

		public static string jJ() {
			return zc[1006] ?? zd(1006, 25108, 10);
		}

		public static string jj() {
			return zc[1007] ?? zd(1007, 25118, 25);
		}

		public static string jK() {
			return zc[1008] ?? zd(1008, 25143, 19);
		}

		public static string jk() {
			return zc[1009] ?? zd(1009, 25162, 10);
		}

		public static string jL() {
			return zc[1010] ?? zd(1010, 25172, 5);
		}

		public static string jl() {
			return zc[1011] ?? zd(1011, 25177, 24);
		}

		public static string jM() {
			return zc[1012] ?? zd(1012, 25201, 13);
		}

		public static string jm() {
			return zc[1013] ?? zd(1013, 25214, 12);
		}

		public static string jN() {
			return zc[1014] ?? zd(1014, 25226, 18);
		}

		public static string jn() {
			return zc[1015] ?? zd(1015, 25244, 12);
		}

		/// <summary>
		/// This is another one-position span: slot 1016 covers only 25256, and jo begins at 25257.
		/// </summary>
		public static string jO() {
			return zc[1016] ?? zd(1016, 25256, 1);
		}

		public static string jo() {
			return zc[1017] ?? zd(1017, 25257, 9);
		}

		public static string jP() {
			return zc[1018] ?? zd(1018, 25266, 15);
		}

		public static string jp() {
			return zc[1019] ?? zd(1019, 25281, 15);
		}

		public static string jQ() {
			return zc[1020] ?? zd(1020, 25296, 7);
		}

		public static string jq() {
			return zc[1021] ?? zd(1021, 25303, 9);
		}

		public static string jR() {
			return zc[1022] ?? zd(1022, 25312, 16);
		}

		public static string jr() {
			return zc[1023] ?? zd(1023, 25328, 16);
		}

		/// <summary>
		/// Slot 1024 starts at 25344 with length 34. The start is the running total of earlier
		/// lengths counted from 12775, not something computed from the slot number.
		/// </summary>
		public static string jS() {
			return zc[1024] ?? zd(1024, 25344, 34);
		}

		public static string js() {
			return zc[1025] ?? zd(1025, 25378, 7);
		}

		public static string jT() {
			return zc[1026] ?? zd(1026, 25385, 7);
		}

		/// <summary>
		/// Slot 1027 is the last span over 60 positions in this file, at 90 positions from 25392 up
		/// to 25481, so jU starts at 25482.
		/// </summary>
		public static string jt() {
			return zc[1027] ?? zd(1027, 25392, 90);
		}

		public static string jU() {
			return zc[1028] ?? zd(1028, 25482, 20);
		}

		public static string ju() {
			return zc[1029] ?? zd(1029, 25502, 57);
		}

		public static string jV() {
			return zc[1030] ?? zd(1030, 25559, 31);
		}

		public static string jv() {
			return zc[1031] ?? zd(1031, 25590, 5);
		}

		public static string jW() {
			return zc[1032] ?? zd(1032, 25595, 5);
		}

		public static string jw() {
			return zc[1033] ?? zd(1033, 25600, 20);
		}

		public static string jX() {
			return zc[1034] ?? zd(1034, 25620, 9);
		}

		public static string jx() {
			return zc[1035] ?? zd(1035, 25629, 12);
		}

		public static string jY() {
			return zc[1036] ?? zd(1036, 25641, 5);
		}

		public static string jy() {
			return zc[1037] ?? zd(1037, 25646, 2);
		}

		public static string jZ() {
			return zc[1038] ?? zd(1038, 25648, 13);
		}

		public static string jz() {
			return zc[1039] ?? zd(1039, 25661, 11);
		}

		/// <summary>
		/// The leading letter moves to K at slot 1040. KA and Ka both have length 9, starting at
		/// 25672 and 25681.
		/// </summary>
		public static string KA() {
			return zc[1040] ?? zd(1040, 25672, 9);
		}

		public static string Ka() {
			return zc[1041] ?? zd(1041, 25681, 9);
		}

		public static string KB() {
			return zc[1042] ?? zd(1042, 25690, 36);
		}

		public static string Kb() {
			return zc[1043] ?? zd(1043, 25726, 7);
		}

		public static string KC() {
			return zc[1044] ?? zd(1044, 25733, 18);
		}

		public static string Kc() {
			return zc[1045] ?? zd(1045, 25751, 7);
		}

		public static string KD() {
			return zc[1046] ?? zd(1046, 25758, 21);
		}

		public static string Kd() {
			return zc[1047] ?? zd(1047, 25779, 33);
		}

		public static string KE() {
			return zc[1048] ?? zd(1048, 25812, 23);
		}

		public static string Ke() {
			return zc[1049] ?? zd(1049, 25835, 6);
		}

		public static string KF() {
			return zc[1050] ?? zd(1050, 25841, 12);
		}

		public static string Kf() {
			return zc[1051] ?? zd(1051, 25853, 13);
		}

		public static string KG() {
			return zc[1052] ?? zd(1052, 25866, 17);
		}

		public static string Kg() {
			return zc[1053] ?? zd(1053, 25883, 18);
		}

		public static string KH() {
			return zc[1054] ?? zd(1054, 25901, 16);
		}

		public static string Kh() {
			return zc[1055] ?? zd(1055, 25917, 21);
		}

		public static string KI() {
			return zc[1056] ?? zd(1056, 25938, 17);
		}

		public static string Ki() {
			return zc[1057] ?? zd(1057, 25955, 11);
		}

		public static string KJ() {
			return zc[1058] ?? zd(1058, 25966, 16);
		}

		public static string Kj() {
			return zc[1059] ?? zd(1059, 25982, 24);
		}

		public static string KK() {
			return zc[1060] ?? zd(1060, 26006, 11);
		}

		public static string Kk() {
			return zc[1061] ?? zd(1061, 26017, 16);
		}

		public static string KL() {
			return zc[1062] ?? zd(1062, 26033, 22);
		}

		public static string Kl() {
			return zc[1063] ?? zd(1063, 26055, 11);
		}

		public static string KM() {
			return zc[1064] ?? zd(1064, 26066, 16);
		}

		public static string Km() {
			return zc[1065] ?? zd(1065, 26082, 18);
		}

		public static string KN() {
			return zc[1066] ?? zd(1066, 26100, 13);
		}

		public static string Kn() {
			return zc[1067] ?? zd(1067, 26113, 18);
		}

		public static string KO() {
			return zc[1068] ?? zd(1068, 26131, 5);
		}

		public static string Ko() {
			return zc[1069] ?? zd(1069, 26136, 18);
		}

		public static string KP() {
			return zc[1070] ?? zd(1070, 26154, 7);
		}

		public static string Kp() {
			return zc[1071] ?? zd(1071, 26161, 12);
		}

		public static string KQ() {
			return zc[1072] ?? zd(1072, 26173, 7);
		}

		public static string Kq() {
			return zc[1073] ?? zd(1073, 26180, 12);
		}

		public static string KR() {
			return zc[1074] ?? zd(1074, 26192, 9);
		}

		public static string Kr() {
			return zc[1075] ?? zd(1075, 26201, 16);
		}

		public static string KS() {
			return zc[1076] ?? zd(1076, 26217, 21);
		}

		public static string Ks() {
			return zc[1077] ?? zd(1077, 26238, 11);
		}

		public static string KT() {
			return zc[1078] ?? zd(1078, 26249, 14);
		}

		public static string Kt() {
			return zc[1079] ?? zd(1079, 26263, 11);
		}

		public static string KU() {
			return zc[1080] ?? zd(1080, 26274, 10);
		}

		public static string Ku() {
			return zc[1081] ?? zd(1081, 26284, 12);
		}

		/// <summary>
		/// KV and KW both cover 4 positions, at 26296 and 26337, with Kv's 37 positions between
		/// them: 26300 + 37 = 26337.
		/// </summary>
		public static string KV() {
			return zc[1082] ?? zd(1082, 26296, 4);
		}

		public static string Kv() {
			return zc[1083] ?? zd(1083, 26300, 37);
		}

		public static string KW() {
			return zc[1084] ?? zd(1084, 26337, 4);
		}

		public static string Kw() {
			return zc[1085] ?? zd(1085, 26341, 5);
		}

		public static string KX() {
			return zc[1086] ?? zd(1086, 26346, 16);
		}

		public static string Kx() {
			return zc[1087] ?? zd(1087, 26362, 13);
		}

		public static string KY() {
			return zc[1088] ?? zd(1088, 26375, 40);
		}

		public static string Ky() {
			return zc[1089] ?? zd(1089, 26415, 21);
		}

		public static string KZ() {
			return zc[1090] ?? zd(1090, 26436, 7);
		}

		public static string Kz() {
			return zc[1091] ?? zd(1091, 26443, 19);
		}

		/// <summary>
		/// Lowercase k begins at slot 1092 with start 26462, which is Kz's 26443 plus 19. The final
		/// pairs from here to km use short spans of between 4 and 26 positions.
		/// </summary>
		public static string kA() {
			return zc[1092] ?? zd(1092, 26462, 24);
		}

		public static string ka() {
			return zc[1093] ?? zd(1093, 26486, 16);
		}

		public static string kB() {
			return zc[1094] ?? zd(1094, 26502, 7);
		}

		public static string kb() {
			return zc[1095] ?? zd(1095, 26509, 19);
		}

		public static string kC() {
			return zc[1096] ?? zd(1096, 26528, 4);
		}

		public static string kc() {
			return zc[1097] ?? zd(1097, 26532, 15);
		}

		public static string kD() {
			return zc[1098] ?? zd(1098, 26547, 5);
		}

		public static string kd() {
			return zc[1099] ?? zd(1099, 26552, 17);
		}

		public static string kE() {
			return zc[1100] ?? zd(1100, 26569, 6);
		}

		public static string ke() {
			return zc[1101] ?? zd(1101, 26575, 19);
		}

		public static string kF() {
			return zc[1102] ?? zd(1102, 26594, 18);
		}

		public static string kf() {
			return zc[1103] ?? zd(1103, 26612, 9);
		}

		public static string kG() {
			return zc[1104] ?? zd(1104, 26621, 21);
		}

		public static string kg() {
			return zc[1105] ?? zd(1105, 26642, 10);
		}

		public static string kH() {
			return zc[1106] ?? zd(1106, 26652, 12);
		}

		public static string kh() {
			return zc[1107] ?? zd(1107, 26664, 22);
		}

		public static string kI() {
			return zc[1108] ?? zd(1108, 26686, 15);
		}

		public static string ki() {
			return zc[1109] ?? zd(1109, 26701, 10);
		}

		public static string kJ() {
			return zc[1110] ?? zd(1110, 26711, 26);
		}

		public static string kj() {
			return zc[1111] ?? zd(1111, 26737, 12);
		}

		public static string kK() {
			return zc[1112] ?? zd(1112, 26749, 12);
		}

		public static string kk() {
			return zc[1113] ?? zd(1113, 26761, 24);
		}

		public static string kL() {
			return zc[1114] ?? zd(1114, 26785, 10);
		}

		public static string kl() {
			return zc[1115] ?? zd(1115, 26795, 8);
		}

		public static string kM() {
			return zc[1116] ?? zd(1116, 26803, 22);
		}

		/// <summary>
		/// Slot 1117 closes the run. It starts at 26825 and covers 13 positions, so the range used
		/// by this file ends just before 26838, and 1117 is the highest zc index read here.
		/// </summary>
		public static string km() {
			return zc[1117] ?? zd(1117, 26825, 13);
		}
	}
}
