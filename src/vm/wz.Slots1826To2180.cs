namespace vm
{
	internal partial class wz
	{
		/// <summary>
		/// Every accessor in this block has the same shape. It reads slot n of abq, and only when
		/// that slot is null it calls abr with the same n, a start offset and a length. The ??
		/// operator tests for null alone, so any string already in the slot is returned without
		/// calling abr, an empty one included. This method never writes abq itself, so later calls
		/// skip abr only if something has made the slot non-null by then. If abr returns null, the
		/// caller gets null, and the next call reaches abr again. Slot numbers rise by one per
		/// accessor, from 1826 here to 2180 at the end of the block. So abq must hold more than
		/// 2180 elements, or the index read throws IndexOutOfRangeException before abr is reached.
		/// </summary>
		public static string rD()
		{
			// The offsets form one unbroken chain: each start equals the previous start plus the
			// previous length. Here 47609 + 4 = 47613, which is exactly where rd begins. Changing
			// a length or inserting an entry shifts every later start by the same amount. All
			// following calls must then be renumbered together, or spans will overlap or leave
			// gaps.
			return wz.abq[1826] ?? wz.abr(1826, 47609, 4);
		}
		/// <summary>
		/// rD and rd differ only in letter case, like most neighbouring pairs in this block. C#
		/// treats them as separate members, so renaming either one to another case variant can
		/// collide with its partner.
		/// </summary>
		public static string rd()
		{
			// The first argument to abr must match the abq index on the same line, as 1827 does
			// twice here. If the two drift apart, the null check reads one slot while abr is asked
			// for another.
			return wz.abq[1827] ?? wz.abr(1827, 47613, 4);
		}
		public static string rE()
		{
			return wz.abq[1828] ?? wz.abr(1828, 47617, 51);
		}
		public static string re()
		{
			// 162 units from 47668 end at 47829, so rF starts at 47668 + 162 = 47830.
			return wz.abq[1829] ?? wz.abr(1829, 47668, 162);
		}
		public static string rF()
		{
			return wz.abq[1830] ?? wz.abr(1830, 47830, 64);
		}
		public static string rf()
		{
			return wz.abq[1831] ?? wz.abr(1831, 47894, 30);
		}
		public static string rG()
		{
			return wz.abq[1832] ?? wz.abr(1832, 47924, 39);
		}
		public static string rg()
		{
			return wz.abq[1833] ?? wz.abr(1833, 47963, 50);
		}
		public static string rH()
		{
			return wz.abq[1834] ?? wz.abr(1834, 48013, 42);
		}
		public static string rh()
		{
			return wz.abq[1835] ?? wz.abr(1835, 48055, 7);
		}
		public static string rI()
		{
			return wz.abq[1836] ?? wz.abr(1836, 48062, 17);
		}
		public static string ri()
		{
			return wz.abq[1837] ?? wz.abr(1837, 48079, 18);
		}
		public static string rJ()
		{
			return wz.abq[1838] ?? wz.abr(1838, 48097, 14);
		}
		public static string rj()
		{
			return wz.abq[1839] ?? wz.abr(1839, 48111, 18);
		}
		public static string rK()
		{
			return wz.abq[1840] ?? wz.abr(1840, 48129, 16);
		}
		public static string rk()
		{
			return wz.abq[1841] ?? wz.abr(1841, 48145, 19);
		}
		public static string rL()
		{
			return wz.abq[1842] ?? wz.abr(1842, 48164, 3);
		}
		public static string rl()
		{
			return wz.abq[1843] ?? wz.abr(1843, 48167, 19);
		}
		public static string rM()
		{
			return wz.abq[1844] ?? wz.abr(1844, 48186, 16);
		}
		public static string rm()
		{
			return wz.abq[1845] ?? wz.abr(1845, 48202, 16);
		}
		public static string rN()
		{
			return wz.abq[1846] ?? wz.abr(1846, 48218, 12);
		}
		public static string rn()
		{
			return wz.abq[1847] ?? wz.abr(1847, 48230, 16);
		}
		public static string rO()
		{
			return wz.abq[1848] ?? wz.abr(1848, 48246, 22);
		}
		public static string ro()
		{
			return wz.abq[1849] ?? wz.abr(1849, 48268, 12);
		}
		public static string rP()
		{
			return wz.abq[1850] ?? wz.abr(1850, 48280, 18);
		}
		public static string rp()
		{
			return wz.abq[1851] ?? wz.abr(1851, 48298, 18);
		}
		public static string rQ()
		{
			return wz.abq[1852] ?? wz.abr(1852, 48316, 35);
		}
		public static string rq()
		{
			return wz.abq[1853] ?? wz.abr(1853, 48351, 17);
		}
		public static string rR()
		{
			return wz.abq[1854] ?? wz.abr(1854, 48368, 18);
		}
		public static string rr()
		{
			// This is the longest span in the block: 529 units from 48386. The next start is 48386
			// + 529 = 48915, the offset rS uses.
			return wz.abq[1855] ?? wz.abr(1855, 48386, 529);
		}
		public static string rS()
		{
			return wz.abq[1856] ?? wz.abr(1856, 48915, 45);
		}
		public static string rs()
		{
			return wz.abq[1857] ?? wz.abr(1857, 48960, 33);
		}
		public static string rT()
		{
			return wz.abq[1858] ?? wz.abr(1858, 48993, 36);
		}
		public static string rt()
		{
			return wz.abq[1859] ?? wz.abr(1859, 49029, 25);
		}
		public static string rU()
		{
			return wz.abq[1860] ?? wz.abr(1860, 49054, 34);
		}
		public static string ru()
		{
			return wz.abq[1861] ?? wz.abr(1861, 49088, 37);
		}
		public static string rV()
		{
			return wz.abq[1862] ?? wz.abr(1862, 49125, 3);
		}
		public static string rv()
		{
			// 158 units from 49128 reach 49128 + 158 = 49286, the start of rW.
			return wz.abq[1863] ?? wz.abr(1863, 49128, 158);
		}
		public static string rW()
		{
			return wz.abq[1864] ?? wz.abr(1864, 49286, 48);
		}
		public static string rw()
		{
			return wz.abq[1865] ?? wz.abr(1865, 49334, 72);
		}
		public static string rX()
		{
			return wz.abq[1866] ?? wz.abr(1866, 49406, 14);
		}
		public static string rx()
		{
			// A length of 1 is valid: this span covers only position 49420, and rY begins at
			// 49421.
			return wz.abq[1867] ?? wz.abr(1867, 49420, 1);
		}
		public static string rY()
		{
			return wz.abq[1868] ?? wz.abr(1868, 49421, 17);
		}
		public static string ry()
		{
			return wz.abq[1869] ?? wz.abr(1869, 49438, 5);
		}
		public static string rZ()
		{
			// 185 units from 49443 end just before 49628, the offset rz uses.
			return wz.abq[1870] ?? wz.abr(1870, 49443, 185);
		}
		public static string rz()
		{
			return wz.abq[1871] ?? wz.abr(1871, 49628, 6);
		}
		public static string SA()
		{
			// 179 units from 49634 give 49634 + 179 = 49813, the start of Sa.
			return wz.abq[1872] ?? wz.abr(1872, 49634, 179);
		}
		public static string Sa()
		{
			return wz.abq[1873] ?? wz.abr(1873, 49813, 3);
		}
		public static string SB()
		{
			return wz.abq[1874] ?? wz.abr(1874, 49816, 24);
		}
		public static string Sb()
		{
			return wz.abq[1875] ?? wz.abr(1875, 49840, 86);
		}
		public static string SC()
		{
			return wz.abq[1876] ?? wz.abr(1876, 49926, 68);
		}
		public static string Sc()
		{
			return wz.abq[1877] ?? wz.abr(1877, 49994, 52);
		}
		public static string SD()
		{
			return wz.abq[1878] ?? wz.abr(1878, 50046, 39);
		}
		public static string Sd()
		{
			// Sd, SE, Se and SF are four consecutive entries of length 2. They cover 50085 through
			// 50092, which is why Sf starts at 50093.
			return wz.abq[1879] ?? wz.abr(1879, 50085, 2);
		}
		public static string SE()
		{
			return wz.abq[1880] ?? wz.abr(1880, 50087, 2);
		}
		public static string Se()
		{
			return wz.abq[1881] ?? wz.abr(1881, 50089, 2);
		}
		public static string SF()
		{
			return wz.abq[1882] ?? wz.abr(1882, 50091, 2);
		}
		public static string Sf()
		{
			return wz.abq[1883] ?? wz.abr(1883, 50093, 30);
		}
		public static string SG()
		{
			return wz.abq[1884] ?? wz.abr(1884, 50123, 2);
		}
		public static string Sg()
		{
			return wz.abq[1885] ?? wz.abr(1885, 50125, 62);
		}
		public static string SH()
		{
			return wz.abq[1886] ?? wz.abr(1886, 50187, 119);
		}
		public static string Sh()
		{
			return wz.abq[1887] ?? wz.abr(1887, 50306, 102);
		}
		public static string SI()
		{
			return wz.abq[1888] ?? wz.abr(1888, 50408, 21);
		}
		public static string Si()
		{
			return wz.abq[1889] ?? wz.abr(1889, 50429, 19);
		}
		public static string SJ()
		{
			return wz.abq[1890] ?? wz.abr(1890, 50448, 22);
		}
		public static string Sj()
		{
			return wz.abq[1891] ?? wz.abr(1891, 50470, 17);
		}
		public static string SK()
		{
			return wz.abq[1892] ?? wz.abr(1892, 50487, 9);
		}
		public static string Sk()
		{
			return wz.abq[1893] ?? wz.abr(1893, 50496, 69);
		}
		public static string SL()
		{
			return wz.abq[1894] ?? wz.abr(1894, 50565, 72);
		}
		public static string Sl()
		{
			return wz.abq[1895] ?? wz.abr(1895, 50637, 37);
		}
		public static string SM()
		{
			// 135 units from 50674 give 50674 + 135 = 50809, the start of Sm.
			return wz.abq[1896] ?? wz.abr(1896, 50674, 135);
		}
		public static string Sm()
		{
			return wz.abq[1897] ?? wz.abr(1897, 50809, 34);
		}
		public static string SN()
		{
			return wz.abq[1898] ?? wz.abr(1898, 50843, 13);
		}
		public static string Sn()
		{
			return wz.abq[1899] ?? wz.abr(1899, 50856, 36);
		}
		public static string SO()
		{
			return wz.abq[1900] ?? wz.abr(1900, 50892, 35);
		}
		public static string So()
		{
			return wz.abq[1901] ?? wz.abr(1901, 50927, 37);
		}
		public static string SP()
		{
			return wz.abq[1902] ?? wz.abr(1902, 50964, 42);
		}
		public static string Sp()
		{
			return wz.abq[1903] ?? wz.abr(1903, 51006, 37);
		}
		public static string SQ()
		{
			return wz.abq[1904] ?? wz.abr(1904, 51043, 41);
		}
		public static string Sq()
		{
			return wz.abq[1905] ?? wz.abr(1905, 51084, 43);
		}
		public static string SR()
		{
			return wz.abq[1906] ?? wz.abr(1906, 51127, 40);
		}
		public static string Sr()
		{
			return wz.abq[1907] ?? wz.abr(1907, 51167, 44);
		}
		public static string SS()
		{
			return wz.abq[1908] ?? wz.abr(1908, 51211, 35);
		}
		public static string Ss()
		{
			return wz.abq[1909] ?? wz.abr(1909, 51246, 38);
		}
		public static string ST()
		{
			return wz.abq[1910] ?? wz.abr(1910, 51284, 41);
		}
		public static string St()
		{
			return wz.abq[1911] ?? wz.abr(1911, 51325, 49);
		}
		public static string SU()
		{
			return wz.abq[1912] ?? wz.abr(1912, 51374, 52);
		}
		public static string Su()
		{
			return wz.abq[1913] ?? wz.abr(1913, 51426, 59);
		}
		public static string SV()
		{
			return wz.abq[1914] ?? wz.abr(1914, 51485, 39);
		}
		public static string Sv()
		{
			return wz.abq[1915] ?? wz.abr(1915, 51524, 38);
		}
		public static string SW()
		{
			return wz.abq[1916] ?? wz.abr(1916, 51562, 64);
		}
		public static string Sw()
		{
			return wz.abq[1917] ?? wz.abr(1917, 51626, 66);
		}
		public static string SX()
		{
			return wz.abq[1918] ?? wz.abr(1918, 51692, 37);
		}
		public static string Sx()
		{
			return wz.abq[1919] ?? wz.abr(1919, 51729, 67);
		}
		public static string SY()
		{
			return wz.abq[1920] ?? wz.abr(1920, 51796, 49);
		}
		public static string Sy()
		{
			return wz.abq[1921] ?? wz.abr(1921, 51845, 4);
		}
		public static string SZ()
		{
			return wz.abq[1922] ?? wz.abr(1922, 51849, 59);
		}
		public static string Sz()
		{
			return wz.abq[1923] ?? wz.abr(1923, 51908, 52);
		}
		public static string sA()
		{
			return wz.abq[1924] ?? wz.abr(1924, 51960, 14);
		}
		public static string sa()
		{
			return wz.abq[1925] ?? wz.abr(1925, 51974, 10);
		}
		public static string sB()
		{
			return wz.abq[1926] ?? wz.abr(1926, 51984, 64);
		}
		public static string sb()
		{
			return wz.abq[1927] ?? wz.abr(1927, 52048, 66);
		}
		public static string sC()
		{
			return wz.abq[1928] ?? wz.abr(1928, 52114, 114);
		}
		public static string sc()
		{
			// 127 units from 52228 end at 52354, so sD starts at 52355.
			return wz.abq[1929] ?? wz.abr(1929, 52228, 127);
		}
		public static string sD()
		{
			return wz.abq[1930] ?? wz.abr(1930, 52355, 67);
		}
		public static string sd()
		{
			return wz.abq[1931] ?? wz.abr(1931, 52422, 69);
		}
		public static string sE()
		{
			return wz.abq[1932] ?? wz.abr(1932, 52491, 61);
		}
		public static string se()
		{
			return wz.abq[1933] ?? wz.abr(1933, 52552, 89);
		}
		public static string sF()
		{
			return wz.abq[1934] ?? wz.abr(1934, 52641, 59);
		}
		public static string sf()
		{
			return wz.abq[1935] ?? wz.abr(1935, 52700, 30);
		}
		public static string sG()
		{
			return wz.abq[1936] ?? wz.abr(1936, 52730, 19);
		}
		public static string sg()
		{
			return wz.abq[1937] ?? wz.abr(1937, 52749, 9);
		}
		public static string sH()
		{
			// sH covers the single position 52758, so sh starts one unit later, at 52759.
			return wz.abq[1938] ?? wz.abr(1938, 52758, 1);
		}
		public static string sh()
		{
			return wz.abq[1939] ?? wz.abr(1939, 52759, 41);
		}
		public static string sI()
		{
			return wz.abq[1940] ?? wz.abr(1940, 52800, 49);
		}
		public static string si()
		{
			return wz.abq[1941] ?? wz.abr(1941, 52849, 18);
		}
		public static string sJ()
		{
			return wz.abq[1942] ?? wz.abr(1942, 52867, 12);
		}
		public static string sj()
		{
			return wz.abq[1943] ?? wz.abr(1943, 52879, 5);
		}
		public static string sK()
		{
			return wz.abq[1944] ?? wz.abr(1944, 52884, 40);
		}
		public static string sk()
		{
			return wz.abq[1945] ?? wz.abr(1945, 52924, 17);
		}
		public static string sL()
		{
			return wz.abq[1946] ?? wz.abr(1946, 52941, 8);
		}
		public static string sl()
		{
			// sl and sM each take one unit, 52949 and 52950, which puts the start of sm at 52951.
			return wz.abq[1947] ?? wz.abr(1947, 52949, 1);
		}
		public static string sM()
		{
			return wz.abq[1948] ?? wz.abr(1948, 52950, 1);
		}
		public static string sm()
		{
			return wz.abq[1949] ?? wz.abr(1949, 52951, 88);
		}
		public static string sN()
		{
			return wz.abq[1950] ?? wz.abr(1950, 53039, 26);
		}
		public static string sn()
		{
			return wz.abq[1951] ?? wz.abr(1951, 53065, 8);
		}
		public static string sO()
		{
			return wz.abq[1952] ?? wz.abr(1952, 53073, 7);
		}
		public static string so()
		{
			return wz.abq[1953] ?? wz.abr(1953, 53080, 12);
		}
		public static string sP()
		{
			return wz.abq[1954] ?? wz.abr(1954, 53092, 13);
		}
		public static string sp()
		{
			return wz.abq[1955] ?? wz.abr(1955, 53105, 12);
		}
		public static string sQ()
		{
			return wz.abq[1956] ?? wz.abr(1956, 53117, 11);
		}
		public static string sq()
		{
			return wz.abq[1957] ?? wz.abr(1957, 53128, 14);
		}
		public static string sR()
		{
			return wz.abq[1958] ?? wz.abr(1958, 53142, 14);
		}
		public static string sr()
		{
			return wz.abq[1959] ?? wz.abr(1959, 53156, 15);
		}
		public static string sS()
		{
			// sS spans 219 units from 53171, and 53171 + 219 = 53390 is where ss begins. After
			// ss's 9 units, sT takes another 209, from 53399 to just before 53608.
			return wz.abq[1960] ?? wz.abr(1960, 53171, 219);
		}
		public static string ss()
		{
			return wz.abq[1961] ?? wz.abr(1961, 53390, 9);
		}
		public static string sT()
		{
			return wz.abq[1962] ?? wz.abr(1962, 53399, 209);
		}
		public static string st()
		{
			return wz.abq[1963] ?? wz.abr(1963, 53608, 84);
		}
		public static string sU()
		{
			return wz.abq[1964] ?? wz.abr(1964, 53692, 11);
		}
		public static string su()
		{
			return wz.abq[1965] ?? wz.abr(1965, 53703, 74);
		}
		public static string sV()
		{
			return wz.abq[1966] ?? wz.abr(1966, 53777, 6);
		}
		public static string sv()
		{
			return wz.abq[1967] ?? wz.abr(1967, 53783, 15);
		}
		public static string sW()
		{
			return wz.abq[1968] ?? wz.abr(1968, 53798, 15);
		}
		public static string sw()
		{
			return wz.abq[1969] ?? wz.abr(1969, 53813, 11);
		}
		public static string sX()
		{
			return wz.abq[1970] ?? wz.abr(1970, 53824, 8);
		}
		public static string sx()
		{
			return wz.abq[1971] ?? wz.abr(1971, 53832, 8);
		}
		public static string sY()
		{
			return wz.abq[1972] ?? wz.abr(1972, 53840, 6);
		}
		public static string sy()
		{
			return wz.abq[1973] ?? wz.abr(1973, 53846, 8);
		}
		public static string sZ()
		{
			return wz.abq[1974] ?? wz.abr(1974, 53854, 12);
		}
		public static string sz()
		{
			return wz.abq[1975] ?? wz.abr(1975, 53866, 11);
		}
		public static string TA()
		{
			return wz.abq[1976] ?? wz.abr(1976, 53877, 15);
		}
		public static string Ta()
		{
			return wz.abq[1977] ?? wz.abr(1977, 53892, 13);
		}
		public static string TB()
		{
			return wz.abq[1978] ?? wz.abr(1978, 53905, 8);
		}
		public static string Tb()
		{
			return wz.abq[1979] ?? wz.abr(1979, 53913, 9);
		}
		public static string TC()
		{
			return wz.abq[1980] ?? wz.abr(1980, 53922, 8);
		}
		public static string Tc()
		{
			return wz.abq[1981] ?? wz.abr(1981, 53930, 12);
		}
		public static string TD()
		{
			return wz.abq[1982] ?? wz.abr(1982, 53942, 9);
		}
		public static string Td()
		{
			return wz.abq[1983] ?? wz.abr(1983, 53951, 10);
		}
		public static string TE()
		{
			return wz.abq[1984] ?? wz.abr(1984, 53961, 13);
		}
		public static string Te()
		{
			return wz.abq[1985] ?? wz.abr(1985, 53974, 14);
		}
		public static string TF()
		{
			return wz.abq[1986] ?? wz.abr(1986, 53988, 16);
		}
		public static string Tf()
		{
			return wz.abq[1987] ?? wz.abr(1987, 54004, 15);
		}
		public static string TG()
		{
			return wz.abq[1988] ?? wz.abr(1988, 54019, 13);
		}
		public static string Tg()
		{
			return wz.abq[1989] ?? wz.abr(1989, 54032, 17);
		}
		public static string TH()
		{
			return wz.abq[1990] ?? wz.abr(1990, 54049, 13);
		}
		public static string Th()
		{
			// Th and TI each cover a single unit, 54062 and 54063. That places Ti at 54064.
			return wz.abq[1991] ?? wz.abr(1991, 54062, 1);
		}
		public static string TI()
		{
			return wz.abq[1992] ?? wz.abr(1992, 54063, 1);
		}
		public static string Ti()
		{
			return wz.abq[1993] ?? wz.abr(1993, 54064, 79);
		}
		public static string TJ()
		{
			return wz.abq[1994] ?? wz.abr(1994, 54143, 106);
		}
		public static string Tj()
		{
			return wz.abq[1995] ?? wz.abr(1995, 54249, 73);
		}
		public static string TK()
		{
			// 123 units from 54322 give 54322 + 123 = 54445, the start of Tk.
			return wz.abq[1996] ?? wz.abr(1996, 54322, 123);
		}
		public static string Tk()
		{
			return wz.abq[1997] ?? wz.abr(1997, 54445, 90);
		}
		public static string TL()
		{
			return wz.abq[1998] ?? wz.abr(1998, 54535, 103);
		}
		public static string Tl()
		{
			return wz.abq[1999] ?? wz.abr(1999, 54638, 70);
		}
		public static string TM()
		{
			return wz.abq[2000] ?? wz.abr(2000, 54708, 34);
		}
		public static string Tm()
		{
			return wz.abq[2001] ?? wz.abr(2001, 54742, 33);
		}
		public static string TN()
		{
			return wz.abq[2002] ?? wz.abr(2002, 54775, 19);
		}
		public static string Tn()
		{
			return wz.abq[2003] ?? wz.abr(2003, 54794, 9);
		}
		public static string TO()
		{
			return wz.abq[2004] ?? wz.abr(2004, 54803, 9);
		}
		public static string To()
		{
			return wz.abq[2005] ?? wz.abr(2005, 54812, 22);
		}
		public static string TP()
		{
			return wz.abq[2006] ?? wz.abr(2006, 54834, 18);
		}
		public static string Tp()
		{
			return wz.abq[2007] ?? wz.abr(2007, 54852, 15);
		}
		public static string TQ()
		{
			return wz.abq[2008] ?? wz.abr(2008, 54867, 18);
		}
		public static string Tq()
		{
			return wz.abq[2009] ?? wz.abr(2009, 54885, 18);
		}
		public static string TR()
		{
			return wz.abq[2010] ?? wz.abr(2010, 54903, 13);
		}
		public static string Tr()
		{
			return wz.abq[2011] ?? wz.abr(2011, 54916, 10);
		}
		public static string TS()
		{
			return wz.abq[2012] ?? wz.abr(2012, 54926, 21);
		}
		public static string Ts()
		{
			return wz.abq[2013] ?? wz.abr(2013, 54947, 19);
		}
		public static string TT()
		{
			return wz.abq[2014] ?? wz.abr(2014, 54966, 86);
		}
		public static string Tt()
		{
			return wz.abq[2015] ?? wz.abr(2015, 55052, 85);
		}
		public static string TU()
		{
			return wz.abq[2016] ?? wz.abr(2016, 55137, 6);
		}
		public static string Tu()
		{
			return wz.abq[2017] ?? wz.abr(2017, 55143, 17);
		}
		public static string TV()
		{
			return wz.abq[2018] ?? wz.abr(2018, 55160, 8);
		}
		public static string Tv()
		{
			return wz.abq[2019] ?? wz.abr(2019, 55168, 6);
		}
		public static string TW()
		{
			return wz.abq[2020] ?? wz.abr(2020, 55174, 10);
		}
		public static string Tw()
		{
			return wz.abq[2021] ?? wz.abr(2021, 55184, 21);
		}
		public static string TX()
		{
			return wz.abq[2022] ?? wz.abr(2022, 55205, 16);
		}
		public static string Tx()
		{
			return wz.abq[2023] ?? wz.abr(2023, 55221, 9);
		}
		public static string TY()
		{
			return wz.abq[2024] ?? wz.abr(2024, 55230, 12);
		}
		public static string Ty()
		{
			return wz.abq[2025] ?? wz.abr(2025, 55242, 32);
		}
		public static string TZ()
		{
			return wz.abq[2026] ?? wz.abr(2026, 55274, 25);
		}
		/// <summary>
		/// From Tz onward the lengths run 4, 4, 4, 1, 4, 1, 4, 1, 4. Tz, tA and ta take 4 each from
		/// 55299, 55303 and 55307. tB takes the single unit 55311, tb takes 4 from 55312, and so
		/// on, until td ends at 55325 and tE starts at 55326.
		/// </summary>
		public static string Tz()
		{
			return wz.abq[2027] ?? wz.abr(2027, 55299, 4);
		}
		public static string tA()
		{
			return wz.abq[2028] ?? wz.abr(2028, 55303, 4);
		}
		public static string ta()
		{
			return wz.abq[2029] ?? wz.abr(2029, 55307, 4);
		}
		public static string tB()
		{
			return wz.abq[2030] ?? wz.abr(2030, 55311, 1);
		}
		public static string tb()
		{
			return wz.abq[2031] ?? wz.abr(2031, 55312, 4);
		}
		public static string tC()
		{
			return wz.abq[2032] ?? wz.abr(2032, 55316, 1);
		}
		public static string tc()
		{
			return wz.abq[2033] ?? wz.abr(2033, 55317, 4);
		}
		public static string tD()
		{
			return wz.abq[2034] ?? wz.abr(2034, 55321, 1);
		}
		public static string td()
		{
			return wz.abq[2035] ?? wz.abr(2035, 55322, 4);
		}
		public static string tE()
		{
			return wz.abq[2036] ?? wz.abr(2036, 55326, 9);
		}
		public static string te()
		{
			return wz.abq[2037] ?? wz.abr(2037, 55335, 13);
		}
		public static string tF()
		{
			return wz.abq[2038] ?? wz.abr(2038, 55348, 7);
		}
		public static string tf()
		{
			return wz.abq[2039] ?? wz.abr(2039, 55355, 10);
		}
		public static string tG()
		{
			return wz.abq[2040] ?? wz.abr(2040, 55365, 13);
		}
		public static string tg()
		{
			return wz.abq[2041] ?? wz.abr(2041, 55378, 10);
		}
		public static string tH()
		{
			return wz.abq[2042] ?? wz.abr(2042, 55388, 9);
		}
		public static string th()
		{
			return wz.abq[2043] ?? wz.abr(2043, 55397, 10);
		}
		public static string tI()
		{
			return wz.abq[2044] ?? wz.abr(2044, 55407, 11);
		}
		public static string ti()
		{
			return wz.abq[2045] ?? wz.abr(2045, 55418, 11);
		}
		public static string tJ()
		{
			return wz.abq[2046] ?? wz.abr(2046, 55429, 14);
		}
		public static string tj()
		{
			return wz.abq[2047] ?? wz.abr(2047, 55443, 13);
		}
		public static string tK()
		{
			return wz.abq[2048] ?? wz.abr(2048, 55456, 16);
		}
		public static string tk()
		{
			return wz.abq[2049] ?? wz.abr(2049, 55472, 11);
		}
		public static string tL()
		{
			return wz.abq[2050] ?? wz.abr(2050, 55483, 14);
		}
		public static string tl()
		{
			return wz.abq[2051] ?? wz.abr(2051, 55497, 11);
		}
		public static string tM()
		{
			return wz.abq[2052] ?? wz.abr(2052, 55508, 12);
		}
		public static string tm()
		{
			return wz.abq[2053] ?? wz.abr(2053, 55520, 14);
		}
		public static string tN()
		{
			return wz.abq[2054] ?? wz.abr(2054, 55534, 21);
		}
		public static string tn()
		{
			return wz.abq[2055] ?? wz.abr(2055, 55555, 15);
		}
		public static string tO()
		{
			return wz.abq[2056] ?? wz.abr(2056, 55570, 1);
		}
		public static string to()
		{
			return wz.abq[2057] ?? wz.abr(2057, 55571, 16);
		}
		public static string tP()
		{
			return wz.abq[2058] ?? wz.abr(2058, 55587, 10);
		}
		public static string tp()
		{
			return wz.abq[2059] ?? wz.abr(2059, 55597, 11);
		}
		public static string tQ()
		{
			return wz.abq[2060] ?? wz.abr(2060, 55608, 9);
		}
		public static string tq()
		{
			return wz.abq[2061] ?? wz.abr(2061, 55617, 16);
		}
		public static string tR()
		{
			return wz.abq[2062] ?? wz.abr(2062, 55633, 10);
		}
		public static string tr()
		{
			return wz.abq[2063] ?? wz.abr(2063, 55643, 21);
		}
		public static string tS()
		{
			return wz.abq[2064] ?? wz.abr(2064, 55664, 17);
		}
		public static string ts()
		{
			return wz.abq[2065] ?? wz.abr(2065, 55681, 18);
		}
		public static string tT()
		{
			return wz.abq[2066] ?? wz.abr(2066, 55699, 20);
		}
		public static string tt()
		{
			return wz.abq[2067] ?? wz.abr(2067, 55719, 20);
		}
		public static string tU()
		{
			return wz.abq[2068] ?? wz.abr(2068, 55739, 5);
		}
		public static string tu()
		{
			return wz.abq[2069] ?? wz.abr(2069, 55744, 21);
		}
		public static string tV()
		{
			return wz.abq[2070] ?? wz.abr(2070, 55765, 17);
		}
		public static string tv()
		{
			return wz.abq[2071] ?? wz.abr(2071, 55782, 15);
		}
		public static string tW()
		{
			return wz.abq[2072] ?? wz.abr(2072, 55797, 19);
		}
		public static string tw()
		{
			return wz.abq[2073] ?? wz.abr(2073, 55816, 15);
		}
		public static string tX()
		{
			return wz.abq[2074] ?? wz.abr(2074, 55831, 13);
		}
		public static string tx()
		{
			return wz.abq[2075] ?? wz.abr(2075, 55844, 19);
		}
		public static string tY()
		{
			return wz.abq[2076] ?? wz.abr(2076, 55863, 10);
		}
		public static string ty()
		{
			return wz.abq[2077] ?? wz.abr(2077, 55873, 12);
		}
		public static string tZ()
		{
			return wz.abq[2078] ?? wz.abr(2078, 55885, 8);
		}
		public static string tz()
		{
			return wz.abq[2079] ?? wz.abr(2079, 55893, 11);
		}
		public static string UA()
		{
			return wz.abq[2080] ?? wz.abr(2080, 55904, 16);
		}
		public static string Ua()
		{
			return wz.abq[2081] ?? wz.abr(2081, 55920, 11);
		}
		public static string UB()
		{
			return wz.abq[2082] ?? wz.abr(2082, 55931, 18);
		}
		public static string Ub()
		{
			return wz.abq[2083] ?? wz.abr(2083, 55949, 13);
		}
		public static string UC()
		{
			return wz.abq[2084] ?? wz.abr(2084, 55962, 17);
		}
		public static string Uc()
		{
			return wz.abq[2085] ?? wz.abr(2085, 55979, 7);
		}
		public static string UD()
		{
			return wz.abq[2086] ?? wz.abr(2086, 55986, 7);
		}
		public static string Ud()
		{
			return wz.abq[2087] ?? wz.abr(2087, 55993, 31);
		}
		public static string UE()
		{
			return wz.abq[2088] ?? wz.abr(2088, 56024, 19);
		}
		public static string Ue()
		{
			return wz.abq[2089] ?? wz.abr(2089, 56043, 10);
		}
		public static string UF()
		{
			return wz.abq[2090] ?? wz.abr(2090, 56053, 22);
		}
		public static string Uf()
		{
			return wz.abq[2091] ?? wz.abr(2091, 56075, 22);
		}
		public static string UG()
		{
			return wz.abq[2092] ?? wz.abr(2092, 56097, 18);
		}
		public static string Ug()
		{
			return wz.abq[2093] ?? wz.abr(2093, 56115, 19);
		}
		public static string UH()
		{
			return wz.abq[2094] ?? wz.abr(2094, 56134, 18);
		}
		public static string Uh()
		{
			return wz.abq[2095] ?? wz.abr(2095, 56152, 20);
		}
		public static string UI()
		{
			return wz.abq[2096] ?? wz.abr(2096, 56172, 18);
		}
		public static string Ui()
		{
			return wz.abq[2097] ?? wz.abr(2097, 56190, 17);
		}
		public static string UJ()
		{
			return wz.abq[2098] ?? wz.abr(2098, 56207, 17);
		}
		public static string Uj()
		{
			return wz.abq[2099] ?? wz.abr(2099, 56224, 16);
		}
		public static string UK()
		{
			return wz.abq[2100] ?? wz.abr(2100, 56240, 20);
		}
		public static string Uk()
		{
			return wz.abq[2101] ?? wz.abr(2101, 56260, 19);
		}
		public static string UL()
		{
			return wz.abq[2102] ?? wz.abr(2102, 56279, 19);
		}
		public static string Ul()
		{
			return wz.abq[2103] ?? wz.abr(2103, 56298, 18);
		}
		public static string UM()
		{
			return wz.abq[2104] ?? wz.abr(2104, 56316, 13);
		}
		public static string Um()
		{
			return wz.abq[2105] ?? wz.abr(2105, 56329, 18);
		}
		public static string UN()
		{
			return wz.abq[2106] ?? wz.abr(2106, 56347, 18);
		}
		public static string Un()
		{
			return wz.abq[2107] ?? wz.abr(2107, 56365, 17);
		}
		public static string UO()
		{
			return wz.abq[2108] ?? wz.abr(2108, 56382, 13);
		}
		public static string Uo()
		{
			return wz.abq[2109] ?? wz.abr(2109, 56395, 8);
		}
		public static string UP()
		{
			return wz.abq[2110] ?? wz.abr(2110, 56403, 8);
		}
		public static string Up()
		{
			return wz.abq[2111] ?? wz.abr(2111, 56411, 7);
		}
		public static string UQ()
		{
			return wz.abq[2112] ?? wz.abr(2112, 56418, 37);
		}
		public static string Uq()
		{
			return wz.abq[2113] ?? wz.abr(2113, 56455, 76);
		}
		public static string UR()
		{
			return wz.abq[2114] ?? wz.abr(2114, 56531, 67);
		}
		public static string Ur()
		{
			return wz.abq[2115] ?? wz.abr(2115, 56598, 57);
		}
		public static string US()
		{
			return wz.abq[2116] ?? wz.abr(2116, 56655, 29);
		}
		public static string Us()
		{
			return wz.abq[2117] ?? wz.abr(2117, 56684, 56);
		}
		public static string UT()
		{
			return wz.abq[2118] ?? wz.abr(2118, 56740, 39);
		}
		public static string Ut()
		{
			return wz.abq[2119] ?? wz.abr(2119, 56779, 22);
		}
		public static string UU()
		{
			return wz.abq[2120] ?? wz.abr(2120, 56801, 29);
		}
		public static string Uu()
		{
			return wz.abq[2121] ?? wz.abr(2121, 56830, 76);
		}
		public static string UV()
		{
			return wz.abq[2122] ?? wz.abr(2122, 56906, 19);
		}
		public static string Uv()
		{
			return wz.abq[2123] ?? wz.abr(2123, 56925, 16);
		}
		public static string UW()
		{
			// 194 units from 56941 give 56941 + 194 = 57135, the start of Uw.
			return wz.abq[2124] ?? wz.abr(2124, 56941, 194);
		}
		public static string Uw()
		{
			return wz.abq[2125] ?? wz.abr(2125, 57135, 84);
		}
		public static string UX()
		{
			return wz.abq[2126] ?? wz.abr(2126, 57219, 14);
		}
		public static string Ux()
		{
			return wz.abq[2127] ?? wz.abr(2127, 57233, 16);
		}
		public static string UY()
		{
			return wz.abq[2128] ?? wz.abr(2128, 57249, 84);
		}
		public static string Uy()
		{
			// Uy holds 204 units from 57333, and 57333 + 204 = 57537 is where UZ begins.
			return wz.abq[2129] ?? wz.abr(2129, 57333, 204);
		}
		public static string UZ()
		{
			return wz.abq[2130] ?? wz.abr(2130, 57537, 77);
		}
		public static string Uz()
		{
			return wz.abq[2131] ?? wz.abr(2131, 57614, 40);
		}
		public static string uA()
		{
			return wz.abq[2132] ?? wz.abr(2132, 57654, 18);
		}
		public static string ua()
		{
			return wz.abq[2133] ?? wz.abr(2133, 57672, 14);
		}
		public static string uB()
		{
			return wz.abq[2134] ?? wz.abr(2134, 57686, 9);
		}
		public static string ub()
		{
			return wz.abq[2135] ?? wz.abr(2135, 57695, 59);
		}
		public static string uC()
		{
			return wz.abq[2136] ?? wz.abr(2136, 57754, 23);
		}
		public static string uc()
		{
			return wz.abq[2137] ?? wz.abr(2137, 57777, 22);
		}
		public static string uD()
		{
			return wz.abq[2138] ?? wz.abr(2138, 57799, 15);
		}
		public static string ud()
		{
			return wz.abq[2139] ?? wz.abr(2139, 57814, 16);
		}
		public static string uE()
		{
			return wz.abq[2140] ?? wz.abr(2140, 57830, 90);
		}
		public static string ue()
		{
			return wz.abq[2141] ?? wz.abr(2141, 57920, 97);
		}
		public static string uF()
		{
			return wz.abq[2142] ?? wz.abr(2142, 58017, 108);
		}
		public static string uf()
		{
			return wz.abq[2143] ?? wz.abr(2143, 58125, 6);
		}
		public static string uG()
		{
			return wz.abq[2144] ?? wz.abr(2144, 58131, 20);
		}
		public static string ug()
		{
			return wz.abq[2145] ?? wz.abr(2145, 58151, 7);
		}
		public static string uH()
		{
			return wz.abq[2146] ?? wz.abr(2146, 58158, 22);
		}
		public static string uh()
		{
			return wz.abq[2147] ?? wz.abr(2147, 58180, 2);
		}
		public static string uI()
		{
			return wz.abq[2148] ?? wz.abr(2148, 58182, 3);
		}
		public static string ui()
		{
			return wz.abq[2149] ?? wz.abr(2149, 58185, 92);
		}
		public static string uJ()
		{
			return wz.abq[2150] ?? wz.abr(2150, 58277, 59);
		}
		public static string uj()
		{
			return wz.abq[2151] ?? wz.abr(2151, 58336, 9);
		}
		public static string uK()
		{
			return wz.abq[2152] ?? wz.abr(2152, 58345, 14);
		}
		public static string uk()
		{
			return wz.abq[2153] ?? wz.abr(2153, 58359, 14);
		}
		public static string uL()
		{
			return wz.abq[2154] ?? wz.abr(2154, 58373, 10);
		}
		public static string ul()
		{
			return wz.abq[2155] ?? wz.abr(2155, 58383, 26);
		}
		public static string uM()
		{
			return wz.abq[2156] ?? wz.abr(2156, 58409, 12);
		}
		public static string um()
		{
			return wz.abq[2157] ?? wz.abr(2157, 58421, 11);
		}
		public static string uN()
		{
			return wz.abq[2158] ?? wz.abr(2158, 58432, 14);
		}
		public static string un()
		{
			return wz.abq[2159] ?? wz.abr(2159, 58446, 75);
		}
		public static string uO()
		{
			return wz.abq[2160] ?? wz.abr(2160, 58521, 6);
		}
		public static string uo()
		{
			return wz.abq[2161] ?? wz.abr(2161, 58527, 7);
		}
		public static string uP()
		{
			return wz.abq[2162] ?? wz.abr(2162, 58534, 74);
		}
		public static string up()
		{
			return wz.abq[2163] ?? wz.abr(2163, 58608, 14);
		}
		public static string uQ()
		{
			return wz.abq[2164] ?? wz.abr(2164, 58622, 18);
		}
		public static string uq()
		{
			return wz.abq[2165] ?? wz.abr(2165, 58640, 14);
		}
		public static string uR()
		{
			return wz.abq[2166] ?? wz.abr(2166, 58654, 92);
		}
		public static string ur()
		{
			return wz.abq[2167] ?? wz.abr(2167, 58746, 106);
		}
		public static string uS()
		{
			return wz.abq[2168] ?? wz.abr(2168, 58852, 12);
		}
		public static string us()
		{
			return wz.abq[2169] ?? wz.abr(2169, 58864, 81);
		}
		public static string uT()
		{
			return wz.abq[2170] ?? wz.abr(2170, 58945, 109);
		}
		public static string ut()
		{
			return wz.abq[2171] ?? wz.abr(2171, 59054, 22);
		}
		public static string uU()
		{
			return wz.abq[2172] ?? wz.abr(2172, 59076, 10);
		}
		public static string uu()
		{
			return wz.abq[2173] ?? wz.abr(2173, 59086, 9);
		}
		public static string uV()
		{
			return wz.abq[2174] ?? wz.abr(2174, 59095, 8);
		}
		public static string uv()
		{
			return wz.abq[2175] ?? wz.abr(2175, 59103, 20);
		}
		public static string uW()
		{
			return wz.abq[2176] ?? wz.abr(2176, 59123, 10);
		}
		public static string uw()
		{
			return wz.abq[2177] ?? wz.abr(2177, 59133, 33);
		}
		public static string uX()
		{
			return wz.abq[2178] ?? wz.abr(2178, 59166, 14);
		}
		public static string ux()
		{
			return wz.abq[2179] ?? wz.abr(2179, 59180, 14);
		}
		public static string uY()
		{
			// This is the last entry of the block: 10 units from 59194, so the chain ends at 59194
			// + 10 = 59204. Across slots 1826 to 2180, the 355 entries cover 59204 - 47609 = 11595
			// units with no gap or overlap.
			return wz.abq[2180] ?? wz.abr(2180, 59194, 10);
		}
	}
}
