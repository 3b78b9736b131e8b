namespace ZenviLor.Models.OFD
{
    public class OFDICPSInfo
    {
        public string mxikCode { get; set;  }
        public OFDICPSInfoData info { get; set; } 
    }

    /// <summary>
    /// Request body that lists the catalogue codes to look up.
    /// </summary>
    public class OFD2005Reuqest
    {
        public string[] icps { get; set; }
    }

    /// <summary>
    /// Check success before reading data. When it is false, reason and errors describe the failure.
    /// </summary>
    public class OFDItem2005Response
    {
        public bool success { get; set; }
        public long code { get; set; }
        public OFDItem2005Data[] data { get; set; }
        public object errors { get; set; }
        public string reason { get; set; }
    }

    public class OFDItem2005Data
    {
        public string mxikCode { get; set; }
        public OFDItem2005Info info { get; set; } 
    }

    public class OFDItem2005Package
    {
        public string code { get; set; }
        public string mxikCode { get; set; }
        public string nameUz { get; set; }
        public string packageType { get; set; }
        public string nameRu { get; set; }
        public string nameLat { get; set; }
    }

    /// <summary>
    /// All scalars are strings here, including codes and flags such as usePackage and label.
    /// Convert them before comparing with the numeric fields of OFDICPSInfoData.
    /// </summary>
    public class OFDItem2005Info
    {
        public string mxikCode { get; set; }
        public string internationalCode { get; set; }
        public string subPositionName { get; set; }
        public string brandName { get; set; }
        public string name { get; set; }
        public string attributName { get; set; }
        public string nameUzCyrl { get; set; }
        public string nameUzLatin { get; set; }
        public string nameRu { get; set; }
        public string unitCode { get; set; }
        public string unitName { get; set; }
        public string commonUnitCode { get; set; }
        public string commonUnitName { get; set; }
        public string label { get; set; }
        public string labelTNN { get; set; }
        public string usePackage { get; set; }
        public string useLicense { get; set; }
        public string isAllowedForOneSidedFactura { get; set; }
        /// <summary>
        /// Left as object because no shape for units is declared on this type.
        /// </summary>
        public object units { get; set; }
        public OFDItem2005Package[] packageNames { get; set; }
    }

    public class OFDError
    {
        public string field { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// data is an object because its shape differs per call. The caller converts it to the matching
    /// type.
    /// </summary>
    public class OFDItemResponse
    {
        public long code { get; set; }
        public object data { get; set; }
        public object errors { get; set; }
        public string reason { get; set; }
        public bool success { get; set; }
    }

    public class OFDItemData
    {
        public string attributeName { get; set; }                               //  data[]Вид упакованного товара
        public string brandName { get; set; }                                   //  data[]Бренд упакованного товара
        public string className { get; set; }                                   //  data[]Название класса
        /// <summary>
        /// A JSON null leaves commonUnitCode null, since the property is nullable and nulls are
        /// skipped.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? commonUnitCode { get; set; }                               //  data[]Код единицы измерения товара каталога IKPU
        public string commonUnitName { get; set; }                              //  data[]Наименование единицы измерения товара каталога IKPU
        public string groupName { get; set; }                                   //  data[]Название группы
        public string internationalCode { get; set; }                           //  data[]Штрих код
        public string mxikCode { get; set; }                                    //  data[]Код товара в каталоге
        /// <summary>
        /// A numeric indicator rather than a bool, so keep it as long? to accept whatever number is
        /// sent.
        /// </summary>
        public long? myProduct { get; set; }                                    //  data[]Индикатор собственного товара
        public OFDPackage[] packages { get; set; }                              //  data[]Информация об упакованном товаре
        public string positionName { get; set; }                                //  data[]Название позиции
        public string subPositionName { get; set; }                             //  data[]Подпозиция
        public long? unitCode { get; set; }                                     //  data[]Код единицы измерения товара каталога MXIK
        public string unitName { get; set; }                                    //  data[]Наименование единицы измерения товара каталога MXIK
        public OFDUnit[] units { get; set; }
        public int label { get; set; }
    }

    /// <summary>
    /// Amounts and counts are decimal? and timestamps are long?, so absent values stay null rather
    /// than becoming 0.
    /// </summary>
    public class OFD23ItemData
    {
        public long id { get; set; }
        public string divisionCode { get; set; }
        public string barCode { get; set; }
        public string productCodeLocal { get; set; }
        public decimal? price { get; set; }
        public int vatPercent { get; set; }
        public decimal? vat { get; set; }
        public string description { get; set; }
        public string name { get; set; }
        public string mxikCode { get; set; }
        public string status { get; set; }
        public string tin { get; set; }
        public decimal? other { get; set; }
        public decimal? discount { get; set; }
        public string label { get; set; }
        public string pinfl { get; set; }
        public string packageCode { get; set; }
        public string packageName { get; set; }
        public string commissionTin { get; set; }
        public string commissionPinfl { get; set; }
        public decimal? count { get; set; }
        public int? baseFrom { get; set; }
        public string checkPayOffice { get; set; }
        public string terminalId { get; set; }
        public decimal? inPrice { get; set; }
        public int originType { get; set; }
        public long? createdAt { get; set; }
        public long? updatedAt { get; set; }
    }

    public class OFD232Response
    {
        public bool success { get; set; }
        public string reason { get; set; }
        /// <summary>
        /// Spelled recordTotal here but recordsTotal in OFD235Response. Each spelling must match
        /// its own JSON key.
        /// </summary>
        public int recordTotal { get; set; }
        public OFD23ItemData[] data { get; set; }
        public object error { get; set; }
    }

    public class OFD2017Response
    {
        public bool success { get; set; }
        public string reason { get; set; }
        public OFDPackage[] data { get; set; }
    }

    public class OFD235Response
    {
        public bool success { get; set; }
        public string reason { get; set; }
        public int recordsTotal { get; set; }
        /// <summary>
        /// A single item here, whereas OFD232Response.data is an array.
        /// </summary>
        public OFD23ItemData data { get; set; }
    }
}
