/*
 * Request and reply shapes for product search, ICPS checks, unit lookups and item and package
 * synchronisation, plus layouts for printed receipts and reports. The search and ICPS check
 * requests default lang to "uz", and ICPS validation replies carry ICPSDataTable rows with their
 * packages. Item and package syncs send the same datetime, limit and offset fields and get back a
 * data array with a total. Print templates group PrintTemplateParams entries into sections, and
 * each entry mixes text, alignment, margins, image and barcode settings.
 */
using Newtonsoft.Json;
using System;

namespace ZenviLor.Models
{
    public class ProductUnitGet
    {        
        /// <summary>
        /// Neither field has a default, so an unset last_update goes out as 0 and unset ids as
        /// null.
        /// </summary>
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }    
    public class ProductUnit
    {
        public long id { get; set; }
        public string name_ru { get; set; }
        public string name_uz { get; set; }
        public string name_uz_lat { get; set; }
    }

    public class ProductItemUnit
    {
        public long id { get; set; }
        public string name { get; set; }
    }
    public class ProductItem
    {
        public long id { get; set; }
        public string name { get; set; }
        public string barcode { get; set; }
        public string icps { get; set; }
        public bool sync { get; set; }
        public bool label { get; set; }
        public long unit_id { get; set; }
        /// <summary>
        /// units lists id and name pairs, while unit_id holds a single unit id next to them.
        /// </summary>
        public ProductItemUnit[] units { get; set; }
    }

    public class ProductItemSearchRequest
    {
        public string search { get; set; }
        /// <summary>
        /// barcode starts empty and lang starts as "uz". These are the same defaults as
        /// OFDPersistent.Search, which turns any lang other than "ru" or "uz_lat" into "uz".
        /// </summary>
        public string barcode { get; set; } = "";
        public string lang { get; set; } = "uz";
    }
    public class ProductICPSCheckReuqest
    {
        /// <summary>
        /// icps is an array, so one check can carry several codes. lang defaults to "uz", as in the
        /// search request.
        /// </summary>
        public string[] icps { get; set; }
        public string lang { get; set; } = "uz";
    }

    public class ProductICPSValidationResponse
    {
        public bool success { get; set; }
        public string reason { get; set; }
        /// <summary>
        /// Each row pairs an ICPS code with the product's name, barcode, label flag and packages.
        /// </summary>
        public ICPSDataTable[] data { get; set; }
    }

    public class ItemSyncGet
    {
        public long datetime { get; set; }
        public long limit { get; set; }
        public long offset { get; set; }
    }

    public class ItemSync
    {
        public long id { get; set; }
        public string name_ru { get; set; }
        public string name_uz { get; set; }
        public string barcode { get; set; }
        public string icps { get; set; }
        /// <summary>
        /// label is an int here, while ProductItem and ICPSDataTable use bool for it, so the value
        /// stays numeric as received.
        /// </summary>
        public int label { get; set; }
        public bool deleted { get; set; }
    }

    public class ItemSyncResponse 
    {
        /// <summary>
        /// total is carried separately from the data array and is not computed from it here.
        /// </summary>
        public ItemSync[] data { get; set; }
        public long total { get; set; }
    }


    public class PackageSyncGet 
    {
        /// <summary>
        /// Same datetime, limit and offset fields as ItemSyncGet.
        /// </summary>
        public long datetime { get; set; }
        public long limit { get; set; }
        public long offset { get; set; }
    }

    public class PackageSync
    {
        public long id { get; set; }
        public string name_ru { get; set; }
        public string name_uz { get; set; }
        public long item_id { get; set; }
    }

    public class PackageSyncResponse
    {
        public PackageSync[] data { get; set; }
        public long total { get; set; }
    }

    public class PrintTemplateParams 
    {
        public string id { get; set; }
        public string text { get; set; }
        public int interval { get; set; }
        
        
        /// <summary>
        /// Backing field for font. It starts null, so font returns null until something is
        /// assigned, even if that something is null.
        /// </summary>
        private System.Drawing.Font FFont;
        public System.Drawing.Font font
        {
            get { return FFont; }
            // Assigning null stores a new 8-point Lucida Console font; any other font is stored as
            // given. For example, setting font = null and then reading it returns that Lucida
            // Console font, not null.
            set { if (value == null) FFont = new System.Drawing.Font("Lucida Console", 8); else FFont = value; }
        }
        public string font1 { get; set; } = "R";
        public int alignment { get; set; }
        
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public int img_height { get; set; }
        public int img_width { get; set; }
        /// <summary>
        /// img_src starts empty, so it is null only if null is assigned.
        /// </summary>
        public string img_src { get; set; } = "";
        public int barcode_width { get; set; }
        public int barcode_height { get; set; }
        public double barcode_module { get; set; }
        public bool barcode_show_text { get; set; }
        public int barcode_type { get; set; }
        
    }

    public class PrintTemplateSaleLangVariables 
    {
        public string type_sale { get; set; }
        public string type_return { get; set; }
        public string type_advance { get; set; }
    }

    public class PrintTemplateSale 
    {
        /// <summary>
        /// font_name defaults to the same family that PrintTemplateParams.font falls back to when
        /// it is given null.
        /// </summary>
        public string font_name { get; set; } = "Lucida Console";
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public PrintTemplateSaleLangVariables variables { get; set; }
        /// <summary>
        /// Each section is its own array of PrintTemplateParams, and a section left unset stays
        /// null.
        /// </summary>
        public PrintTemplateParams[] header { get; set; }
        public PrintTemplateParams[] positions { get; set; }
        public PrintTemplateParams[] position_totals { get; set; }
        public PrintTemplateParams[] payments { get; set; }
        public PrintTemplateParams[] footer { get; set; }
    }    
    /// <summary>
    /// Same shape as PrintTemplateZReportClose: two margins plus a body list of print entries.
    /// </summary>
    public class PrintTemplateZReportOpen 
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public PrintTemplateParams[] body { get; set; }
    }

    public class PrintTemplateZReportClose
    {
        public int margin_left { get; set; }
        public int margin_right { get; set; }
        public PrintTemplateParams[] body { get; set; }
    }

    public class PrintTemplateSlip 
    {
        public int margin_left { get; set; }
        /// <summary>
        /// margin_right starts at 10 here, while margin_left and the margins of the other templates
        /// start at 0.
        /// </summary>
        public int margin_right { get; set; } = 10;
        public PrintTemplateParams[] body { get; set; }
    }
}
