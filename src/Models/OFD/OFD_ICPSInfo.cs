namespace ZenviLor.Models.OFD
{
    /// <summary>
    /// Catalogue entry for one mxikCode, with names in several scripts plus its units and packages.
    /// </summary>
    public class OFDICPSInfoData
    {
        public string mxikCode { get; set; }
        public string name { get; set; }
        public string nameUzCyrl { get; set; }
        public string nameUzLatin { get; set; }
        public string nameRu { get; set; }
        /// <summary>
        /// Nullable so that a missing or null code deserializes to null instead of failing.
        /// </summary>
        public int? unitCode { get; set; }
        public string unitName { get; set; }
        public int? commonUnitCode { get; set; }
        public string commonUnitName { get; set; }
        /// <summary>
        /// Kept as object because no fixed JSON type is declared for the privilege fields.
        /// </summary>
        public object privilegeCode { get; set; }
        public object privilegeName { get; set; }
        public string attr4Type1 { get; set; }
        public string attr4Type2 { get; set; }
        public OFDUnit[] units { get; set; }
        public OFDPackage[] packageNames { get; set; }
        /// <summary>
        /// An int here, while OFDItem2005Info and OFD23ItemData hold label as a string.
        /// </summary>
        public int label { get; set; }
    }

    public class OFDUnit
    {
        public long id { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null for this field is skipped and the value stays
        /// 0. Without it, converting null to a non-nullable long would fail.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long commonUnitsId { get; set; }
        public string description { get; set; }
        public string difference { get; set; }
        public string name { get; set; }
        public string nameEng { get; set; }
        public string nameLatin { get; set; }
        public string nameRu { get; set; }
        public string nameUz { get; set; }
        public string unit { get; set; }
    }

    public class OFDPackage
    {
        public string code { get; set; }
        public string mxikCode { get; set; }
        public string nameUz { get; set; }
        public string nameRu { get; set; }
        public string nameLat { get; set; }
        public string packageType { get; set; }
        public string name { get; set; }
        public string unitid { get; set; }
        public string unitName { get; set; }
    }
}
