/*
 * Prints sale, advance and credit receipts, open and close Z-reports and free text on a Windows
 * printer by laying out blocks from a JSON template. PrintReceipt and the two Z-report methods
 * call Clear, fetch the template and a base64 image from TemplatePersistent, deserialise it, copy
 * its margins and fill the variables dictionary; PrintText builds a one-block template in code
 * instead. Each then calls PrintDoc with the page handler that matches the template type. PrintDoc
 * sizes the page in pixels from the printer's paper width and resolution before calling Print, and
 * the handler walks the template's block arrays in order. Each block substitutes placeholders,
 * pads marked text with ChrFill and draws at the shared vertical cursor interval_inc, which grows
 * block by block.
 */
using ESCPOS_NET;
using Newtonsoft.Json;
using QRCoder;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Models.FM_Print;
using Receipt = ZenviLor.Models.FM_Print.Receipt;
using ReceiptPosition = ZenviLor.Models.FM_Print.ReceiptPosition;
using ReceiptPayment = ZenviLor.Models.FM_Print.ReceiptPayment;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Template, parsing and printer failures are reported through ErrorNo and ErrorDescription
    /// from BasePersistent, so callers read those after a Print call; per-job layout state lives in
    /// the fields below and is shared by every drawing method.
    /// </summary>
    class PrintPresistent : BasePersistent
    {
        /// <summary>
        /// Base64 image that comes with the downloaded template; ConstructPrintImage decodes it.
        /// Clear sets it to null, and each template job overwrites it.
        /// </summary>
        private string image = ua.vf.A();
        /// <summary>
        /// Placeholder key to value map for ReplaceVariables, rebuilt for each job. A null value
        /// makes any line containing that placeholder drop out entirely.
        /// </summary>
        private Dictionary<string, string> variables = new Dictionary<string, string>();

        /// <summary>
        /// Paper width in millimetres, derived in PrintDoc from the printer's default paper size.
        /// </summary>
        private double paper_width { get; set; }
        /// <summary>
        /// Paper width in device pixels; every block width and centring calculation subtracts
        /// margins from it. It is set in PrintDoc just before Print, so the page handlers always
        /// see the current printer's value.
        /// </summary>
        private int paper_width_px { get; set; }
        /// <summary>
        /// Vertical cursor in pixels. Each drawn block adds its height plus the block's interval,
        /// so blocks stack in template order. Clear resets it, so each job starts at the top.
        /// </summary>
        private int interval_inc { get; set; }
        /// <summary>
        /// Template-wide left margin in pixels, added to each block's own margin_left.
        /// </summary>
        private int margin_left { get; set; }
        /// <summary>
        /// Template-wide right margin in pixels, subtracted along with each block's own
        /// margin_right.
        /// </summary>
        private int margin_right { get; set; }
        /// <summary>
        /// Held as Object and cast inside the page handler, so the handler passed to PrintDoc must
        /// match the template type stored here or the cast throws.
        /// </summary>
        private Object print_template { get; set; }
        /// <summary>
        /// Receipt read by the sale page handler for positions, payments and totals. Clear does not
        /// reset it.
        /// </summary>
        private Receipt receipt { get; set; }

        /// <summary>
        /// Resets per-job state before a new template is loaded. It leaves receipt unchanged.
        /// </summary>
        private void Clear()
        {
            // Emptying the map matters because the Print methods use Dictionary.Add, which throws
            // on a key left from a previous job.
            variables.Clear();
            paper_width_px = 0;
            paper_width = 0f;
            print_template = null;
            image = null;
            margin_left = 0;
            margin_right = 0;
            interval_inc = 0;

            ClearErrorInfo();
        }
        /// <summary>
        /// Converts millimetres to pixels by dividing by 24.8 and multiplying by the DPI: 80.01 mm
        /// at 203 DPI gives 80.01 / 24.8 * 203 = 654.9, rounded to 655.
        /// </summary>
        private int mmToPix(float _value, float DPI)
        {
            return (int)Math.Round(_value / 24.8 * DPI);
        }

        /// <summary>
        /// Converts points to pixels at 72 points per inch: 12 pt at 203 DPI gives 12 * 203 / 72 =
        /// 33.8, rounded to 34. Blocks pass Font.Height through it as their line height.
        /// </summary>
        private int PtToPix(float _value, float DPI)
        {
            return (int)Math.Round((double)(_value * DPI / 72));
        }

        /// <summary>
        /// Pads a line to block_width_px at up to six markers. For each marker it takes the index
        /// of the first occurrence, removes every occurrence, then inserts that marker's fill
        /// string at the index until the measured width reaches the block width. Markers are
        /// handled in a fixed order, so later ones measure text already padded by earlier ones.
        /// </summary>
        private string ChrFill(Graphics grf, Font font, string str, double block_width_px)
        {
            // The first marker has extra rules: text that is blank once the marker is removed, or
            // that has only whitespace before or after it, comes back unpadded.
            int pos1 = str.IndexOf(ua.vf.SR());
            if (pos1 >= 0)
            {
                str = str.Replace(ua.vf.SR(), ua.vf.A());
                if (string.IsNullOrWhiteSpace(str))
                    return str;
                string p1 = str.Substring(0, pos1);
                // When the marker ended the string, its index equals the new length, nothing
                // follows it and the text is returned without padding.
                if (pos1 == str.Length)
                {
                    return str;
                }
                else
                {
                    string p2 = str.Substring(pos1, str.Length - pos1);
                    if (string.IsNullOrWhiteSpace(p1))
                        return str;            // Не умею выравнивать по правому, тупо возвращаем строку
                    if (string.IsNullOrWhiteSpace(p2))
                        return str;            // При выравнивании к левому краю пробелы в конце ляпы просто убираем
                    // Мерянём размер букв для добивки
                    grf.PageUnit = GraphicsUnit.Pixel;
                    // Measuring in pixels keeps the width comparable with block_width_px, which
                    // callers compute in pixels.
                    SizeF str2d = grf.MeasureString(str, font);
                    // One fill string is inserted per pass, then the line is re-measured; a 300 px
                    // line in a 500 px block with a 10 px fill takes 20 passes.
                    while (str2d.Width < block_width_px)
                    {
                        str = str.Insert(pos1, ua.vf.pF());
                        str2d = grf.MeasureString(str, font);
                    }
                    // If the last insert pushed the line past the block width, one character at
                    // the marker index is removed so the line fits.
                    if (str2d.Width > block_width_px)
                        str = str.Remove(pos1, 1);
                }
            }
            // Same padding step for the next marker with its own fill string. The saved index
            // stays valid after Replace because no text before the first occurrence is removed.
            int pos = str.IndexOf(ua.vf.Sr());
            if (pos >= 0)
            {
                str = str.Replace(ua.vf.Sr(), ua.vf.A());
                grf.PageUnit = GraphicsUnit.Pixel;
                SizeF str2d = grf.MeasureString(str, font);
                while (str2d.Width < block_width_px)
                {
                    str = str.Insert(pos, ua.vf.dh());
                    str2d = grf.MeasureString(str, font);
                }
                if (str2d.Width > block_width_px)
                    str = str.Remove(pos, 1);
            }
            pos = str.IndexOf(ua.vf.SS());
            if (pos >= 0)
            {
                str = str.Replace(ua.vf.SS(), ua.vf.A());
                grf.PageUnit = GraphicsUnit.Pixel;
                SizeF str2d = grf.MeasureString(str, font);
                while (str2d.Width < block_width_px)
                {
                    str = str.Insert(pos, ua.vf.Ss());
                    str2d = grf.MeasureString(str, font);
                }
                if (str2d.Width > block_width_px)
                    str = str.Remove(pos, 1);
            }
            pos = str.IndexOf(ua.vf.ST());
            if (pos >= 0)
            {
                str = str.Replace(ua.vf.ST(), ua.vf.A());
                grf.PageUnit = GraphicsUnit.Pixel;
                SizeF str2d = grf.MeasureString(str, font);
                while (str2d.Width < block_width_px)
                {
                    str = str.Insert(pos, ua.vf.St());
                    str2d = grf.MeasureString(str, font);
                }
                if (str2d.Width > block_width_px)
                    str = str.Remove(pos, 1);
            }
            pos = str.IndexOf(ua.vf.SU());
            if (pos >= 0)
            {
                str = str.Replace(ua.vf.SU(), ua.vf.A());
                grf.PageUnit = GraphicsUnit.Pixel;
                SizeF str2d = grf.MeasureString(str, font);
                while (str2d.Width < block_width_px)
                {
                    str = str.Insert(pos, ua.vf.Su());
                    str2d = grf.MeasureString(str, font);
                }
                if (str2d.Width > block_width_px)
                    str = str.Remove(pos, 1);
            }
            pos = str.IndexOf(ua.vf.SV());
            if (pos >= 0)
            {
                str = str.Replace(ua.vf.SV(), ua.vf.A());
                grf.PageUnit = GraphicsUnit.Pixel;
                SizeF str2d = grf.MeasureString(str, font);
                while (str2d.Width < block_width_px)
                {
                    str = str.Insert(pos, ua.vf.gT());
                    str2d = grf.MeasureString(str, font);
                }
                if (str2d.Width > block_width_px)
                    str = str.Remove(pos, 1);
            }
            return str;
        }

        /// <summary>
        /// Draws one text block at the cursor inside the page width less all four margins, then
        /// moves the cursor down by one font line plus the block's interval.
        /// </summary>
        private void ConstructPrintString(PrintPageEventArgs e, PrintTemplateParams parametrs, string value)
        {
            // The replace methods return the ua.vf.Sv() value to drop a whole line; such a block
            // draws nothing and leaves the cursor in place.
            if (value == ua.vf.Sv())
                return;
            try
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;

                int height = 0;

                // With interval 0 the rectangle is sized for every piece of the value split on
                // ua.vf.bI() plus two extra lines: 42 px lines and three pieces give 42 * 5 = 210
                // px.
                if (parametrs.interval == 0)
                {
                    string[] str = value.Split(ua.vf.bI().ToCharArray());
                    height = PtToPix(parametrs.font.Height, e.Graphics.DpiX) * (str.Length + 2);
                }
                else
                {
                    // With a nonzero interval the rectangle is one line tall plus the interval,
                    // for example 42 + 6 = 48 px.
                    height = PtToPix(parametrs.font.Height, e.Graphics.DpiX) + parametrs.interval;
                }

                // X is template margin plus block margin, y is the cursor; width is paper less
                // four margins, for example 655 - 10 - 0 - 5 - 10 = 630 px.
                Rectangle r = new Rectangle(new Point(margin_left + parametrs.margin_left, interval_inc), new Size(paper_width_px - margin_right - parametrs.margin_right - parametrs.margin_left - margin_left, height));
                StringFormat format = new StringFormat();
                // The integer alignment maps onto StringAlignment: 0 Near, 1 Center, 2 Far.
                format.Alignment = (StringAlignment)parametrs.alignment;

                // ChrFill gets the same width as the rectangle, so padded lines fill exactly the
                // drawing area.
                e.Graphics.DrawString(ChrFill(e.Graphics, parametrs.font, value, paper_width_px  - parametrs.margin_right - margin_right - parametrs.margin_left - margin_left), parametrs.font, Brushes.Black, r, format);
                // The cursor step is one line plus interval in both height cases, whatever the
                // rectangle height above.
                interval_inc += PtToPix(parametrs.font.Height, e.Graphics.DpiX) + parametrs.interval;
            }
            catch (Exception ex) 
            {
                string msg = ex.Message;

                // On any drawing failure the cursor moves 12 pt down and the ua.vf.SW() text is
                // drawn at the left edge instead of the block.
                interval_inc += PtToPix(12, e.Graphics.DpiX);
                e.Graphics.DrawString(ua.vf.SW(), new Font(ua.vf.Il(), 12), Brushes.Black, 0, interval_inc);
            }
        }

        /// <summary>
        /// Routes a header, footer or body block: a positive barcode_type draws a barcode or QR
        /// code, otherwise an image when img_src is set, otherwise substituted text.
        /// </summary>
        private void ConstructPrintImgAndStr(PrintPageEventArgs e, PrintTemplateParams parameters)
        {
            if (parameters.barcode_type > 0)
            {
                try
                {
                    e.Graphics.PageUnit = GraphicsUnit.Pixel;

                    // Available width is the paper width less both template margins and both block
                    // margins.
                    int width = paper_width_px - (parameters.margin_left + margin_left + parameters.margin_right + margin_right);

                    // Types 1 to 3 are linear barcodes, 4 is a QR code; any larger type draws
                    // nothing and leaves the cursor unchanged.
                    if (parameters.barcode_type < 4)
                    {
                        // The barcode carries a label centred below the bars.
                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode
                        {
                            IncludeLabel = true,
                            AlternateLabel = ua.vf.A(),
                            Alignment = BarcodeLib.AlignmentPositions.CENTER,
                            LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER,
                            ForeColor = System.Drawing.Color.Black,
                            BackColor = System.Drawing.Color.White,
                            ImageFormat = System.Drawing.Imaging.ImageFormat.Png
                        };

                        barcode.Width = width;
                        barcode.Height = parameters.barcode_height;

                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;
                        // Only 1, 2 and 3 reach this switch, so UNSPECIFIED is never passed to
                        // Encode.
                        switch (parameters.barcode_type)
                        {
                            case 1: type = BarcodeLib.TYPE.EAN13; break;
                            case 2: type = BarcodeLib.TYPE.EAN8; break;
                            case 3: type = BarcodeLib.TYPE.CODE128; break;
                        }

                        // The text is substituted before encoding; an exception from Encode lands
                        // in the catch below and prints the error text instead.
                        Image img = barcode.Encode(type, ReplaceVariables(parameters.text, variables));
                        int x = 0;

                        // The bitmap is drawn at x 0 across the full available width and
                        // barcode_height tall.
                        RectangleF rect = new RectangleF(x, interval_inc, barcode.Width, parameters.barcode_height);
                        e.Graphics.DrawImage(img, rect);

                        // The cursor moves by the barcode height plus the block interval.
                        interval_inc += parameters.barcode_height + parameters.interval;
                    }
                    else if (parameters.barcode_type == 4)
                    {
                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        QRCode qrCode = new QRCode(qrGenerator.CreateQrCode(ReplaceVariables(parameters.text, variables), QRCodeGenerator.ECCLevel.Q));
                        // The QR bitmap is rendered at 20 pixels per module and then scaled into
                        // barcode_width by barcode_height.
                        Bitmap qrCodeImage = qrCode.GetGraphic(20);

                        // Centres the code in the available width: 655 px paper, margins totalling
                        // 20 and a 200 px code give (655 - 20 - 200) / 2 = 217.
                        int x = (paper_width_px -
                                (parameters.margin_left + margin_left + parameters.margin_right + margin_right) - parameters.barcode_width) / 2;
                        RectangleF rect = new RectangleF(x, interval_inc, parameters.barcode_width, parameters.barcode_height);
                        e.Graphics.DrawImage(qrCodeImage, rect);

                        interval_inc += parameters.barcode_height + parameters.interval;
                    }
                }
                catch (Exception er) 
                {
                    string msg = er.Message;

                    interval_inc += PtToPix(12, e.Graphics.DpiX);
                    e.Graphics.DrawString(ua.vf.SW(), new Font(ua.vf.Il(), 12), Brushes.Black, 0, interval_inc);
                }
            }
            else
            {
                // Image blocks return after drawing, so a block with img_src never also prints its
                // text.
                if (!string.IsNullOrWhiteSpace(parameters.img_src))
                {
                    ConstructPrintImage(e, parameters);
                    return;
                }
                else
                    ConstructPrintString(e, parameters, ReplaceVariables(parameters.text, variables));
            }
        }
        /// <summary>
        /// Draws the template image aligned by the block's alignment and moves the cursor by the
        /// image height plus the interval.
        /// </summary>
        private void ConstructPrintImage(PrintPageEventArgs e, PrintTemplateParams parameters)
        {
            // Only one img_src value is accepted; any other value draws nothing and leaves the
            // cursor unchanged.
            if (parameters.img_src != ua.vf.f())
                return;

            try
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;

                Image img;
                // The image string comes from the template download; if it is null or not valid
                // base64 the decode throws and the catch prints the error text.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(image)))
                {
                    img = Image.FromStream(ms);
                }

                int x = 0;
                // Near uses only the block's margin_left. Center with 655 px paper, margins 0, 0,
                // 10, 10 and a 300 px image gives (655 - 320) / 2 = 167 by integer division. Far
                // puts the right edge at the right margins. Other values leave x at 0.
                switch ((StringAlignment)parameters.alignment)
                {
                    case StringAlignment.Near:
                        x = parameters.margin_left;
                        break;
                    case StringAlignment.Center:
                        x = (paper_width_px -
                        (parameters.margin_left + parameters.margin_right + margin_right + margin_left + parameters.img_width)) / 2;
                        break;
                    case StringAlignment.Far:
                        x = paper_width_px - (parameters.img_width + parameters.margin_right + margin_right);
                        break;
                    default:
                        break;
                }

                // The image is scaled to img_width by img_height regardless of its own size.
                RectangleF rect = new RectangleF(x, interval_inc, parameters.img_width, parameters.img_height);
                e.Graphics.DrawImage(img, rect);

                interval_inc += parameters.img_height + parameters.interval;
            }
            catch (Exception er) 
            {
                string msg = er.Message;

                interval_inc += PtToPix(12, e.Graphics.DpiX);
                e.Graphics.DrawString(ua.vf.SW(), new Font(ua.vf.Il(), 12), Brushes.Black, 0, interval_inc);
            }
        }

        /// <summary>
        /// Fills template placeholders from the map. Each key with a value becomes a
        /// case-insensitive pattern of ua.vf.rZ(), the trimmed lowercased key and ua.vf.rz(),
        /// replaced everywhere in the string.
        /// </summary>
        private string ReplaceVariables(string incomeString, Dictionary<string, string> values)
        {
            if (string.IsNullOrWhiteSpace(incomeString))
                return incomeString;

            foreach (string key in values.Keys)
            {
                // Keys are applied in dictionary order, and later keys still run on a string that
                // an earlier null key has already replaced with the drop value.
                if (values[key] != null)
                {
                    string rex = ua.vf.rZ() + key.Trim().ToLower() + ua.vf.rz();
                    incomeString = Regex.Replace(incomeString, rex, values[key], RegexOptions.IgnoreCase);
                }
                else
                {
                    // A null value whose placeholder appears drops the whole line: duplicate_count
                    // 0 is stored as null, so lines showing the duplicate number vanish.
                    if (incomeString.IndexOf(ua.vf.rZ() + key.Trim().ToLower() + ua.vf.rz()) != -1)
                        incomeString = ua.vf.Sv();
                }
            }
            return incomeString;
        }
        /// <summary>
        /// Fills one receipt position into one template line; row_id is zero-based and shown
        /// one-based, so the first position prints as 1.
        /// </summary>
        private string ReplacePositionsVariables(int row_id, string incomeString, ReceiptPosition data, string id = "")
        {
            if (string.IsNullOrWhiteSpace(incomeString))
                return incomeString;

            incomeString = incomeString.Replace(ua.vf.Sw(), (row_id + 1).ToString());
            // string.Replace with a null new value removes the placeholder, so a null field prints
            // as nothing.
            incomeString = incomeString.Replace(ua.vf.SJ(), data.name);
            incomeString = incomeString.Replace(ua.vf.SX(), data.code);
            incomeString = incomeString.Replace(ua.vf.Sx(), data.articul);
            incomeString = incomeString.Replace(ua.vf.Si(), data.barcode);
            incomeString = incomeString.Replace(ua.vf.SY(), data.unit_name);
            incomeString = incomeString.Replace(ua.vf.Sy(), data.kdt.ToString());
            incomeString = incomeString.Replace(ua.vf.SZ(), data.size_name);
            incomeString = incomeString.Replace(ua.vf.Sz(), data.color_name);
            incomeString = incomeString.Replace(ua.vf.sA(), data.brand_name);
            incomeString = incomeString.Replace(ua.vf.sa(), data.producer_name);
            incomeString = incomeString.Replace(ua.vf.sB(), data.country_name);
            incomeString = incomeString.Replace(ua.vf.sb(), data.department_name);
            incomeString = incomeString.Replace(ua.vf.sC(), data.group_name);
            // Quantity uses the same money format as prices, so it prints with the money format's
            // decimals.
            incomeString = incomeString.Replace(ua.vf.sc(), data.quantity.ToString(Setting.t_money_fromat));
            incomeString = incomeString.Replace(ua.vf.sD(), data.price2.ToString(Setting.t_money_fromat));
            incomeString = incomeString.Replace(ua.vf.sd(), data.price2_amount.ToString(Setting.t_money_fromat));
            
            // Only blocks whose id equals ua.vf.kV() show a discount, computed as discount plus
            // other: amount 100, discount 5 and other 3 print 8 and 92. With no discount the line
            // is dropped.
            if (!string.IsNullOrWhiteSpace(id) && id == ua.vf.kV())
            {
                decimal discount = data.discount + data.other;
                if (discount > 0)
                {
                    incomeString = incomeString.Replace(ua.vf.sE(), discount.ToString(Setting.t_money_fromat));
                    incomeString = incomeString.Replace(ua.vf.se(), (data.price2_amount - discount).ToString(Setting.t_money_fromat));
                }
                else
                {
                    incomeString = ua.vf.Sv();
                }
            }
            // A VAT rate of zero or more prints as the rate plus the ua.vf.sf() suffix; -1 prints
            // ua.vf.BP(); other negative rates leave both VAT placeholders untouched.
            if (data.vat_value >= 0)
            {
                incomeString = incomeString.Replace(ua.vf.sF(), data.vat_value.ToString(Setting.t_money_fromat) + ua.vf.sf());
                incomeString = incomeString.Replace(ua.vf.sG(), data.vat_amount.ToString(Setting.t_money_fromat));
            }
            else if (data.vat_value == -1)
            {
                incomeString = incomeString.Replace(ua.vf.sF(), ua.vf.BP());
                incomeString = incomeString.Replace(ua.vf.sG(), data.vat_amount.ToString(Setting.t_money_fromat));
            }

            // The optional fields below share one rule: when the placeholder is present but the
            // field is empty, the whole line is dropped. icps also counts whitespace as empty;
            // label and commission_inn do not.
            if (incomeString.IndexOf(ua.vf.sg()) != -1)
            {
                if (!string.IsNullOrWhiteSpace(data.icps))
                    incomeString = incomeString.Replace(ua.vf.sg(), data.icps);
                else
                    incomeString = ua.vf.Sv();
            }

            if (incomeString.IndexOf(ua.vf.sH()) != -1)
            {
                if (!string.IsNullOrEmpty(data.label))
                    incomeString = incomeString.Replace(ua.vf.sH(), data.label);
                else
                    incomeString = ua.vf.Sv();
            }
            if (incomeString.IndexOf(ua.vf.sh()) != -1)
            {
                if (!string.IsNullOrEmpty(data.commission_inn))
                    incomeString = incomeString.Replace(ua.vf.sh(), data.commission_inn);
                else
                    incomeString = ua.vf.Sv();
            }
            // Owner type Company, Produced and Service each map to a fixed text; any other value
            // drops the line.
            if (incomeString.IndexOf(ua.vf.sI()) != -1)
            {
                if (data.owner_type == ItemOwnerTypeEnum.Company)
                {
                    incomeString = incomeString.Replace(ua.vf.sI(), ua.vf.si());
                }
                else if (data.owner_type == ItemOwnerTypeEnum.Produced)
                {
                    incomeString = incomeString.Replace(ua.vf.sI(), ua.vf.sJ());
                }
                else if (data.owner_type == ItemOwnerTypeEnum.Service)
                {
                    incomeString = incomeString.Replace(ua.vf.sI(), ua.vf.sj());
                }
                else
                {
                    incomeString = ua.vf.Sv();
                }
            }
            return incomeString;
        }
        /// <summary>
        /// Fills receipt totals into one totals line. Unlike the other replacers it has no
        /// blank-text check, and it reads the receipt field, so PrintReceipt must set that before
        /// printing.
        /// </summary>
        private string ReplacePositionTotalsVariables(string incomeString, string id = "")
        {
            incomeString = incomeString.Replace(ua.vf.sK(), receipt.total_amount.ToString(Setting.t_money_fromat));
            // The received payment is stored in minor units and divided by 100: 12345 prints as
            // 123.45.
            incomeString = incomeString.Replace(ua.vf.sk(), ((decimal)receipt.total_recieved_paymnet / 100).ToString(Setting.t_money_fromat));
            // A block with id ua.vf.kV() shows the total discount and one with id ua.vf.sl() the
            // other total; either is dropped when its total is zero or less.
            if (!string.IsNullOrWhiteSpace(id))
            {
                if (id == ua.vf.kV())
                {
                    if (receipt.total_discount > 0)
                    {
                        incomeString = incomeString.Replace(ua.vf.sL(), receipt.total_discount.ToString(Setting.t_money_fromat));
                    }
                    else
                    {
                        incomeString = ua.vf.Sv();
                    }
                }
                if (id == ua.vf.sl())
                {
                    if (receipt.total_other > 0)
                    {
                        incomeString = incomeString.Replace(ua.vf.sM(), receipt.total_other.ToString(Setting.t_money_fromat));
                    }
                    else
                    {
                        incomeString = ua.vf.Sv();
                    }
                }
            }
            // These replacements also run on a dropped line, which holds no placeholders, so it
            // stays dropped.
            incomeString = incomeString.Replace(ua.vf.sm(), receipt.total_price.ToString(Setting.t_money_fromat));
            incomeString = incomeString.Replace(ua.vf.sN(), receipt.total_vat_amount.ToString(Setting.t_money_fromat));
            return incomeString;
        }
        /// <summary>
        /// Fills one payment's trimmed name and value into a template line.
        /// </summary>
        private string ReplacePaymentsVariables(string incomeString, ReceiptPayment data)
        {
            if (string.IsNullOrWhiteSpace(incomeString))
                return incomeString;

            incomeString = incomeString.Replace(ua.vf.sn(), data.name.Trim());
            incomeString = incomeString.Replace(ua.vf.sO(), data.value.ToString(Setting.t_money_fromat));
            return incomeString;
        }

        private void PrintTextHandler(object sender, PrintPageEventArgs e) { }
        /// <summary>
        /// Lays out a receipt on one page in fixed order: header, positions, totals, payments,
        /// footer. Only header and footer blocks can hold images or barcodes; the other sections go
        /// straight to text.
        /// </summary>
        private void PrintSaleTemplateHandler(object sender, PrintPageEventArgs e)
        {
            PrintTemplateSale template = (PrintTemplateSale)print_template;

            // header
            if (template.header.NotNullAndHasLength())
            {
                foreach (var p in template.header)
                {
                    ConstructPrintImgAndStr(e, p);
                }
            }

            // positions
            if (template.positions.NotNullAndHasLength() && receipt.positions.NotNullAndHasLength())
            {
                // Every template position block is printed for each receipt position, so two
                // blocks and three positions give six lines.
                for (int i = 0; i < receipt.positions.Length; i++)
                {
                    foreach (PrintTemplateParams p in template.positions)
                    {
                        ConstructPrintString(e, p, ReplacePositionsVariables(i, p.text, receipt.positions[i], p.id));
                    }
                }
            }

            // position_totals
            if (template.position_totals.NotNullAndHasLength())
            {
                foreach (PrintTemplateParams p in template.position_totals)
                {
                    ConstructPrintString(e, p, ReplacePositionTotalsVariables(p.text, p.id));
                }
            }
            
            // payments
            if (template.payments.NotNullAndHasLength() && receipt.payments.NotNullAndHasLength())
            {
                // As with positions, the whole payment block set repeats once per receipt payment.
                for (int i = 0; i < receipt.payments.Length; i++)
                {
                        foreach (PrintTemplateParams p in template.payments)
                    {
                        ConstructPrintString(e, p, ReplacePaymentsVariables(p.text, receipt.payments[i]));
                    }
                }
            }

            // footer
            if (template.footer.NotNullAndHasLength())
            {
                foreach (var p in template.footer)
                {
                    ConstructPrintImgAndStr(e, p);
                }
            }
        }
        /// <summary>
        /// Prints the open Z-report body blocks in order; the template must be a
        /// PrintTemplateZReportOpen.
        /// </summary>
        private void PrintOpenZReportTemplateHandler(object sender, PrintPageEventArgs e)
        {
            PrintTemplateZReportOpen template = (PrintTemplateZReportOpen)print_template;

            if (template.body.NotNullAndHasLength())
            {
                foreach (var p in template.body)
                {
                    ConstructPrintImgAndStr(e, p);
                }
            }
        }
        /// <summary>
        /// Prints the close Z-report body blocks in order; the template must be a
        /// PrintTemplateZReportClose.
        /// </summary>
        private void PrintCloseZReportTemplateHandler(object sender, PrintPageEventArgs e)
        {
            PrintTemplateZReportClose template = (PrintTemplateZReportClose)print_template;

            if (template.body.NotNullAndHasLength())
            {
                foreach (var p in template.body)
                {
                    ConstructPrintImgAndStr(e, p);
                }
            }
        }
        /// <summary>
        /// Prints slip body blocks in order, as PrintText sets up.
        /// </summary>
        private void PrintSlipTemplateHandler(object sender, PrintPageEventArgs e)
        {
            PrintTemplateSlip template = (PrintTemplateSlip)print_template;

            if (template.body.NotNullAndHasLength())
            {
                foreach (var p in template.body)
                {
                    ConstructPrintImgAndStr(e, p);
                }
            }
        }

        /// <summary>
        /// Runs one print job with the given page handler on the configured printer. The handler
        /// runs inside Print, after the paper width in pixels has been set.
        /// </summary>
        private void PrintDoc(PrintPageEventHandler handler)
        {
            // For a COM printer the device is released, re-initialised after 1.5 s and checked for
            // Online; ErrorNo 704016 stops the job if it is not online, leaving the device
            // initialised.
            if (PrinterPersistent.IsComPrinter)
            {
                PrinterPersistent.DisposePrinter();
                Thread.Sleep(1500);
                PrinterPersistent.InitPrinter(ua.vf.A());
                Thread.Sleep(1500);

                if (PrinterPersistent.IsPrinterOnline(ua.vf.A()) != PrinterStatusEnum.Online)
                {
                    this.ErrorNo = 704016;
                    return;
                }
                // The device is released again before the spooler job starts and re-initialised
                // after it below.
                PrinterPersistent.DisposePrinter();
            }

            try
            {
                PrintDocument p = new PrintDocument();
                p.PrintPage += handler;

                // отключаем визуальный интерфейс
                p.PrintController = new StandardPrintController();

                // ErrorNo 705002 when the printer name setting is blank.
                string printer = ZenviLor.Global.Settings.Setting.GetSysConfig(ua.vf.S());
                if (string.IsNullOrWhiteSpace(printer))
                {
                    this.ErrorNo = 705002;
                    return;
                }
                p.PrinterSettings.PrinterName = printer;

                // Horizontal printer resolution is the DPI for the page width in pixels.
                float res = p.PrinterSettings.DefaultPageSettings.PrinterResolution.X;
                // Paper width comes in hundredths of an inch: 315 becomes 3.15 * 25.4 = 80.01 mm,
                // then 655 px at 203 DPI.
                paper_width = p.PrinterSettings.DefaultPageSettings.PaperSize.Width / 100d * 25.4d;

                paper_width_px = mmToPix((float)paper_width, res);

                p.Print();
            }
            catch (Exception er)
            {
                // The inner exception message is preferred when present and stored with ErrorNo
                // 705004.
                var msg = er.Message;
                if (er.InnerException != null)
                    msg = er.InnerException.Message;

                this.ErrorNo = 705004;
                this.ErrorDescription = msg;
            }

            // After the job the COM device is initialised again after a 1.5 s wait.
            if (PrinterPersistent.IsComPrinter)
            {
                Thread.Sleep(1500);
                PrinterPersistent.InitPrinter(ua.vf.A());
            }
        }

        /// <summary>
        /// Loads the template for the receipt type: 0 is sale, 1 is advance, anything else is
        /// credit. It then fills the placeholder values and prints. A template download error is
        /// copied to this object's ErrorNo.
        /// </summary>
        public void PrintReceipt(Receipt receipt)
        {
            // Clear must run first so the variables map is empty before the Add calls below.
            Clear();
            TemplatePersistent tempPersistent = new TemplatePersistent();

            string _image = ua.vf.A();
            string _template = ua.vf.A();
            if (receipt.type_int == 0)
            {
                _template = tempPersistent.GetTemplate(TemplateType.Sale, ref _image);
            }
            else if (receipt.type_int == 1)
            {
                _template = tempPersistent.GetTemplate(TemplateType.Advance, ref _image);
            }
            else
            {
                _template = tempPersistent.GetTemplate(TemplateType.Credit, ref _image);
            }

            if (tempPersistent.ErrorNo != 0)
            {
                this.ErrorNo = tempPersistent.ErrorNo;
                this.ErrorDescription = tempPersistent.ErrorDescription;
                return;
            }
            // Stored for ConstructPrintImage, which decodes it when an image block is drawn.
            image = _image;

            PrintTemplateSale template = null;
            try
            {
                // All three receipt types parse as PrintTemplateSale and use the same sale page
                // handler; a parse failure sets ErrorNo 705003.
                template = JsonConvert.DeserializeObject<PrintTemplateSale>(_template);
            }
            catch (Exception er)
            {
                this.ErrorNo = 705003;
                this.ErrorDescription = er.Message;
                return;
            }

            // These template-wide margins apply to every block on top of each block's own margins.
            margin_left = template.margin_left;
            margin_right = template.margin_right;

            print_template = template;         // setVariables

            // Dictionary.Add throws on a repeated key, so each key may be added once per job.
            variables.Add(ua.vf.so(), receipt.code);
            variables.Add(ua.vf.rm(), receipt.seq);
            variables.Add(ua.vf.ro(), receipt.time.ToShortDateString());
            variables.Add(ua.vf.rP(), receipt.time.ToShortTimeString());
            variables.Add(ua.vf.sP(), receipt.session_code);
            variables.Add(ua.vf.sp(), receipt.cashier_name);
            variables.Add(ua.vf.sQ(), receipt.pos_id);
            variables.Add(ua.vf.rN(), receipt.terminal_id);
            variables.Add(ua.vf.rn(), receipt.fiscal_sign);
            variables.Add(ua.vf.rp(), Setting.GetSysConfig(ua.vf.az()));
            variables.Add(ua.vf.rO(), receipt.qr_code_url);
            variables.Add(ua.vf.sq(), ((decimal)receipt.total_recieved_paymnet / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.rR(), Setting.GetSysConfig(ua.vf.p()));
            variables.Add(ua.vf.rq(), Setting.GetSysConfig(ua.vf.o()));
            variables.Add(ua.vf.rr(), Setting.GetSysConfig(ua.vf.P()));
            variables.Add(ua.vf.sR(), Setting.GetSysConfig(ua.vf.Q()));
            // A zero duplicate count is stored as null, which drops every line using it; the test
            // receipts use 333 so it prints.
            variables.Add(ua.vf.rS(), receipt.duplicate_count == 0 ? null : receipt.duplicate_count.ToString());
            // Type 0 chooses the return or sale label, and types 1 and 2 both use the advance
            // label. Any other type adds no entry, so its placeholder is left as written.
            if (receipt.type_int == 0)
            {
                if (receipt.is_return)
                    variables.Add(ua.vf.rQ(), template.variables.type_return);
                else
                    variables.Add(ua.vf.rQ(), template.variables.type_sale);
            }
            else if (receipt.type_int == 1)
            {
                variables.Add(ua.vf.rQ(), template.variables.type_advance);
            }
            else if (receipt.type_int == 2)
            {
                variables.Add(ua.vf.rQ(), template.variables.type_advance);
            }

            variables.Add(ua.vf.sr(), receipt.terminal_slip);
            // Custom variables are keyed by ua.vf.sS() plus the name; two with the same name make
            // Add throw.
            if (receipt.custom_variables != null && receipt.custom_variables.Length > 0)
            {
                foreach (var v in receipt.custom_variables)
                {
                    variables.Add(ua.vf.sS() + v.name, v.value);
                }
            }

            // The receipt is stored last, right before printing, because the page handler reads
            // positions, payments and totals from it.
            this.receipt = receipt;       // setParams

            PrintDoc(new PrintPageEventHandler(this.PrintSaleTemplateHandler));
        }
        /// <summary>
        /// Prints the embedded sample receipt as a sale with duplicate count 333; exceptions from
        /// parsing or printing are swallowed, but ErrorNo still records printing failures.
        /// </summary>
        public void PrintTestReceipt()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            string resourceName = "ZenviLor.PrintReceiptTest.json";
            string json = ua.vf.A();
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                json = reader.ReadToEnd();
            }
            try
            {
                var rec = JsonConvert.DeserializeObject<Receipt>(json);
                rec.duplicate_count = 333;
                this.PrintReceipt(rec);           
            }
            catch (Exception er)
            {}
        }
        /// <summary>
        /// Same as PrintTestReceipt but with type 1, which selects the advance template.
        /// </summary>
        public void PrintTestAdvanceReceipt()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            string resourceName = "ZenviLor.PrintReceiptTest.json";
            string json = ua.vf.A();
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                json = reader.ReadToEnd();
            }
            try
            {
                var rec = JsonConvert.DeserializeObject<Receipt>(json);
                rec.type_int = 1;
                rec.duplicate_count = 333;
                this.PrintReceipt(rec);
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Same sample with type 2, which selects the credit template and the advance type label.
        /// </summary>
        public void PrintTestCreditReceipt()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            string resourceName = "ZenviLor.PrintReceiptTest.json";
            string json = ua.vf.A();
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                json = reader.ReadToEnd();
            }
            try
            {
                var rec = JsonConvert.DeserializeObject<Receipt>(json);
                rec.type_int = 2;
                rec.duplicate_count = 333;
                this.PrintReceipt(rec);
            }
            catch (Exception er) { }
        }

        /// <summary>
        /// Prints an opening Z-report using the config values and the report's terminal, number and
        /// open and close times.
        /// </summary>
        public void PrintZReportOpen(FM_ReportInfo data)
        {
            Clear();
            TemplatePersistent tempPersistent = new TemplatePersistent();

            string _image = ua.vf.A();
            string _template = tempPersistent.GetTemplate(TemplateType.ZReportOpen, ref _image);
            // A template download error is copied to this object and stops the job.
            if (tempPersistent.ErrorNo != ErrorEnum.OK)
            {
                this.ErrorNo = tempPersistent.ErrorNo;
                this.ErrorDescription = tempPersistent.ErrorDescription;
                return;
            }
            image = _image;

            PrintTemplateZReportOpen template = null;
            try
            {
                template = JsonConvert.DeserializeObject<PrintTemplateZReportOpen>(_template);
            }
            catch (Exception er)
            {
                this.ErrorNo = 705003;
                this.ErrorDescription = er.Message;
                return;
            }

            margin_left = template.margin_left;
            margin_right = template.margin_right;

            print_template = template;         // setVariables

            variables.Add(ua.vf.rR(), Setting.GetSysConfig(ua.vf.p()));
            variables.Add(ua.vf.rq(), Setting.GetSysConfig(ua.vf.o()));
            variables.Add(ua.vf.rr(), Setting.GetSysConfig(ua.vf.P()));
            variables.Add(ua.vf.sR(), Setting.GetSysConfig(ua.vf.Q()));
            variables.Add(ua.vf.sT(), data.TerminalID);
            variables.Add(ua.vf.st(), data.Number.ToString());
            variables.Add(ua.vf.sU(), data.OpenTime);
            variables.Add(ua.vf.su(), data.CloseTime);

            PrintDoc(new PrintPageEventHandler(this.PrintOpenZReportTemplateHandler));
        }
        /// <summary>
        /// Loads a Z-report by id and prints it as an opening report; on a lookup error it shows a
        /// message box with the error description and the formatted id.
        /// </summary>
        public void PrintZReportOpenById(long id = 0)
        {
            FMPersistent fmPersistent = new FMPersistent();
            FM_ReportInfo zReport = fmPersistent.GetZReportById(id);
            if (fmPersistent.ErrorNo != ErrorEnum.OK)
            {
                MessageBox.Show(new ZenviLor.Models.Error(fmPersistent.ErrorNo, ua.vf.A()).description + String.Format(ua.vf.sV(), id), 
                    ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.PrintZReportOpen(zReport);
        }
        /// <summary>
        /// Same lookup as PrintZReportOpenById, but prints the report as a closing report.
        /// </summary>
        public void PrintZReportCloseById(long id = 0)
        {
            FMPersistent fmPersistent = new FMPersistent();
            FM_ReportInfo zReport = fmPersistent.GetZReportById(id);
            if (fmPersistent.ErrorNo != ErrorEnum.OK)
            {
                MessageBox.Show(new ZenviLor.Models.Error(fmPersistent.ErrorNo, ua.vf.A()).description + String.Format(ua.vf.sV(), id),
                    ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.PrintZReportClose(zReport);
        }
        /// <summary>
        /// Prints a closing Z-report with counts and sale, refund and net amounts, all money taken
        /// in minor units and divided by 100.
        /// </summary>
        public void PrintZReportClose(FM_ReportInfo data)
        {
            Clear();
            TemplatePersistent tempPersistent = new TemplatePersistent();

            string _image = ua.vf.A();
            string _template = tempPersistent.GetTemplate(TemplateType.ZReportClose, ref _image);
            if (tempPersistent.ErrorNo != ErrorEnum.OK)
            {
                this.ErrorNo = tempPersistent.ErrorNo;
                this.ErrorDescription = tempPersistent.ErrorDescription;
                return;
            }
            image = _image;

            PrintTemplateZReportClose template = null;
            try
            {
                template = JsonConvert.DeserializeObject<PrintTemplateZReportClose>(_template);
            }
            catch (Exception er)
            {
                this.ErrorNo = 705003;
                this.ErrorDescription = er.Message;
                return;
            }

            margin_left = template.margin_left;
            margin_right = template.margin_right;

            print_template = template;         // setVariables

            variables.Add(ua.vf.rR(), Setting.GetSysConfig(ua.vf.p()));
            variables.Add(ua.vf.rq(), Setting.GetSysConfig(ua.vf.o()));
            variables.Add(ua.vf.rr(), Setting.GetSysConfig(ua.vf.P()));
            variables.Add(ua.vf.sR(), Setting.GetSysConfig(ua.vf.Q()));
            variables.Add(ua.vf.sT(), data.TerminalID);
            variables.Add(ua.vf.st(), data.Number.ToString());
            variables.Add(ua.vf.sU(), data.OpenTime);
            variables.Add(ua.vf.su(), data.CloseTime);
            // Total count is sales plus refunds, for example 12 + 2 = 14.
            variables.Add(ua.vf.sv(), (data.TotalSaleCount + data.TotalRefundCount).ToString());
            variables.Add(ua.vf.sW(), data.TotalSaleCount.ToString());
            variables.Add(ua.vf.sw(), data.TotalRefundCount.ToString());
            // Cash 150000 plus card 50000 prints as 2000 in the money format.
            variables.Add(ua.vf.sX(), ((decimal)(data.TotalSaleCash + data.TotalSaleCard) / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.sx(), ((decimal)data.TotalSaleCash / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.sY(), ((decimal)data.TotalSaleCard / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.sy(), ((decimal)data.TotalSaleVat / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.sZ(), ((decimal)(data.TotalRefundCash + data.TotalRefundCard) / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.sz(), ((decimal)data.TotalRefundCash / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.TA(), ((decimal)data.TotalRefundCard / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.Ta(), ((decimal)data.TotalRefundVat / 100).ToString(Setting.t_money_fromat));
            // Net is sales less refunds for card and cash together: sale cash 150000, card 50000,
            // refund cash 10000, card 0 give 190000 / 100 = 1900.
            variables.Add(ua.vf.TB(), ((decimal)(data.TotalSaleCard - data.TotalRefundCard + (data.TotalSaleCash - data.TotalRefundCash)) / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.Tb(), ((decimal)(data.TotalSaleCash - data.TotalRefundCash) / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.TC(), ((decimal)(data.TotalSaleCard - data.TotalRefundCard) / 100).ToString(Setting.t_money_fromat));
            variables.Add(ua.vf.Tc(), ((decimal)(data.TotalSaleVat - data.TotalRefundVat) / 100).ToString(Setting.t_money_fromat));

            PrintDoc(new PrintPageEventHandler(this.PrintCloseZReportTemplateHandler));
        }
        /// <summary>
        /// Prints free text through a one-block slip template at 8 pt, centred, using the default
        /// margins of a new PrintTemplateSlip. Clear runs first, as for the other jobs.
        /// </summary>
        public void PrintText(string text)
        {
            Clear();
            PrintTemplateSlip template = new PrintTemplateSlip();
            // The block text is ua.vf.SK(), and the trimmed text is stored under ua.vf.sr(), the
            // key PrintReceipt uses for terminal_slip.
            PrintTemplateParams param = new PrintTemplateParams
            {
                alignment = 1,
                interval = 0,
                text = ua.vf.SK(),
                font = new Font(ua.vf.Il(), 8)
            };

            template.body = new PrintTemplateParams[] { param };

            margin_left = template.margin_left;
            margin_right = template.margin_right;

            print_template = template;         // setVariables
            variables.Add(ua.vf.sr(), text.Trim());

            PrintDoc(new PrintPageEventHandler(this.PrintSlipTemplateHandler));
        }
    }
}
