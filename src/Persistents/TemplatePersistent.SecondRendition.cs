using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using System.Linq.Expressions;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Persistents
{
    public class TemplatePersistent : BasePersistent
    {
        /* ----------------------------------------------------------------
         * CheckReceiptTemplate
         * ------------------------------------------------------------- */
        private Boolean CheckReceiptTemplate(String template, Boolean fiscal_check = true)
        {
            // Returns true only when every required $key$ placeholder is found in its section and
            // the positions, position_totals and payments sections each have at least one line. On
            // failure ErrorNo is 705006 and ErrorDescription lists what is missing. With
            // fiscal_check false the four kag_ keys are not required, which is how Edit treats
            // Advance and Credit.
            Boolean rc = true;
            PrintTemplateSale data = null;
            try
            {
                // A null or unparsable template, or a null section array, throws here or in the
                // loops below and ends in the catch. Those cases get the JSON error text instead
                // of the missing-field list.
                data = JsonConvert.DeserializeObject<PrintTemplateSale>(template);
                //kag tekshiriladigan atributlar
                Dictionary<String, Boolean> checkInHeader = new Dictionary<string, Boolean>();
                if (fiscal_check == true)
                {
                    checkInHeader.Add("kag_inn", false);
                    checkInHeader.Add("kag_serial_number", false);
                    checkInHeader.Add("kag_rnm", false);
                    checkInHeader.Add("kag_znm", false);
                }
                // Each dictionary maps a placeholder name to whether it has been seen. A key
                // counts as present when "$name$" occurs anywhere in a line's text.
                checkInHeader.Add("amount", false);
                checkInHeader.Add("receipt_nomber", false);
                checkInHeader.Add("date", false);
                checkInHeader.Add("time", false);
                checkInHeader.Add("device_no", false);
                checkInHeader.Add("cashier_login", false);
                checkInHeader.Add("cashier_full_name", false);
                checkInHeader.Add("mobile_is_connectd", false);

                Dictionary<String, Boolean> checkInPositions = new Dictionary<string, Boolean>();
                checkInPositions.Add("position_number", false);
                checkInPositions.Add("item_name", false);
                checkInPositions.Add("count", false);
                checkInPositions.Add("discount_amount", false);
                checkInPositions.Add("income_amount", false);
                checkInPositions.Add("total_amount", false);
                checkInPositions.Add("measure", false);
                checkInPositions.Add("basic_price", false);

                Dictionary<String, Boolean> checkInPosTotals = new Dictionary<string, Boolean>();
                checkInPosTotals.Add("total_rows", false);
                checkInPosTotals.Add("total_count", false);
                // total_amount is also required in the positions section. Each section is searched
                // on its own, so one occurrence does not satisfy both.
                checkInPosTotals.Add("total_amount", false);


                Dictionary<String, Boolean> checkInPayments = new Dictionary<string, Boolean>();
                checkInPayments.Add("payment_type_n", false);
                checkInPayments.Add("input_amount", false);

                foreach (PrintTemplateParams item in data.header)
                {
                    // The keys are copied with ToArray because the loop writes back into the
                    // dictionary, and on .NET Framework that would invalidate a live key
                    // enumerator.
                    foreach (String key in checkInHeader.Keys.ToArray())
                    {
                        if (item.text.IndexOf("$" + key + "$") != -1)
                        {
                            checkInHeader[key] = true;
                        }
                    }
                }

                foreach (PrintTemplateParams item in data.positions)
                {
                    foreach (String key in checkInPositions.Keys.ToArray())
                    {
                        if (item.text.IndexOf("$" + key + "$") != -1)
                        {
                            checkInPositions[key] = true;
                        }
                    }
                }

                foreach (PrintTemplateParams item in data.position_totals)
                {
                    foreach (String key in checkInPosTotals.Keys.ToArray())
                    {
                        if (item.text.IndexOf("$" + key + "$") != -1)
                        {
                            checkInPosTotals[key] = true;
                        }
                    }
                }

                foreach (PrintTemplateParams item in data.payments)
                {
                    foreach (String key in checkInPayments.Keys.ToArray())
                    {
                        if (item.text.IndexOf("$" + key + "$") != -1)
                        {
                            checkInPayments[key] = true;
                        }
                    }
                }

                foreach (PrintTemplateParams item in data.footer)
                {
                    // Footer lines are matched against the header keys, so a header field may be
                    // placed in either the header or the footer.
                    foreach (String key in checkInHeader.Keys.ToArray())
                    {
                        if (item.text.IndexOf("$" + key + "$") != -1)
                        {
                            checkInHeader[key] = true;
                        }
                    }
                }

                // Each section with gaps adds one entry: a label followed by the missing keys. For
                // example, a header missing date and time gives the label plus "date, time".
                // Entries are joined with "; ".
                List<String> noMains = new List<string>();
                List<String> currents = new List<string>();
                foreach (String key in checkInHeader.Keys.ToArray())
                {
                    if (checkInHeader[key] == false)
                    {
                        currents.Add(key);
                    }
                }
                if (currents.Count > 0)
                {
                    String[] all = currents.ToArray();
                    noMains.Add("Сар.кўрин. "+String.Join(", ", all));
                }

                currents.Clear();
                // An empty section adds its own mandatory-section message instead of a key list. A
                // null section never gets here because the loops above already threw on it.
                if (data.positions != null && data.positions.Length > 0)
                {
                    foreach (String key in checkInPositions.Keys.ToArray())
                    {
                        if (checkInPositions[key] == false)
                        {
                            currents.Add(key);
                        }
                    }
                    if (currents.Count > 0)
                    {
                        String[] all = currents.ToArray();
                        noMains.Add("Қ.қатори "+String.Join(", ", all));
                    }
                }
                else
                {
                    noMains.Add("Қ.қаторлари кўриниши MAJBURIY!");
                }

                currents.Clear();
                if (data.position_totals != null && data.position_totals.Length > 0)
                {
                    foreach (String key in checkInPosTotals.Keys.ToArray())
                    {
                        if (checkInPosTotals[key] == false)
                        {
                            currents.Add(key);
                        }
                    }
                    if (currents.Count > 0)
                    {
                        String[] all = currents.ToArray();
                        noMains.Add("Қ.Жами "+String.Join(", ", all));
                    }
                }
                else
                {
                    noMains.Add("Қ.Жами кўриниши MAJBURIY!");
                }

                currents.Clear();
                if (data.payments != null && data.payments.Length > 0)
                {
                    foreach (String key in checkInPayments.Keys.ToArray())
                    {
                        if (checkInPayments[key] == false)
                        {
                            currents.Add(key);
                        }
                    }
                    if (currents.Count > 0)
                    {
                        String[] all = currents.ToArray();
                        noMains.Add("Тўлов "+String.Join(", ", all));
                    }
                }
                else
                {
                    noMains.Add("Тўловлар кўриниши MAJBURIY!");
                }

                if (noMains.Count == 0)
                {
                    return true;
                }

                ErrorNo = 705006;
                ErrorDescription = String.Join("; ", noMains.ToArray());
                return false;
            }
            catch (Exception)
            {
                ErrorNo = 705006;
                ErrorDescription = "Чек учун тузувчи-Теги(JSON) нотўғри!";
                rc = false;
            }
            return rc;
        }

        /* ----------------------------------------------------------------
         * CheckZReportOpenTemplate
         * ------------------------------------------------------------- */
        private Boolean CheckZReportOpenTemplate(String template)
        {
            // This only checks that the text deserializes into PrintTemplateZReportOpen. No
            // placeholder is required.
            Boolean rc = true;
            try
            {
                PrintTemplateZReportOpen data = JsonConvert.DeserializeObject<PrintTemplateZReportOpen>(template);
            }
            catch (Exception)
            {
                ErrorNo = 705006;
                ErrorDescription = "Чек учун тузувчи-Теги(JSON) нотўғри!";
                rc = false;
            }
            return rc;
        }

        /* ----------------------------------------------------------------
         * CheckZReportCloseTemplate
         * ------------------------------------------------------------- */
        private Boolean CheckZReportCloseTemplate(String template)
        {
            // This only checks that the text deserializes into PrintTemplateZReportClose. No
            // placeholder is required.
            Boolean rc = true;
            try
            {
                PrintTemplateZReportClose data = JsonConvert.DeserializeObject<PrintTemplateZReportClose>(template);
            }
            catch (Exception)
            {
                ErrorNo = 705006;
                ErrorDescription = "Чек учун тузувчи-Теги(JSON) нотўғри!";
                rc = false;
            }
            return rc;
        }

        /* ----------------------------------------------------------------
         * GetTemplate
         * ------------------------------------------------------------- */
        public String GetTemplate(TemplateType type, ref String image)
        {
            // Returns tmpl_data of the first row for the type and sets image to its tmpl_image.
            // With no row it returns null, sets ErrorNo 705003 and leaves image untouched.
            ClearErrorInfo();
            DBConnect conn = new DBConnect();
            // The enum is written as its integer value, so tmpl_type holds the numeric
            // TemplateType.
            conn.SQL = "SELECT * FROM " + tbl_template + " WHERE tmpl_type=" + String.Format("{0}", (Int64)type);
            DataTable result = conn.Select();
            if (conn.ErrorNo != 0)
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return null;
            }
            if (result != null && result.Rows.Count > 0)
            {
                image = result.Rows[0].Field<String>("tmpl_image");
                return result.Rows[0].Field<String>("tmpl_data");
            }
            else
            {
                ErrorNo = 705003;
                return null;
            }
        }

        public String GettImage(TemplateType type)
        {
            // Same query as GetTemplate, but only tmpl_image is returned.
            ClearErrorInfo();
            DBConnect conn = new DBConnect();
            conn.SQL = "SELECT * FROM " + tbl_template + " WHERE tmpl_type=" + String.Format("{0}", (Int64)type);
            DataTable result = conn.Select();
            if (conn.ErrorNo != 0)
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return null;
            }
            if (result != null && result.Rows.Count > 0)
            {
                return result.Rows[0].Field<String>("tmpl_image");
            }
            else
            {
                ErrorNo = 705003;
                return null;
            }
        }

        /* ----------------------------------------------------------------
         * SaveImage
         * ------------------------------------------------------------- */
        public Boolean SaveImage(TemplateType type, String image)
        {
            // Replaces the image and recomputes tmpl_hash over the stored template and the new
            // image.
            ClearErrorInfo();
            DBConnect conn = new DBConnect();
            Boolean t = conn.StartTransact();
            if (t == true)
            {
                String check_image = "";
                // The hash needs the current template. GetTemplate also clears the error info, and
                // a null template formats as nothing in the hash text.
                String template = GetTemplate(type, ref check_image);
                String hash = String.Format("{0}{1}{2}{3}", (Int64)type, template, image, HashPersistent.data_key);
                conn.SQL = "UPDATE " + tbl_template + " SET tmpl_image='" + (image ?? "").EscapeStr() + "', tmpl_hash='" + hash.MD5Hash() + "' WHERE tmpl_type=" + String.Format("{0}", (Int64)type);
                conn.Execute();
                if (conn.ErrorNo == 0)
                {
                    Boolean cm = conn.Commit();
                    if (cm == true)
                    {
                        return true;
                    }
                    else
                    {
                        conn.RollBack();
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    conn.RollBack();
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    return false;
                }
            }
            else
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return false;
            }
        }

        /* ----------------------------------------------------------------
         * Edit
         * ------------------------------------------------------------- */
        public Boolean Edit(TemplateType type, String template)
        {
            // Validates by type, then stores the template and recomputes tmpl_hash using the image
            // already stored. Unknown types fail with 705007 before the database is touched.
            ClearErrorInfo();
            if (type == TemplateType.Sale)
            {
                //Check
                Boolean check = CheckReceiptTemplate(template);
                if (check == false)
                {
                    return false;
                }
            }
            else if (type == TemplateType.Advance || type == TemplateType.Credit)
            {
                //Check
                Boolean check = CheckReceiptTemplate(template, false);
                if (check == false)
                {
                    return false;
                }
            }
            else if (type == TemplateType.ZReportOpen)
            {
                //Check
                Boolean check = CheckZReportOpenTemplate(template);
                if (check == false)
                {
                    return false;
                }
            }
            else if (type == TemplateType.ZReportClose)
            {
                //Check
                Boolean check = CheckZReportCloseTemplate(template);
                if (check == false)
                {
                    return false;
                }
            }
            else
            {
                ErrorNo = 705007;
                return false;
            }

            String checkImage = "";
            // The current image is read only so it can be included in the hash. If the type has no
            // row, checkImage keeps its initial value and the UPDATE below matches nothing.
            GetTemplate(type, ref checkImage);

            DBConnect conn = new DBConnect();
            Boolean t = conn.StartTransact();
            if (t == true)
            {
                // Same field order as in SaveImage, so both methods hash the same row contents
                // identically.
                String hash = String.Format("{0}{1}{2}{3}", (Int64)type, template, checkImage, HashPersistent.data_key);
                conn.SQL = "UPDATE " + tbl_template + " SET tmpl_data='" + template.EscapeStr() + "', tmpl_hash='" + hash.MD5Hash() + "' WHERE tmpl_type=" + String.Format("{0}", (Int64)type);
                conn.Execute();
                if (conn.ErrorNo == 0)
                {
                    Boolean cm = conn.Commit();
                    if (cm == true)
                    {
                        return true;
                    }
                    else
                    {
                        conn.RollBack();
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        return false;
                    }
                }
                else
                {
                    conn.RollBack();
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    return false;
                }
            }
            else
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return false;
            }
        }

        /* ----------------------------------------------------------------
         * AddEANAndTerminalSlipFields
         * ------------------------------------------------------------- */
        public static void AddEANAndTerminalSlipFields()
        {
            // Changes the stored sale template in place. It adds a $barcode$ line under each
            // position-number line and puts a $kag_pinfl$ / $kag_jst_short_name$ line first in the
            // footer. Any exception, including a missing template, ends it silently.
            TemplatePersistent tp = new TemplatePersistent();
            String checkImage = "";
            String template = tp.GetTemplate(TemplateType.Sale, ref checkImage);
            PrintTemplateSale data = null;
            try
            {
                data = JsonConvert.DeserializeObject<PrintTemplateSale>(template);
                Boolean have = false;
                foreach (PrintTemplateParams item in data.positions)
                {
                    if (item.text.Contains("$barcode$"))
                    {
                        have = true;
                        break;
                    }
                }
                // The barcode step runs only when no position line has $barcode$ yet, so running
                // it again does not add a second barcode line.
                if (have == false)
                {
                    // ShtrixKod qo'shiladi
                    List<PrintTemplateParams> newPositions = new List<PrintTemplateParams>();
                    foreach (PrintTemplateParams item in data.positions)
                    {
                        newPositions.Add(item);
                        if (item.text.Contains("$position_number$"))
                        {
                            // The new line copies id, interval, fonts and alignment from the line
                            // it follows, so it prints in the same style.
                            PrintTemplateParams newItem = new PrintTemplateParams();
                            newItem.id = item.id;
                            newItem.text = "$barcode$ ";
                            newItem.interval = item.interval;
                            newItem.font1 = item.font1;
                            newItem.font = item.font;
                            newItem.alignment = item.alignment;
                            newPositions.Add(newItem);
                        }
                    }
                    data.positions = newPositions.ToArray();
                }

                //Footerga "Pinfl" QO'SHILADI
                List<PrintTemplateParams> news = new List<PrintTemplateParams>();
                // Unlike the barcode step, this footer line is prepended on every call.
                PrintTemplateParams pnfl = new PrintTemplateParams();
                pnfl.text = "$kag_pinfl$ / $kag_jst_short_name$";
                pnfl.alignment = 1;
                pnfl.interval = 0;
                news.Add(pnfl);
                foreach (PrintTemplateParams item in data.footer)
                {
                    news.Add(item);
                }
                data.footer = news.ToArray();

                template = JsonConvert.SerializeObject(data);
                // Edit re-validates the changed text as a sale receipt and recomputes the hash
                // with the stored image.
                tp.Edit(TemplateType.Sale, template);
            }
            catch (Exception)
            {
                return;
            }
        }

        /* ----------------------------------------------------------------
         * MakeHashData
         * ------------------------------------------------------------- */
        public static void MakeHashData()
        {
            // Writes the MD5 of KKM_SERIAL_NUMBER followed by KKM_IMEI into every row of
            // tbl_hashes, since the UPDATE has no WHERE clause.
            DBConnect conn = new DBConnect();
            String hash = (Global.Settings.Setting.GetSysConfig("KKM_SERIAL_NUMBER") + Global.Settings.Setting.GetSysConfig("KKM_IMEI")).MD5Hash();
            conn.SQL = "UPDATE " + tbl_hashes + " SET hash='" + hash + "'";
            conn.StartTransact();
            conn.Execute();
            conn.Commit();
        }

        /* ----------------------------------------------------------------
         * CheckHashData
         * ------------------------------------------------------------- */
        public static Boolean CheckHashData()
        {
            // True only when the query succeeds and no row of tbl_hashes holds a hash other than
            // HashPersistent.data_key. A query error or null result gives false.
            Boolean rc = false;
            DBConnect conn = new DBConnect();
            conn.SQL = "SELECT * FROM " + tbl_hashes + " WHERE hash<>'" + HashPersistent.data_key + "'";
            DataTable result = conn.Select();
            if (conn.ErrorNo == 0 && result != null)
            {
                if (result.Rows.Count == 0)
                {
                    rc = true;
                }
            }
            return rc;
        }
    }
}
