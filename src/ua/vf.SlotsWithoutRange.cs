namespace ua
{
	internal partial class vf
	{
		// Slots that built files call and that no known byte range covers: each takes the end of the last known range before it as its offset, and 0 as its length.
		public static string dh()
		{
			// The ?? returns zc[379] as soon as it is not null, so zd runs only while that entry
			// is null; nothing in these methods writes zc.
			return vf.zc[379] ?? vf.zd(379, 6711, 0);
		}

		/// <summary>
		/// As in every method here, the slot number is written twice, once for zc and once for zd;
		/// the two must stay equal.
		/// </summary>
		public static string fy()
		{
			return vf.zc[621] ?? vf.zd(621, 6711, 0);
		}

		public static string fz()
		{
			return vf.zc[623] ?? vf.zd(623, 6711, 0);
		}

		public static string Ga()
		{
			return vf.zc[625] ?? vf.zd(625, 6711, 0);
		}

		public static string GC()
		{
			return vf.zc[628] ?? vf.zd(628, 6711, 0);
		}

		public static string gT()
		{
			return vf.zc[714] ?? vf.zd(714, 6711, 0);
		}

		public static string gv()
		{
			return vf.zc[719] ?? vf.zd(719, 6711, 0);
		}

		// Slots that built files call and that no known byte range covers: each takes the end of the last known range before it as its offset, and 0 as its length.
		public static string kV()
		{
			// Every slot in this group passes the same offset, 26838, and length 0, just as the
			// first group all pass 6711; only the slot number tells the calls apart.
			return vf.zc[1134] ?? vf.zd(1134, 26838, 0);
		}

		public static string lA()
		{
			return vf.zc[1196] ?? vf.zd(1196, 26838, 0);
		}

		public static string pe()
		{
			return vf.zc[1621] ?? vf.zd(1621, 26838, 0);
		}

		/// <summary>
		/// pF and pf differ only in case; C# keeps them as two members on slots 1622 and 1623, so a
		/// case-folding rename would make them clash.
		/// </summary>
		public static string pF()
		{
			return vf.zc[1622] ?? vf.zd(1622, 26838, 0);
		}

		public static string pf()
		{
			return vf.zc[1623] ?? vf.zd(1623, 26838, 0);
		}

		public static string pG()
		{
			return vf.zc[1624] ?? vf.zd(1624, 26838, 0);
		}

		public static string pg()
		{
			return vf.zc[1625] ?? vf.zd(1625, 26838, 0);
		}

		public static string pH()
		{
			return vf.zc[1626] ?? vf.zd(1626, 26838, 0);
		}

		public static string ph()
		{
			return vf.zc[1627] ?? vf.zd(1627, 26838, 0);
		}

		public static string pI()
		{
			return vf.zc[1628] ?? vf.zd(1628, 26838, 0);
		}

		public static string pi()
		{
			return vf.zc[1629] ?? vf.zd(1629, 26838, 0);
		}

		public static string pJ()
		{
			return vf.zc[1630] ?? vf.zd(1630, 26838, 0);
		}

		public static string pj()
		{
			return vf.zc[1631] ?? vf.zd(1631, 26838, 0);
		}

		public static string pK()
		{
			return vf.zc[1632] ?? vf.zd(1632, 26838, 0);
		}

		public static string pk()
		{
			return vf.zc[1633] ?? vf.zd(1633, 26838, 0);
		}

		public static string pL()
		{
			return vf.zc[1634] ?? vf.zd(1634, 26838, 0);
		}

		public static string pl()
		{
			return vf.zc[1635] ?? vf.zd(1635, 26838, 0);
		}

		public static string pM()
		{
			return vf.zc[1636] ?? vf.zd(1636, 26838, 0);
		}

		public static string pm()
		{
			return vf.zc[1637] ?? vf.zd(1637, 26838, 0);
		}

		public static string pN()
		{
			return vf.zc[1638] ?? vf.zd(1638, 26838, 0);
		}

		public static string pn()
		{
			return vf.zc[1639] ?? vf.zd(1639, 26838, 0);
		}

		public static string pO()
		{
			return vf.zc[1640] ?? vf.zd(1640, 26838, 0);
		}

		public static string po()
		{
			return vf.zc[1641] ?? vf.zd(1641, 26838, 0);
		}

		public static string pP()
		{
			return vf.zc[1642] ?? vf.zd(1642, 26838, 0);
		}

		public static string pp()
		{
			return vf.zc[1643] ?? vf.zd(1643, 26838, 0);
		}

		public static string pQ()
		{
			return vf.zc[1644] ?? vf.zd(1644, 26838, 0);
		}

		public static string pq()
		{
			return vf.zc[1645] ?? vf.zd(1645, 26838, 0);
		}

		public static string pR()
		{
			return vf.zc[1646] ?? vf.zd(1646, 26838, 0);
		}

		public static string pr()
		{
			return vf.zc[1647] ?? vf.zd(1647, 26838, 0);
		}

		public static string pS()
		{
			return vf.zc[1648] ?? vf.zd(1648, 26838, 0);
		}

		public static string ps()
		{
			return vf.zc[1649] ?? vf.zd(1649, 26838, 0);
		}

		public static string pT()
		{
			return vf.zc[1650] ?? vf.zd(1650, 26838, 0);
		}

		public static string pt()
		{
			return vf.zc[1651] ?? vf.zd(1651, 26838, 0);
		}

		public static string pU()
		{
			return vf.zc[1652] ?? vf.zd(1652, 26838, 0);
		}

		public static string pu()
		{
			return vf.zc[1653] ?? vf.zd(1653, 26838, 0);
		}

		public static string pV()
		{
			return vf.zc[1654] ?? vf.zd(1654, 26838, 0);
		}

		public static string pv()
		{
			return vf.zc[1655] ?? vf.zd(1655, 26838, 0);
		}

		public static string pW()
		{
			return vf.zc[1656] ?? vf.zd(1656, 26838, 0);
		}

		public static string pw()
		{
			return vf.zc[1657] ?? vf.zd(1657, 26838, 0);
		}

		public static string pX()
		{
			return vf.zc[1658] ?? vf.zd(1658, 26838, 0);
		}

		public static string px()
		{
			return vf.zc[1659] ?? vf.zd(1659, 26838, 0);
		}

		public static string pY()
		{
			return vf.zc[1660] ?? vf.zd(1660, 26838, 0);
		}

		public static string py()
		{
			return vf.zc[1661] ?? vf.zd(1661, 26838, 0);
		}

		public static string pZ()
		{
			return vf.zc[1662] ?? vf.zd(1662, 26838, 0);
		}

		public static string pz()
		{
			return vf.zc[1663] ?? vf.zd(1663, 26838, 0);
		}

		public static string QA()
		{
			return vf.zc[1664] ?? vf.zd(1664, 26838, 0);
		}

		public static string Qa()
		{
			return vf.zc[1665] ?? vf.zd(1665, 26838, 0);
		}

		/// <summary>
		/// Qa reads 1665 and Qb 1667, skipping 1666; slots are not consecutive, so a method's slot
		/// cannot be worked out from its place in the list.
		/// </summary>
		public static string Qb()
		{
			return vf.zc[1667] ?? vf.zd(1667, 26838, 0);
		}

		public static string QC()
		{
			return vf.zc[1668] ?? vf.zd(1668, 26838, 0);
		}

		public static string Qc()
		{
			return vf.zc[1669] ?? vf.zd(1669, 26838, 0);
		}

		public static string QD()
		{
			return vf.zc[1670] ?? vf.zd(1670, 26838, 0);
		}

		public static string Qd()
		{
			return vf.zc[1671] ?? vf.zd(1671, 26838, 0);
		}

		public static string QE()
		{
			return vf.zc[1672] ?? vf.zd(1672, 26838, 0);
		}

		public static string Qe()
		{
			return vf.zc[1673] ?? vf.zd(1673, 26838, 0);
		}

		public static string QF()
		{
			return vf.zc[1674] ?? vf.zd(1674, 26838, 0);
		}

		public static string Qf()
		{
			return vf.zc[1675] ?? vf.zd(1675, 26838, 0);
		}

		public static string QG()
		{
			return vf.zc[1676] ?? vf.zd(1676, 26838, 0);
		}

		public static string Qg()
		{
			return vf.zc[1677] ?? vf.zd(1677, 26838, 0);
		}

		public static string QH()
		{
			return vf.zc[1678] ?? vf.zd(1678, 26838, 0);
		}

		public static string Qh()
		{
			return vf.zc[1679] ?? vf.zd(1679, 26838, 0);
		}

		public static string QI()
		{
			return vf.zc[1680] ?? vf.zd(1680, 26838, 0);
		}

		public static string Qi()
		{
			return vf.zc[1681] ?? vf.zd(1681, 26838, 0);
		}

		public static string QJ()
		{
			return vf.zc[1682] ?? vf.zd(1682, 26838, 0);
		}

		public static string Qj()
		{
			return vf.zc[1683] ?? vf.zd(1683, 26838, 0);
		}

		public static string QK()
		{
			return vf.zc[1684] ?? vf.zd(1684, 26838, 0);
		}

		public static string Qk()
		{
			return vf.zc[1685] ?? vf.zd(1685, 26838, 0);
		}

		public static string QL()
		{
			return vf.zc[1686] ?? vf.zd(1686, 26838, 0);
		}

		public static string Ql()
		{
			return vf.zc[1687] ?? vf.zd(1687, 26838, 0);
		}

		public static string QM()
		{
			return vf.zc[1688] ?? vf.zd(1688, 26838, 0);
		}

		public static string rm()
		{
			return vf.zc[1845] ?? vf.zd(1845, 26838, 0);
		}

		public static string rN()
		{
			return vf.zc[1846] ?? vf.zd(1846, 26838, 0);
		}

		public static string rn()
		{
			return vf.zc[1847] ?? vf.zd(1847, 26838, 0);
		}

		public static string rO()
		{
			return vf.zc[1848] ?? vf.zd(1848, 26838, 0);
		}

		public static string ro()
		{
			return vf.zc[1849] ?? vf.zd(1849, 26838, 0);
		}

		public static string rP()
		{
			return vf.zc[1850] ?? vf.zd(1850, 26838, 0);
		}

		public static string rp()
		{
			return vf.zc[1851] ?? vf.zd(1851, 26838, 0);
		}

		public static string rQ()
		{
			return vf.zc[1852] ?? vf.zd(1852, 26838, 0);
		}

		public static string rq()
		{
			return vf.zc[1853] ?? vf.zd(1853, 26838, 0);
		}

		public static string rR()
		{
			return vf.zc[1854] ?? vf.zd(1854, 26838, 0);
		}

		public static string rr()
		{
			return vf.zc[1855] ?? vf.zd(1855, 26838, 0);
		}

		public static string rS()
		{
			return vf.zc[1856] ?? vf.zd(1856, 26838, 0);
		}

		public static string rZ()
		{
			return vf.zc[1870] ?? vf.zd(1870, 26838, 0);
		}

		public static string rz()
		{
			return vf.zc[1871] ?? vf.zd(1871, 26838, 0);
		}

		public static string Si()
		{
			return vf.zc[1889] ?? vf.zd(1889, 26838, 0);
		}

		public static string SJ()
		{
			return vf.zc[1890] ?? vf.zd(1890, 26838, 0);
		}

		public static string SK()
		{
			return vf.zc[1892] ?? vf.zd(1892, 26838, 0);
		}

		public static string Sl()
		{
			return vf.zc[1895] ?? vf.zd(1895, 26838, 0);
		}

		public static string SN()
		{
			return vf.zc[1898] ?? vf.zd(1898, 26838, 0);
		}

		public static string Sn()
		{
			return vf.zc[1899] ?? vf.zd(1899, 26838, 0);
		}

		public static string SO()
		{
			return vf.zc[1900] ?? vf.zd(1900, 26838, 0);
		}

		public static string So()
		{
			return vf.zc[1901] ?? vf.zd(1901, 26838, 0);
		}

		public static string SP()
		{
			return vf.zc[1902] ?? vf.zd(1902, 26838, 0);
		}

		public static string Sp()
		{
			return vf.zc[1903] ?? vf.zd(1903, 26838, 0);
		}

		public static string SQ()
		{
			return vf.zc[1904] ?? vf.zd(1904, 26838, 0);
		}

		public static string Sq()
		{
			return vf.zc[1905] ?? vf.zd(1905, 26838, 0);
		}

		public static string SR()
		{
			return vf.zc[1906] ?? vf.zd(1906, 26838, 0);
		}

		public static string Sr()
		{
			return vf.zc[1907] ?? vf.zd(1907, 26838, 0);
		}

		public static string SS()
		{
			return vf.zc[1908] ?? vf.zd(1908, 26838, 0);
		}

		public static string Ss()
		{
			return vf.zc[1909] ?? vf.zd(1909, 26838, 0);
		}

		public static string ST()
		{
			return vf.zc[1910] ?? vf.zd(1910, 26838, 0);
		}

		public static string St()
		{
			return vf.zc[1911] ?? vf.zd(1911, 26838, 0);
		}

		public static string SU()
		{
			return vf.zc[1912] ?? vf.zd(1912, 26838, 0);
		}

		public static string Su()
		{
			return vf.zc[1913] ?? vf.zd(1913, 26838, 0);
		}

		public static string SV()
		{
			return vf.zc[1914] ?? vf.zd(1914, 26838, 0);
		}

		public static string Sv()
		{
			return vf.zc[1915] ?? vf.zd(1915, 26838, 0);
		}

		public static string SW()
		{
			return vf.zc[1916] ?? vf.zd(1916, 26838, 0);
		}

		public static string Sw()
		{
			return vf.zc[1917] ?? vf.zd(1917, 26838, 0);
		}

		public static string SX()
		{
			return vf.zc[1918] ?? vf.zd(1918, 26838, 0);
		}

		public static string Sx()
		{
			return vf.zc[1919] ?? vf.zd(1919, 26838, 0);
		}

		public static string SY()
		{
			return vf.zc[1920] ?? vf.zd(1920, 26838, 0);
		}

		public static string Sy()
		{
			return vf.zc[1921] ?? vf.zd(1921, 26838, 0);
		}

		public static string SZ()
		{
			return vf.zc[1922] ?? vf.zd(1922, 26838, 0);
		}

		public static string Sz()
		{
			return vf.zc[1923] ?? vf.zd(1923, 26838, 0);
		}

		public static string sA()
		{
			return vf.zc[1924] ?? vf.zd(1924, 26838, 0);
		}

		public static string sa()
		{
			return vf.zc[1925] ?? vf.zd(1925, 26838, 0);
		}

		public static string sB()
		{
			return vf.zc[1926] ?? vf.zd(1926, 26838, 0);
		}

		public static string sb()
		{
			return vf.zc[1927] ?? vf.zd(1927, 26838, 0);
		}

		public static string sC()
		{
			return vf.zc[1928] ?? vf.zd(1928, 26838, 0);
		}

		public static string sc()
		{
			return vf.zc[1929] ?? vf.zd(1929, 26838, 0);
		}

		public static string sD()
		{
			return vf.zc[1930] ?? vf.zd(1930, 26838, 0);
		}

		public static string sd()
		{
			return vf.zc[1931] ?? vf.zd(1931, 26838, 0);
		}

		public static string sE()
		{
			return vf.zc[1932] ?? vf.zd(1932, 26838, 0);
		}

		public static string se()
		{
			return vf.zc[1933] ?? vf.zd(1933, 26838, 0);
		}

		public static string sF()
		{
			return vf.zc[1934] ?? vf.zd(1934, 26838, 0);
		}

		public static string sf()
		{
			return vf.zc[1935] ?? vf.zd(1935, 26838, 0);
		}

		public static string sG()
		{
			return vf.zc[1936] ?? vf.zd(1936, 26838, 0);
		}

		public static string sg()
		{
			return vf.zc[1937] ?? vf.zd(1937, 26838, 0);
		}

		public static string sH()
		{
			return vf.zc[1938] ?? vf.zd(1938, 26838, 0);
		}

		public static string sh()
		{
			return vf.zc[1939] ?? vf.zd(1939, 26838, 0);
		}

		public static string sI()
		{
			return vf.zc[1940] ?? vf.zd(1940, 26838, 0);
		}

		public static string si()
		{
			return vf.zc[1941] ?? vf.zd(1941, 26838, 0);
		}

		public static string sJ()
		{
			return vf.zc[1942] ?? vf.zd(1942, 26838, 0);
		}

		public static string sj()
		{
			return vf.zc[1943] ?? vf.zd(1943, 26838, 0);
		}

		public static string sK()
		{
			return vf.zc[1944] ?? vf.zd(1944, 26838, 0);
		}

		public static string sk()
		{
			return vf.zc[1945] ?? vf.zd(1945, 26838, 0);
		}

		public static string sL()
		{
			return vf.zc[1946] ?? vf.zd(1946, 26838, 0);
		}

		public static string sl()
		{
			return vf.zc[1947] ?? vf.zd(1947, 26838, 0);
		}

		public static string sM()
		{
			return vf.zc[1948] ?? vf.zd(1948, 26838, 0);
		}

		public static string sm()
		{
			return vf.zc[1949] ?? vf.zd(1949, 26838, 0);
		}

		public static string sN()
		{
			return vf.zc[1950] ?? vf.zd(1950, 26838, 0);
		}

		public static string sn()
		{
			return vf.zc[1951] ?? vf.zd(1951, 26838, 0);
		}

		public static string sO()
		{
			return vf.zc[1952] ?? vf.zd(1952, 26838, 0);
		}

		public static string so()
		{
			return vf.zc[1953] ?? vf.zd(1953, 26838, 0);
		}

		public static string sP()
		{
			return vf.zc[1954] ?? vf.zd(1954, 26838, 0);
		}

		public static string sp()
		{
			return vf.zc[1955] ?? vf.zd(1955, 26838, 0);
		}

		public static string sQ()
		{
			return vf.zc[1956] ?? vf.zd(1956, 26838, 0);
		}

		public static string sq()
		{
			return vf.zc[1957] ?? vf.zd(1957, 26838, 0);
		}

		public static string sR()
		{
			return vf.zc[1958] ?? vf.zd(1958, 26838, 0);
		}

		public static string sr()
		{
			return vf.zc[1959] ?? vf.zd(1959, 26838, 0);
		}

		public static string sS()
		{
			return vf.zc[1960] ?? vf.zd(1960, 26838, 0);
		}

		public static string sT()
		{
			return vf.zc[1962] ?? vf.zd(1962, 26838, 0);
		}

		public static string st()
		{
			return vf.zc[1963] ?? vf.zd(1963, 26838, 0);
		}

		public static string sU()
		{
			return vf.zc[1964] ?? vf.zd(1964, 26838, 0);
		}

		public static string su()
		{
			return vf.zc[1965] ?? vf.zd(1965, 26838, 0);
		}

		public static string sV()
		{
			return vf.zc[1966] ?? vf.zd(1966, 26838, 0);
		}

		public static string sv()
		{
			return vf.zc[1967] ?? vf.zd(1967, 26838, 0);
		}

		public static string sW()
		{
			return vf.zc[1968] ?? vf.zd(1968, 26838, 0);
		}

		public static string sw()
		{
			return vf.zc[1969] ?? vf.zd(1969, 26838, 0);
		}

		public static string sX()
		{
			return vf.zc[1970] ?? vf.zd(1970, 26838, 0);
		}

		public static string sx()
		{
			return vf.zc[1971] ?? vf.zd(1971, 26838, 0);
		}

		public static string sY()
		{
			return vf.zc[1972] ?? vf.zd(1972, 26838, 0);
		}

		public static string sy()
		{
			return vf.zc[1973] ?? vf.zd(1973, 26838, 0);
		}

		public static string sZ()
		{
			return vf.zc[1974] ?? vf.zd(1974, 26838, 0);
		}

		public static string sz()
		{
			return vf.zc[1975] ?? vf.zd(1975, 26838, 0);
		}

		public static string TA()
		{
			return vf.zc[1976] ?? vf.zd(1976, 26838, 0);
		}

		public static string Ta()
		{
			return vf.zc[1977] ?? vf.zd(1977, 26838, 0);
		}

		public static string TB()
		{
			return vf.zc[1978] ?? vf.zd(1978, 26838, 0);
		}

		public static string Tb()
		{
			return vf.zc[1979] ?? vf.zd(1979, 26838, 0);
		}

		public static string TC()
		{
			return vf.zc[1980] ?? vf.zd(1980, 26838, 0);
		}

		public static string Tc()
		{
			return vf.zc[1981] ?? vf.zd(1981, 26838, 0);
		}
	}
}
