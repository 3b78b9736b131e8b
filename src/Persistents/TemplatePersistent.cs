using ExcelDataReader;
using MiniExcelLibs;
using Newtonsoft.Json;
using QRCoder;
using ZenviLor.Global;
using ZenviLor.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Validates, reads and stores print templates per TemplateType. Each row keeps a sign: the MD5
    /// of type number, template, image and HashPersistent.data_key, in that order.
    /// </summary>
    public class TemplatePersistent : BasePersistent
    {
        /// <summary>
        /// Checks that a receipt template's JSON holds the tags each section needs. The fiscal tags
        /// are required only when fiscal_check is true. On failure it returns false with ErrorNo
        /// 705006, and every problem found is joined by newlines into ErrorDescription.
        /// </summary>
        private bool CheckReceiptTemplate(string template, bool fiscal_check = true)
        {
            bool result = true;
            PrintTemplateSale obj = null;

            try
            {
                // Several inputs throw here or in the scans below: bad JSON, a null result, a null
                // section array, or an item with null text. The catch reports any of them as one
                // plain invalid-template message, not per-section messages.
                obj = JsonConvert.DeserializeObject<PrintTemplateSale>(template);

                Dictionary<string, bool> header = new Dictionary<string, bool>();
                if (fiscal_check)
                {
                    header.Add(@"fiscal_date", false);
                    header.Add(@"fiscal_time", false);
                    header.Add(@"fiscal_receipt_number", false);
                    header.Add(@"fiscal_sign", false);
                }
                header.Add(@"print_date", false);
                header.Add(@"print_datetime", false);
                header.Add(@"print_time", false);
                header.Add(@"cassir", false);
                header.Add(@"store", false);
                header.Add(@"address", false);
                header.Add(@"terminal_id", false);
                header.Add(@"shift", false);

                Dictionary<string, bool> positions = new Dictionary<string, bool>();
                positions.Add(@"position_gs1", false);
                positions.Add(@"position_item_id", false);
                positions.Add(@"position_name", false);
                positions.Add(@"position_price", false);
                positions.Add(@"position_quantity", false);
                positions.Add(@"position_total", false);
                positions.Add(@"position_division", false);
                positions.Add(@"position_division_name", false);

                Dictionary<string, bool> position_totals = new Dictionary<string, bool>();
                position_totals.Add(@"positions_quantity", false);
                position_totals.Add(@"positions_amount", false);
                position_totals.Add(@"vat_amount", false);

                Dictionary<string, bool> payments = new Dictionary<string, bool>();
                payments.Add(@"payment_amount", false);
                payments.Add(@"payment_change", false);

                // A tag counts as present when "%name%" appears anywhere in an item's text, e.g.
                // "%store%" inside "Shop: %store%".
                foreach (PrintTemplateParams header_item in obj.header)
                {
                    foreach (string i in header.Keys.ToArray())
                    {
                        if (header_item.text.IndexOf("%" + i + "%") != -1)
                            header[i] = true;
                    }
                }

                foreach (PrintTemplateParams position in obj.positions)
                {
                    foreach (string i in positions.Keys.ToArray())
                    {
                        if (position.text.IndexOf("%" + i + "%") != -1)
                            positions[i] = true;
                    }
                }

                foreach (PrintTemplateParams position_total in obj.position_totals)
                {
                    foreach (string i in position_totals.Keys.ToArray())
                    {
                        if (position_total.text.IndexOf("%" + i + "%") != -1)
                            position_totals[i] = true;
                    }
                }

                foreach (PrintTemplateParams payment in obj.payments)
                {
                    foreach (string i in payments.Keys.ToArray())
                    {
                        if (payment.text.IndexOf("%" + i + "%") != -1)
                            payments[i] = true;
                    }
                }

                // Header tags may also sit in the footer, because footer text is scanned against
                // the header set.
                foreach (PrintTemplateParams footer_item in obj.footer)
                {
                    foreach (string i in header.Keys.ToArray())
                    {
                        if (footer_item.text.IndexOf("%" + i + "%") != -1)
                            header[i] = true;
                    }
                }

                List<string> error_list = new List<string>();
                List<string> error_tags = new List<string>();

                foreach (string i in header.Keys.ToArray())
                {
                    if (!header[i])
                    {
                        error_tags.Add(i);
                    }
                }

                if (error_tags.Count > 0)
                {
                    error_list.Add(@"Не указаны теги для шапки: " + String.Join(@", ", error_tags.ToArray()));
                }

                error_tags.Clear();
                // Null arrays have already thrown above, so the else branch covers only an empty
                // array. An empty array gets its own message instead of a tag list.
                if (obj.positions != null && obj.positions.Length != 0)
                {
                    foreach (string i in positions.Keys.ToArray())
                    {
                        if (!positions[i])
                        {
                            error_tags.Add(i);
                        }
                    }
                    if (error_tags.Count > 0)
                    {
                        error_list.Add(@"Не указаны теги для строки: " + String.Join(@", ", error_tags.ToArray()));
                    }
                }
                else
                {
                    error_list.Add(@"Не указана штрих-код строчка");
                }

                error_tags.Clear();
                if (obj.position_totals != null && obj.position_totals.Length != 0)
                {
                    foreach (string i in position_totals.Keys.ToArray())
                    {
                        if (!position_totals[i])
                        {
                            error_tags.Add(i);
                        }
                    }
                    if (error_tags.Count > 0)
                    {
                        error_list.Add(@"Не указаны теги для итоговая сумма позиций: " + String.Join(@", ", error_tags.ToArray()));
                    }
                }
                else
                {
                    error_list.Add(@"Не указана итоговая сумма позиций");
                }

                error_tags.Clear();
                if (obj.payments != null && obj.payments.Length != 0)
                {
                    foreach (string i in payments.Keys.ToArray())
                    {
                        if (!payments[i])
                        {
                            error_tags.Add(i);
                        }
                    }
                    if (error_tags.Count > 0)
                    {
                        error_list.Add(@"Не указаны теги для оплаты: " + String.Join(@", ", error_tags.ToArray()));
                    }
                }
                else
                {
                    error_list.Add(@"Не указана строка для оплат");
                }

                if (error_list.Count == 0)
                {
                    return true;
                }
                else
                {
                    this.ErrorNo = 705006;
                    this.ErrorDescription = string.Join("\n", error_list.ToArray());
                    return false;
                }
            }
            catch (Exception)
            {
                this.ErrorNo = 705006;
                this.ErrorDescription = @"Неправильный шаблон.";
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checks only that the JSON deserialises into the Z-report type; no tags are required.
        /// </summary>
        private bool CheckZReportOpenTemplate(string template)
        {
            bool result = true;
            try
            {
                PrintTemplateZReportOpen obj = JsonConvert.DeserializeObject<PrintTemplateZReportOpen>(template);
            }
            catch (Exception)
            {
                this.ErrorNo = 705006;
                this.ErrorDescription = @"Неправильный шаблон.";
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checks only that the JSON deserialises into the Z-report type; no tags are required.
        /// </summary>
        private bool CheckZReportCloseTemplate(string template)
        {
            bool result = true;
            try
            {
                PrintTemplateZReportClose obj = JsonConvert.DeserializeObject<PrintTemplateZReportClose>(template);
            }
            catch (Exception)
            {
                this.ErrorNo = 705006;
                this.ErrorDescription = @"Неправильный шаблон.";
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the enabled template for the type and sets image from the same row. When no row
        /// matches, ErrorNo is 705003, null is returned, and image keeps the caller's value.
        /// </summary>
        public string GetTemplate(TemplateType type, ref string image)
        {
            this.ClearErrorInfo();
            DBConnect dBConnect = new DBConnect(null);
            dBConnect.SQL = @"SELECT template, image FROM " + this.tbl_template + @" WHERE enabled = 1 AND ttype = " + String.Format(@"{0}", (long)type);
            DataTable dataTable = dBConnect.Select();
            if (dBConnect.ErrorNo == 0)
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    image = dataTable.Rows[0].Field<String>(@"image");
                    return dataTable.Rows[0].Field<String>(@"template");
                }
                else
                {
                    this.ErrorNo = 705003;
                    return null;
                }
            }
            else
            {
                this.ErrorNo = dBConnect.ErrorNo;
                this.ErrorDescription = dBConnect.ErrorDescription;
                return null;
            }
        }

        /// <summary>
        /// Like GetTemplate, but returns only the image column.
        /// </summary>
        public string GettImage(TemplateType type)
        {
            this.ClearErrorInfo();
            DBConnect dBConnect = new DBConnect(null);
            dBConnect.SQL = @"SELECT image FROM " + this.tbl_template + @" WHERE enabled = 1 AND ttype = " + String.Format(@"{0}", (long)type);
            DataTable dataTable = dBConnect.Select();
            if (dBConnect.ErrorNo == 0)
            {
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    return dataTable.Rows[0].Field<String>(@"image");
                }
                else
                {
                    this.ErrorNo = 705003;
                    return null;
                }
            }
            else
            {
                this.ErrorNo = dBConnect.ErrorNo;
                this.ErrorDescription = dBConnect.ErrorDescription;
                return null;
            }
        }

        /// <summary>
        /// Stores a new image and re-signs the row. The template is read first so the sign covers
        /// the stored template together with the new image. The field order must stay type,
        /// template, image, key, the same as in Edit, or the two signs stop matching.
        /// </summary>
        public bool SaveImage(TemplateType type, string image)
        {
            this.ClearErrorInfo();
            DBConnect dBConnect = new DBConnect(null);

            if (dBConnect.StartTransact())
            {
                string prev_image = "";
                // GetTemplate uses its own connection and sees only enabled rows. With none,
                // template is null and formats as an empty string in the sign, while the UPDATE
                // below ignores enabled.
                string template = GetTemplate(type, ref prev_image);
                string sign = String.Format(@"{0}{1}{2}{3}", (long)type, template, image, HashPersistent.data_key);
                // A null image is stored as '' and also formats as empty in the sign, so null and
                // "" sign alike.
                dBConnect.SQL = @"UPDATE " + this.tbl_template + @" SET image = '" + (image ?? "").EscapeStr() + @"', sign = '" + sign.MD5Hash() + @"' WHERE ttype = " + String.Format(@"{0}", (long)type);
                dBConnect.Execute();
                if (dBConnect.ErrorNo == 0)
                {
                    if (dBConnect.Commit())
                    {
                        return true;
                    }
                    else
                    {
                        dBConnect.RollBack();
                        this.ErrorNo = dBConnect.ErrorNo;
                        this.ErrorDescription = dBConnect.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    dBConnect.RollBack();
                    this.ErrorNo = dBConnect.ErrorNo;
                    this.ErrorDescription = dBConnect.ErrorDescription;
                    return false;
                }
            }
            else
            {
                this.ErrorNo = dBConnect.ErrorNo;
                this.ErrorDescription = dBConnect.ErrorDescription;
                return false;
            }
        }

        /// <summary>
        /// Validates by type before saving. Sale requires the fiscal tags; Advance and Credit do
        /// not. Z-reports only need to parse, and any other type is refused with 705007.
        /// </summary>
        public bool Edit(TemplateType type, string template)
        {
            this.ClearErrorInfo();

            if (type == TemplateType.Sale)
            {
                if (!CheckReceiptTemplate(template))
                    return false;
            }
            else if (type == TemplateType.Advance || type == TemplateType.Credit)
            {
                if (!CheckReceiptTemplate(template, false))
                    return false;
            }
            else if (type == TemplateType.ZReportOpen)
            {
                if (!CheckZReportOpenTemplate(template))
                    return false;
            }
            else if (type == TemplateType.ZReportClose)
            {
                if (!CheckZReportCloseTemplate(template))
                    return false;
            }
            else
            {
                this.ErrorNo = 705007;
                return false;
            }

            string prev_image = "";
            // The stored image is read only so the new sign covers it unchanged. With no enabled
            // row, prev_image stays "", which signs the same as an empty stored image.
            GetTemplate(type, ref prev_image);

            DBConnect dBConnect = new DBConnect(null);

            if (dBConnect.StartTransact())
            {
                string sign = String.Format(@"{0}{1}{2}{3}", (long)type, template, prev_image, HashPersistent.data_key);
                dBConnect.SQL = @"UPDATE " + this.tbl_template + @" SET template = " + @"'" + template.EscapeStr() + @"'" + @", sign = '" + sign.MD5Hash() + @"' WHERE ttype = " + String.Format(@"{0}", (long)type);

                dBConnect.Execute();
                if (dBConnect.ErrorNo == 0)
                {
                    if (dBConnect.Commit())
                    {
                        return true;
                    }
                    else
                    {
                        dBConnect.RollBack();
                        this.ErrorNo = dBConnect.ErrorNo;
                        this.ErrorDescription = dBConnect.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    dBConnect.RollBack();
                    this.ErrorNo = dBConnect.ErrorNo;
                    this.ErrorDescription = dBConnect.ErrorDescription;
                    return false;
                }
            }
            else
            {
                this.ErrorNo = dBConnect.ErrorNo;
                this.ErrorDescription = dBConnect.ErrorDescription;
                return false;
            }
        }

        /// <summary>
        /// Updates the stored Sale template. After each position line holding "%position_barcode%",
        /// it adds a "%position_barcode_number%" line that copies that line's id and formatting. It
        /// also puts a "%terminal_slip%" line first in the footer. Any exception leaves the stored
        /// template as it was. The save goes through Edit, so a result failing receipt validation
        /// is not written.
        /// </summary>
        public static void AddEANAndTerminalSlipFields()
        {
            TemplatePersistent tp = new TemplatePersistent();
            string prev_image = "";
            string template = tp.GetTemplate(TemplateType.Sale, ref prev_image);

            PrintTemplateSale obj = null;
            try
            {
                obj = JsonConvert.DeserializeObject<PrintTemplateSale>(template);
                bool barcode_positions_error = false;
                // If a barcode-number line already exists, the position lines are left as they
                // are, so a repeat run does not duplicate them.
                foreach (PrintTemplateParams position in obj.positions)
                {
                    if (position.text.Contains("%position_barcode_number%"))
                    {
                        barcode_positions_error = true;
                        break;
                    }
                }

                if (!barcode_positions_error)
                {
                    // Перебираем все строчки и кладём в новый массив
                    List<PrintTemplateParams> new_positions = new List<PrintTemplateParams>();
                    foreach (PrintTemplateParams position in obj.positions)
                    {
                        new_positions.Add(position);
                        // "%position_barcode_number%" does not contain "%position_barcode%", so
                        // inserted lines never match here.
                        if (position.text.Contains("%position_barcode%"))
                        {
                            PrintTemplateParams position_barcode = new PrintTemplateParams
                            {
                                id = position.id,
                                text = "%position_barcode_number%",
                                interval = position.interval,
                                font1 = position.font1,
                                font = position.font,
                                alignment = position.alignment
                            };
                            new_positions.Add(position_barcode);
                        }
                    }
                    obj.positions = new_positions.ToArray();
                }

                List<PrintTemplateParams> new_footer = new List<PrintTemplateParams>();
                PrintTemplateParams footer_slip = new PrintTemplateParams
                {
                    text = "%terminal_slip%", alignment = 1, interval = 0
                };
                new_footer.Add(footer_slip);
                foreach (PrintTemplateParams footer_line in obj.footer)
                {
                    new_footer.Add(footer_line);
                }
                obj.footer = new_footer.ToArray();

                template = JsonConvert.SerializeObject(obj);
                tp.Edit(TemplateType.Sale, template);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets data_key in row 1 of the hash table to the MD5 of COMPANY_ASSIGN_CODE followed by
        /// TERMINAL_ID. With string +, a null part joins as an empty string.
        /// </summary>
        public static void MakeHashData()
        {
            DBConnect dBConnect = new DBConnect(null);
            string data_key = (Global.Settings.Setting.GetSysConfig("COMPANY_ASSIGN_CODE") + Global.Settings.Setting.GetSysConfig("TERMINAL_ID")).MD5Hash();

            dBConnect.SQL = @"UPDATE " + HashPersistent.data_table_name + @" SET data_key = '" + data_key + @"' WHERE id = 1";
            dBConnect.StartTransact();
            dBConnect.Execute();
            dBConnect.Commit();
        }

        /// <summary>
        /// Returns true only when the query succeeds and row 1 does not hold the current
        /// HashPersistent.data_key, meaning the stored key differs or the row is absent. A query
        /// error returns false.
        /// </summary>
        public static bool CheckHashData()
        {
            bool result = false;
            DBConnect dBConnect = new DBConnect(null);
            dBConnect.SQL = @"SELECT id FROM " + HashPersistent.data_table_name + @" WHERE data_key = '" + HashPersistent.data_key + @"' AND id = 1";
            DataTable dataTable = dBConnect.Select();
            if (dBConnect.ErrorNo == 0 && dataTable != null && dataTable.Rows.Count == 0)
            {
                result = true;
            }
            return result;
        }
    }
}
