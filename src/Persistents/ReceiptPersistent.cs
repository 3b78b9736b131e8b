using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZenviLor.Models;
using ZenviLor.Models.FM_Print;
using ZenviLor.Models.FM_Client;
using ZenviLor.Models.FM;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Persistents.OFD;
using System.IO;
using Newtonsoft.Json;
using System.Web;
using ZenviLor.Models.OFD;
using Receipt = ZenviLor.Models.FM_Client.Receipt;
using ReceiptPosition = ZenviLor.Models.FM_Client.ReceiptPosition;
using ReceiptPayment = ZenviLor.Models.FM_Client.ReceiptPayment;
using ReceiptPaymentType = ZenviLor.Models.FM_Client.ReceiptPaymentType;
using ReceiptRefund = ZenviLor.Models.FM_Client.ReceiptRefund;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Receipt storage and validation: checking sales, reprints, lookup and refund by QR link,
    /// shift reports and hash stamps.
    /// </summary>
    public class ReceiptPersistent : BasePersistent
    {
        /// <summary>
        /// Returns the print count including this reprint: 1 the first time, then the stored count
        /// + 1. Beside the count it stores an MD5 of id, new count and data_key. For id "a" printed
        /// a second time, the hash covers "a", 2 and the key. If the select fails, 1 is returned
        /// and nothing is written.
        /// </summary>
        private long AddDuplicateCount(string id)
        {
            long result = 1;
            DBConnect dbc = new DBConnect();
            dbc.SQL = "SELECT * FROM " + tbl_receipt_dublicate_count + " WHERE id = '" + id.EscapeStr() + "';";
            DataTable dt = dbc.Select();
            if (dbc.ErrorNo == 0)
           {
              string sql = "";

              if (dt != null && dt.Rows.Count > 0)
               {
                   result = dt.Rows[0].Field<long>("count") + 1;
                   string md5value = string.Format("{0}{1}{2}", id, result, HashPersistent.data_key);
                   sql = string.Format(@"UPDATE ""{0}"" SET ""count"" = ""{1}"", ""hash"" = ""{2}"" WHERE ""id"" = '{3}'", tbl_receipt_dublicate_count, result, md5value.MD5Hash(), id.EscapeStr());
               }
               else
               {
                   string md5value = string.Format("{0}{1}{2}", id, result, HashPersistent.data_key);
                   sql = string.Format(@"INSERT INTO ""{0}"" (""id"", ""count"", ""hash"") VALUES ('{1}', ""{2}"", ""{3}"");", tbl_receipt_dublicate_count, id.EscapeStr(), result, md5value.MD5Hash());
               }


               if (dbc.StartTransact())
               {
                  dbc.SQL = sql;

                  dbc.Execute();
                  if (!dbc.Commit())
                  {
                     ErrorNo = dbc.ErrorNo;
                     ErrorDescription = dbc.ErrorDescription;
                  }
                  dbc.RollBack();
               }
               else
               {
                  ErrorNo = dbc.ErrorNo;
                  ErrorDescription = dbc.ErrorDescription;
               }
            }

           return result;
        }

        public void SetSync(string id)
        {
            DBConnect dbc = new DBConnect();
            dbc.SQL = "UPDATE " + tbl_receipt + " SET is_sync = 1 WHERE id = '" + id.EscapeStr() + "';";
            if (dbc.StartTransact())
            {
                dbc.Execute();
                if (!dbc.Commit())
                {
                    dbc.RollBack();
                }
            }
        }

        /// <summary>
        /// Marks as synced those receipts, among the two highest ids with is_z = 2. Returns false
        /// if the transaction cannot start or commit.
        /// </summary>
        public static bool SetSyncToClosedZReport() {
            DBConnect dbc = new DBConnect();
            dbc.SQL = @"UPDATE receipts SET is_sync = 1 WHERE id  IN (
                        SELECT id FROM receipts where is_z = 2 ORDER BY id desc limit 2); ";
            if (dbc.StartTransact())
            {
                dbc.Execute();
                if (!dbc.Commit())
                {
                    dbc.RollBack();
                    return false;
                }
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 and sets the error fields when the query fails.
        /// </summary>
        public long GetMaxRowId()
        {
            DBConnect dbc = new DBConnect();
            dbc.SQL = "SELECT MAX(id) FROM " + tbl_receipt + ";";
            DataTable dt = dbc.Select();
            if (dbc.ErrorNo != 0)
            {
                this.ErrorNo = dbc.ErrorNo;
                this.ErrorDescription = dbc.ErrorDescription;
                return 0;
            }

            return dt.Rows[0].Field<long?>(0) ?? 0;
        }

        /// <summary>
        /// Validates a client receipt and builds both the fiscal receipt and the printable receipt.
        /// It stops at the first broken rule, returning null with ErrorNo and ErrorDescription set.
        /// The model is changed in place: code, names, icps, barcode, label, unit code, owner type,
        /// payment names and card type can all be rewritten.
        /// </summary>
        public ReceiptModel Check(Receipt model, bool ignore_payments = false)
        {
            if (model == null)
            {
                this.ErrorNo = 701003;
                this.ErrorDescription = "Вход некорректен.";
                return null;
            }

            // A missing code becomes the next row id, e.g. max id 41 gives "42".
            if (string.IsNullOrWhiteSpace(model.code))
            {
                model.code = string.Format("{0}", GetMaxRowId() + 1);
            }

            ReceiptModel result = new ReceiptModel();
            result.client_receipt = model;

            // Positions are always required; payments only when ignore_payments is false.
            if (!result.client_receipt.positions.NotNullAndHasLength())
            {
                this.ErrorNo = 701003;
                this.ErrorDescription = "Количество позиций чека не может быть равно нулю.";
                return null;
            }

            if (!ignore_payments && !result.client_receipt.payments.NotNullAndHasLength())
            {
                this.ErrorNo = 701003;
                this.ErrorDescription = "Количество платежей чека не может быть равно нулю.";
                return null;
            }

            // VAT counts as enabled only when the "nds" setting is exactly 1.
            bool vatIsEnabled = Setting.GetSysConfig("nds").ToInt64() == 1;

            List<long> VatList = new VatPersistent().GetValues();
            // A null rate list becomes empty, so the IndexOf check below then rejects every
            // position.
            if (VatList is null)
                VatList = new List<long>();

            List<ReceiptItem> items = new List<ReceiptItem>();
            List<Models.FM_Print.ReceiptPosition> position = new List<Models.FM_Print.ReceiptPosition>();

            long checkAmount = 0;
            decimal sumDiscount = 0, totalPrice = 0;


            UnitsPersistent unitsPersistent = new UnitsPersistent();
            ItemsPersistent itemsPersistent = new ItemsPersistent();
            List<string> listICPS = new List<string>();
            List<string> labels = new List<string>();

            // The clock is the last server time, in milliseconds counted from 1900-01-01 UTC, plus
            // the time elapsed since it was received. It is not the local clock. The same instant
            // is used for the VAT rate cutoff, the fiscal Time and the printed time.
            DateTime t_now = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
            foreach (var item in result.client_receipt.positions)
            {
                if (string.IsNullOrWhiteSpace(item.name))
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Имя товара не может быть пустым";
                    return null;
                }
                else if (item.name.Length > 60)
                {
                    // Names longer than 60 characters are cut silently rather than rejected.
                    item.name = item.name.Substring(0, 60);
                }

                if (!string.IsNullOrWhiteSpace(item.icps))
                {
                    item.icps = item.icps.Trim();
                    // Only the trimmed length is checked, which must be exactly 17 characters.
                    if (item.icps.Length != 17)
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Штрих-код(ICPS) может содержать 17 цифр.";
                        return null;
                    }
                }
                else
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "ICPS не может быть пустым.";
                    return null;
                }

                // For labeled ICPS the barcode comes from the label and overwrites any barcode the
                // client sent. This has to run before the barcode length checks, which then apply
                // to the derived value.
                if (itemsPersistent.CheckIsLabeledByICPS(item.icps))
                {
                    if (string.IsNullOrEmpty(item.label))
                    {

                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Товар " + item.name + " может продаваться только по стикерам марки КИЗ";

                        return null;
                    }
                    string barcode19 = new ItemsPersistent().GetBarcodeFromLabel(item.label);
                    if (string.IsNullOrWhiteSpace(barcode19))
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Неверный формат марки КИЗ";
                        return null;
                    }
                    item.barcode = barcode19;
                }

                if (string.IsNullOrWhiteSpace(item.barcode))
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Штрихкод не может быть пустым.";
                    return null;
                }
                else if (item.barcode.Length > 21)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Штрихкод не может содержать больше 21 цифры.";
                    return null;
                }

                // A non-positive or unknown unit code falls back to 1.
                if (item.unit_kkm_code <= 0)
                {
                    item.unit_kkm_code = 1;
                }
                else
                {
                    if (unitsPersistent.GetById(item.unit_kkm_code) == null)
                    {
                        item.unit_kkm_code = 1;
                    }
                }

                if (item.amount < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Цена не может быть меньше нуля.";
                    return null;
                }
                if (item.quantity <= 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Количество не может быть меньше нуля или равно ему.";
                    return null;
                }

                #region - label_data check -

                // Collects each ICPS once for the batch lookup below.
                if (!listICPS.Contains(item.icps))
                {
                    listICPS.Add(item.icps);
                }
                if (!string.IsNullOrWhiteSpace(item.label))
                {
                    // '=' is removed before the label is validated and before the duplicate test.
                    // Two labels that differ only by '=' therefore count as the same label.
                    item.label = item.label.Replace("=", "");

                    string fm_label = "";
                    var validateLabelError = ItemsPersistent.CheckLabel(item.barcode, item.label, ref fm_label);
                    if (validateLabelError != null)
                    {
                        ErrorNo = validateLabelError.error;
                        ErrorDescription = validateLabelError.description;
                        return null;
                    }
                    else
                    {
                        item.fm_label = fm_label;
                    }

                    // A labeled position must carry quantity exactly 1000, and a label may appear
                    // only once per receipt.
                    if(item.quantity != 1000)
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Количество должно быть равно 1000 при продажи товара по КИЗ";
                        return null;
                    }


                    if (labels.Contains(item.label))
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Две марки КИЗ одинаковые: " + item.label;
                        return null;
                    }
                    else
                    {
                        labels.Add(item.label);
                    }
                }
                #endregion

                #region - commission_inn check -
                // The commission INN is trimmed and must be all digits, 9 or 14 long.
                if (!string.IsNullOrWhiteSpace(item.commission_inn))
                {
                    item.commission_inn = item.commission_inn.Trim();

                    if (!item.commission_inn.OnlyNumbersChars())
                    {
                        ErrorNo = 701003;
                        ErrorDescription = "Неверный ИНН комитента";
                        return null;
                    }
                    else
                    {
                        if (item.commission_inn.Length != 9 && item.commission_inn.Length != 14)
                        {
                            this.ErrorNo = 701003;
                            this.ErrorDescription = "ИНН комитента может состоять либо из 9 либо из 14 символов";
                            return null;
                        }
                    }


                }
                #endregion

                #region - vat_value check -
                // -1 means "no VAT" and is the only negative value allowed. It must still be in
                // VatList, and it reaches the fiscal item as 0. When VAT is disabled, -1 is the
                // only value accepted.
                if (item.vat_value < 0 && item.vat_value != -1)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Неверная ставка НДС: " + item.vat_value;
                    return null;
                }
                if (VatList.IndexOf(item.vat_value) == -1)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Неверная ставка НДС: " + item.vat_value;
                    return null;
                }
                if (!vatIsEnabled)
                {
                    if (item.vat_value != -1)
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Ваш фискальный принтер не является плательщиком НДС";
                        return null;
                    }
                }
                else
                {
                    // Which rate is refused depends on t_now and the cutoff instant. After it,
                    // 1500 (the rate the message calls 15%) is refused. Up to it, 1200 (called
                    // 12%) is refused. This only applies when VAT is enabled.
                    if (t_now > new DateTime(2022, 12, 31, 23, 59, 59))
                    {
                        if (item.vat_value == 1500)
                        {
                            this.ErrorNo = 701003;
                            this.ErrorDescription = "НДС Ставка 15% отменена";
                            return null;
                        }
                    }
                    else
                    {
                        if (item.vat_value == 1200)
                        {
                            this.ErrorNo = 701003;
                            this.ErrorDescription = "НДС Ставка 12% отменена";
                            return null;
                        }
                    }
                }
                #endregion

                #region - discount check -
                if (item.discount < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Скидка не может содержать отрицательное значение.";
                    return null;
                }
                #endregion

                #region - amount check -
                // amount is treated as the whole position's cost, and quantity is not multiplied
                // in. For example, amount 10000 with discount 1500 adds 8500 to checkAmount. A
                // discount larger than the amount is rejected here.
                long item_amount = item.amount - item.discount;
                if (item_amount < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Стоимость не может содержать отрицательное значение.";
                    return null;
                }
                #endregion

                checkAmount += item_amount;


                ReceiptItem itm = new ReceiptItem()
                {
                    Amount = item.quantity,
                    Price = item.amount,
                    
                    Discount = item.discount,
                    Name = item.name,
                    Barcode = item.barcode,
                    Units = item.unit_kkm_code,
                    PackageCode = item.package_code,
                    SPIC = item.icps,
                    Label = item.fm_label,
                    setVatValue = item.vat_value == -1 ? 0 : item.vat_value,
                };
                // Out-of-range owner types become NotSpecified. NotSpecified is then replaced by
                // the configured default, and a blank setting fails the whole receipt.
                if (item.owner_type < ItemOwnerTypeEnum.NotSpecified || item.owner_type > ItemOwnerTypeEnum.Commission)
                {
                    item.owner_type = ItemOwnerTypeEnum.NotSpecified;
                }

                if (item.owner_type == ItemOwnerTypeEnum.NotSpecified)
                {
                    var itemOwnerTypeNotSpecified = Setting.GetSysConfig("item_owner_type_not_specified");
                    if (string.IsNullOrWhiteSpace(itemOwnerTypeNotSpecified))
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Некорректно указан тип собственности по умолчанию.";
                        return null;
                    }
                    itm.OwnerType = (uint)itemOwnerTypeNotSpecified.ToInt();
                }
                else
                {
                    itm.OwnerType = (uint)item.owner_type;
                }

                // With the local ICPS store, a package found by "barcode" is preferred, then any
                // package for the code. If none exists, the receipt is refused.
                if (string.IsNullOrWhiteSpace(itm.PackageCode))
                {
                    if (Setting.store_icps_database_locally)
                    {
                        if (!string.IsNullOrWhiteSpace(itm.SPIC))
                        {
                            var packP = new PackagesPersistent();
                            var packs = packP.GetByItemICPSiLocal(itm.SPIC, "barcode");
                            if (packs is object && packs.Length > 0)
                            {
                                itm.PackageCode = packs[0].id.ToString();
                            }
                            else
                            {
                                packs = packP.GetByItemICPSiLocal(itm.SPIC, "");
                                if (packs is object && packs.Length > 0)
                                {
                                    itm.PackageCode = packs[0].id.ToString();
                                }
                                else
                                {
                                    this.ErrorNo = 701003;
                                    this.ErrorDescription = "В текущих настройках, необходимо иметь в базе номер упаковки. Товар: " + itm.Name + ", у которого вы пытаетесь пробить чек, без номера упаковки.";
                                    return null;
                                }
                            }
                        }
                        else
                        {
                            this.ErrorNo = 701003;
                            this.ErrorDescription = "В текущих настройках, необходимо иметь в базе номер упаковки. Товар: " + itm.Name + ", у которого вы пытаетесь пробить чек, без номера упаковки.";
                            return null;
                        }
                    }
                }

                // The length checked earlier picks the field: 9 characters go to TIN, 14 to PINFL.
                if (!string.IsNullOrWhiteSpace(item.commission_inn))
                {
                    itm.CommissionInfo = new CommissionInfo();
                    if (item.commission_inn.Length == 9)
                    {
                        itm.CommissionInfo.TIN = item.commission_inn;
                    }
                    else if (item.commission_inn.Length == 14)
                    {
                        itm.CommissionInfo.PINFL = item.commission_inn;
                    }
                }

                items.Add(itm);

                Models.FM_Print.ReceiptPosition pos = item.GetPrintValues;
                pos.package_code = itm.PackageCode;
                pos.owner_type = (ItemOwnerTypeEnum)itm.OwnerType;
                sumDiscount += pos.discount;
                totalPrice += pos.price2_amount;
                position.Add(pos);
            }



#region - check icps list -
            // The ICPS lookup runs only when get_icps_from_fm is 1. Either way, the package code
            // check below still applies.
            if (Setting.GetSysConfig("get_icps_from_fm").ToInt64() == 1)
            {
               ItemsPersistent ip;
               if (Setting.store_icps_database_locally)
               {
                  ip = new ItemsPersistent();
                  if (listICPS.Count > 0)
                  {
                     // Codes are checked in batches of at most 5. For example, 12 distinct codes
                     // mean three lookups of 5, 5 and 2. In the local branch, a short result
                     // removes the codes that were found and reports only the missing ones.
                     foreach (var smallList in listICPS.SplitList(5))
                     {
                        var itemICPSs = ip.GetByICPSLocal(smallList.ToArray());

                        if (ip.ErrorNo != 0)
                        {
                           this.ErrorNo = 705511;
                           this.ErrorDescription = ip.ErrorDescription;
                           return null;
                        }

                        if (itemICPSs == null)
                        {
                           this.ErrorNo = 705511;
                           this.ErrorDescription = "Не удалось распознать ICPS товара";
                           return null;
                        }

                        if (itemICPSs.Length != smallList.Count)
                        {
                           foreach (var num in itemICPSs)
                           {
                              if (smallList.Contains(num.icps))
                              {
                                 smallList.Remove(num.icps);
                              }
                           }
                           ErrorNo = 705511;
                           ErrorDescription = "После проверки выяснилось, что ICPS номер товаров нет в базе ОФД : " + string.Join(",", smallList);
                           return null;
                        }
                     }
                  }
               }
               else
               {
                  var ofdP = new OFDPersistent();
                  if (listICPS.Count > 0)
                  {
                     var smallLists = listICPS.SplitList(5);
                     var welvobexProductP = new WelvobexProductPersistent();
                     foreach (var smallList in smallLists)
                     {
                        // ofdReqResult set to true means the OFD call failed or returned nothing,
                        // and the codes then go to ValidateICPS instead. A non-empty reason from a
                        // successful OFD reply is a hard error, and no fallback is tried.
                        var ofdReqResult = false;
                        var itemDatasResponse = ofdP.ICPSCheck(new OFD2005Reuqest() { icps = smallList.ToArray() });
                        if (ofdP.ErrorNo != 0)
                        {
                           ofdReqResult = true;
                        }
                        if (ofdReqResult == false && itemDatasResponse == null)
                        {
                           ofdReqResult = true;
                        }
                        if (ofdReqResult == false && !string.IsNullOrWhiteSpace(itemDatasResponse.reason))
                        {
                           ErrorNo = 705511;
                           ErrorDescription = itemDatasResponse.reason;
                           return null;
                        }

                        if (ofdReqResult)
                        {
                           ProductICPSValidationResponse productValidResponse = welvobexProductP.ValidateICPS(smallList.ToArray());
                           if (welvobexProductP.ErrorNo != 0)
                           {
                              ErrorNo = welvobexProductP.ErrorNo;
                              ErrorDescription = welvobexProductP.ErrorDescription;
                              return null;
                           }
                           // items and position are separate lists, so each fallback must fill
                           // package codes in both, or the fiscal and printed receipts differ.
                           // Only empty codes are filled, and the first package listed wins.
                           foreach (ReceiptItem titm in items)
                           {
                              if (string.IsNullOrWhiteSpace(titm.PackageCode))
                              {
                                 var item = productValidResponse.data.Where(x => x.icps == titm.SPIC).FirstOrDefault();
                                 if (item != null && item.packages != null && item.packages != null && item.packages.Length > 0)
                                 {
                                    titm.PackageCode = item.packages[0].code.ToString();
                                 }
                              }
                           }
                           foreach (Models.FM_Print.ReceiptPosition titm in position)
                           {
                              if (string.IsNullOrWhiteSpace(titm.package_code))
                              {
                                 var item = productValidResponse.data.Where(x => x.icps == titm.icps).FirstOrDefault();
                                 if (item != null && item.packages != null && item.packages != null && item.packages.Length > 0)
                                 {
                                    titm.package_code = item.packages[0].code.ToString();
                                 }
                              }
                           }
                        }
                        else
                        {
                           foreach (ReceiptItem titm in items)
                           {
                              if (string.IsNullOrWhiteSpace(titm.PackageCode))
                              {
                                 var item = itemDatasResponse.data.Where(x => x.mxikCode == titm.SPIC).FirstOrDefault();
                                 if (item != null && item.info != null && item.info.packageNames != null && item.info.packageNames.Length > 0)
                                 {
                                    titm.PackageCode = item.info.packageNames[0].code;
                                 }
                              }
                           }
                           foreach (Models.FM_Print.ReceiptPosition titm in position)
                           {
                              if (string.IsNullOrWhiteSpace(titm.package_code))
                              {
                                 var item = itemDatasResponse.data.Where(x => x.mxikCode == titm.icps).FirstOrDefault();
                                 if (item != null && item.info != null && item.info.packageNames != null && item.info.packageNames.Length > 0)
                                 {
                                    titm.package_code = item.info.packageNames[0].code;
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
#endregion
            // This is the final gate after the local, OFD and fallback lookups. Any item still
            // without a package code fails, and each product name is listed once.
            var noCkeckedPakage = items.Where(x => string.IsNullOrWhiteSpace(x.PackageCode)).ToArray();

            if (noCkeckedPakage is object && noCkeckedPakage.Length > 0)
            {
                string[] namesMMIK = noCkeckedPakage.Select(x => x.Name).Distinct().ToArray();

                this.ErrorNo = 701003;
                this.ErrorDescription = "Для следующих товаров отсутствуют номера упаковки в системе: " + string.Join(",", namesMMIK) + ".";
                return null;
            }

            Models.FM_Print.ReceiptPayment[] paymentsPrintValue = new Models.FM_Print.ReceiptPayment[0];

            long receivedCash = 0;
            long receivedCard = 0;

            long receivedOther = 0;

            string paymentID = "";
            int paymentSystemId = 0;

            string phone = "";
            List<string> paymentIDList = new List<string>();

            long recievedCoin = 0;

            string RRN = "";
            int cardType = 0;

            if (!ignore_payments)
            {
                // At most one Terminal payment is allowed; any number of cash and Other payments
                // pass this check.
                var terminalCount = result.client_receipt.payments.Where(x => x.type == ReceiptPaymentType.Terminal).ToArray();
                if (terminalCount is object && terminalCount.Length > 1)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Количество типов платежей \"Не наличными\" не может содержать более одного значения.";
                    return null;
                }

                foreach (var payment in result.client_receipt.payments)
                {
                    if (payment.type == ReceiptPaymentType.Cash)
                    {
                        if (!string.IsNullOrWhiteSpace(payment.payment_id))
                        {
                            this.ErrorNo = 701003;
                            this.ErrorDescription = "Для типа оплаты \"Наличными\" неверно указан ID платежа.";
                            return null;
                        }

                        receivedCash += payment.value;
                        if (string.IsNullOrWhiteSpace(payment.name))
                        {
                            payment.name = "Наличная оплата";
                        }
                    }
                    else if (payment.type == ReceiptPaymentType.Terminal)
                    {
                        receivedCard += payment.value;
                        if (string.IsNullOrWhiteSpace(payment.name))
                        {
                            payment.name = "Безналичная оплата";
                        }
                        if (!string.IsNullOrWhiteSpace(payment.payment_id))
                        {
                            paymentIDList.Add(payment.payment_id);
                        }

                        // card_type is normalised to 1 or 2. Null and any other value become 2.
                        if (payment.card_type == null)
                        {
                            payment.card_type = 2;
                        }
                        else if (payment.card_type != 1)
                        {
                            if (payment.card_type != 2)
                            {
                                payment.card_type = 2;
                            }
                        }
                       // RRN and card type come from the terminal payment; at most one is allowed,
                       // checked above.
                       RRN = payment.RRN;
                       cardType = payment.card_type.Value;
                    }
                    else if (payment.type == ReceiptPaymentType.Other)
                    {
                        receivedOther += payment.value;
                    }
                    // Other payments are left off the printed payment list. They lower the amount
                    // to pay instead (total_other, total_price).
                    if (payment.type != ReceiptPaymentType.Other)
                        paymentsPrintValue = paymentsPrintValue.Add(payment.GetPrintValues);
                }

                // A paid payment ID is allowed only on a receipt with type_int 0, and only one per
                // receipt. An ID not found sets 704035 with no description.
                if (paymentIDList.Count > 0)
                {
                    if (result.client_receipt.type_int != 0)
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Существует ID платежа, чек которого можно продать только с типом продажи";
                        return null;
                    }
                    if (paymentIDList.Count == 1)
                    {
                        var paymentSystemP = new PaymentSystemsPersistent();

                        PaymentSystemPayment payment = paymentSystemP.GetById(paymentIDList[0]);
                        if(payment is null)
                        {
                            this.ErrorNo = 704035;
                            return null;
                        }

                        paymentID = payment.payment_id;

                        paymentSystemId = payment.payment_system_id;
                        phone = payment.phone;

                        // For payment systems -1 and -2 the stored record supplies card type, RRN
                        // and slip, replacing what the terminal payment carried. Other systems
                        // only set card_type on the client receipt.
                        if(payment.payment_system_id == -2 || payment.payment_system_id == -1)
                        {
                            cardType = payment.card_type_id;
                            RRN = payment.rrn;

                            result.client_receipt.terminal_slip = payment.slip;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(payment.card_type_id.ToString()))
                            {
                                result.client_receipt.card_type = payment.card_type_id;
                            }
                        }

                    }
                    else
                    {
                        this.ErrorNo = 701003;
                        this.ErrorDescription = "Вы можете использовать только один, оплаченный ID.";
                        return null;
                    }

                }

                if (receivedCash < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Наличные не могут содержать отрицательное значение.";
                    return null;
                }
                if (receivedCard < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Безналичные платежи не могут содержать отрицательное значение.";
                    return null;
                }
                if (receivedOther < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Другие платежи не могут содержать отрицательное значение.";
                    return null;
                }

                // Only cash and card count as received; Other is excluded.
                recievedCoin = receivedCard + receivedCash;

                // Rest is the change due: cash plus card, minus the part of the total not covered
                // by Other payments. For example, checkAmount 10000, other 2000, cash 5000 and
                // card 4000 give 9000 - 8000 = 1000, which is accepted. Any change above 5000 is
                // rejected, and a negative Rest (payments falling short) is rejected too.
                long Rest = receivedCash + receivedCard - (checkAmount - receivedOther);
                if (Rest > 5000)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Закрытие счета не может быть оплачено больше 5000 и превышение общей суммы согласно закону об использовании наличных денег запрещено.";
                    return null;
                }

                if (Rest < 0)
                {
                    this.ErrorNo = 701003;
                    this.ErrorDescription = "Переплата запрещена. Превышение разницы между суммой оплаты и общей суммой чеков согласно закону об использовании наличных денег запрещено.";
                    return null;
                }
            }


            // Spreads the Other payments over the items in order, filling each item up to Price -
            // Discount. For example, with items worth 3000 and 5000 and other 4000, the first gets
            // Other 3000 and the second 1000, and the loop stops. With other 0, the first item
            // gets 0 and later items are never assigned. If other is more than the whole receipt,
            // every item is filled and the excess is not placed anywhere.
            long cheque_correction_counter = receivedOther;
            foreach (var item in items)
            {
                long cheque_correction_rest = item.Price - item.Discount;

                if (cheque_correction_rest >= cheque_correction_counter)
                {
                    item.Other = cheque_correction_counter;

                    break;
                }
                cheque_correction_counter -= cheque_correction_rest;
                item.Other = cheque_correction_rest;
            }

            // Repeats the Other split on the print positions in ToDecimal2 units, so the printed
            // receipt shows the same split as the fiscal items. Both loops must stay in step.
            decimal v_cheque_correction_counter = receivedOther.ToDecimal2();
            foreach (var item in position)
            {
                decimal v_cheque_correction_rest = item.price2_amount - item.discount;

                if (v_cheque_correction_rest >= v_cheque_correction_counter)
                {
                    item.other = v_cheque_correction_counter;
                    break;
                }
                v_cheque_correction_counter -= v_cheque_correction_rest;
                item.other = v_cheque_correction_rest;
            }

            decimal VatAmount = 0;
            foreach (var vitem in position)
            {
                VatAmount += vitem.vat_amount;
            }


            result.fm_receipt = new Models.FM.Receipt()
            {
                ReceivedCash = receivedCash,
                ReceivedCard = receivedCard,
                Items = items.ToArray(),
                Time = t_now.ToString(Setting.t_date_format)
            };


            // A phone from the payment-system record takes precedence over the phone on the client
            // receipt.
            if (string.IsNullOrWhiteSpace(phone) && !string.IsNullOrWhiteSpace(result.client_receipt.phone))
            {
                phone = result.client_receipt.phone;
            }

            // ExtraInfo is attached only when there is a phone, a payment ID or a card type. With
            // ignore_payments none of the payment fields are set, so only the client phone can
            // trigger it.
            if (!string.IsNullOrWhiteSpace(phone) || !string.IsNullOrWhiteSpace(paymentID) || cardType > 0)
            {
                var paymentSystemsP = new PaymentSystemsPersistent();
               result.fm_receipt.ExtraInfo = new ExtraInfo()
                {
                    PhoneNumber = phone
                };
                if (!string.IsNullOrWhiteSpace(paymentID))
                {
                    result.fm_receipt.ExtraInfo.QRPaymentID = paymentID;
                    result.fm_receipt.ExtraInfo.QRPaymentProvider = paymentSystemsP.GetId(paymentSystemId).ToInt(); 
                }
                if (cardType != 0)
                {
                    result.fm_receipt.ExtraInfo.CardType = (UInt32)cardType;
                    result.fm_receipt.ExtraInfo.PPTID = RRN;
                }

            }

            result.print_receipt = new Models.FM_Print.Receipt()
            {
                time = t_now,
                code = result.client_receipt.code,
                pos_id = (result.client_receipt.pos_id == null ? Setting.default_device_name : result.client_receipt.pos_id),
                session_code = result.client_receipt.session_code,
                cashier_name = result.client_receipt.cashier_name,
                seller_name = result.client_receipt.seller_name,
                positions = position.ToArray(),
                total_amount = totalPrice,
                total_discount = sumDiscount,
                total_other = receivedOther.ToDecimal2(),
                total_price = (checkAmount - receivedOther).ToDecimal2(),
                total_vat_amount = VatAmount,
                payments = paymentsPrintValue,
                total_recieved_paymnet = recievedCoin,
                custom_variables = result.client_receipt.custom_variables,
                terminal_slip = result.client_receipt.terminal_slip
            };

            // A blank cashier name falls back to the name of the user stored under id 3.
            if (string.IsNullOrWhiteSpace(result.print_receipt.cashier_name))
            {
                User user = new UsersPersistent().GetById(3);
                result.print_receipt.cashier_name = user.name;
            }


            return result;
        }

        /// <summary>
        /// Stored JSON holds apostrophes as "§§", and they are restored before deserializing. An
        /// empty JSON or a missing row sets 705005 with the id as description.
        /// </summary>
        public Models.FM_Print.Receipt GetPrintReceiptById(string id)
        {
            this.ClearErrorInfo();
            DBConnect dbc = new DBConnect();
            dbc.SQL = "SELECT print_json from " + tbl_receipt + "  WHERE id = '" + id.EscapeStr() + "';";
            DataTable dt = dbc.Select();
            if (dbc.ErrorNo != 0)
            {
                this.ErrorNo = dbc.ErrorNo;
                this.ErrorDescription = dbc.ErrorDescription;
                return null;
            }
            else
            {
                if (dt is object && dt.Rows.Count > 0)
                {
                    string json = dt.Rows[0].Field<string>(0);
                    if (string.IsNullOrWhiteSpace(json))
                    {
                        this.ErrorNo = 705005;
                        this.ErrorDescription = id;
                    }
                    else
                    {
                        return JsonConvert.DeserializeObject<Models.FM_Print.Receipt>(json.Replace("§§", "'"));
                    }

                    return null;
                }
                else
                {
                    this.ErrorNo = 705005;
                    this.ErrorDescription = id;
                    return null;
                }
            }
        }

        /// <summary>
        /// The duplicate counter is raised before printing, so a print that then fails still counts
        /// as a duplicate.
        /// </summary>
        public void Duplicate(string id)
        {
            this.ClearErrorInfo();
            Models.FM_Print.Receipt rec = GetPrintReceiptById(id);
            if (this.ErrorNo != 0)
                return;

            rec.duplicate_count = AddDuplicateCount(id);


            PrintPresistent printPresistent = new PrintPresistent();

            printPresistent.PrintReceipt(rec);
            if (printPresistent.ErrorNo != 0)
            {
                this.ErrorNo = printPresistent.ErrorNo;
                this.ErrorDescription = printPresistent.ErrorDescription;
            }
        }

        /// <summary>
        /// A QR link replaces Id and ReceiptNo: its "fm" must equal this terminal's id, and its
        /// "no" is used as the sequence number. A link that cannot be parsed is ignored, and the
        /// fields already in the model are used. The query matches id or seq and takes the first
        /// row.
        /// </summary>
        private Receipt GetClientReceiptInfo(ReceiptInfoGet model)
        {
            this.ClearErrorInfo();
            if (!string.IsNullOrWhiteSpace(model.QRCodeURL))
            {
                try
                {
                    Uri uri = new Uri(model.QRCodeURL);
                    if (HttpUtility.ParseQueryString(uri.Query).Get("fm") != HashPersistent.fm_terminal_id)
                    {
                        this.ErrorNo = 705005;
                        return null;
                    }
                    model.ReceiptNo = HttpUtility.ParseQueryString(uri.Query).Get("no");
                    model.Id = "";
                }
                catch { }
            }

            DBConnect dbc = new DBConnect();
            dbc.SQL = "SELECT client_json from " + tbl_receipt + " WHERE id = " + string.Format("'{0}' OR seq = {1};", model.Id.EscapeStr(), model.ReceiptNo.ToInt64());
            DataTable dt = dbc.Select();

            if (dbc.ErrorNo != 0)
            {
                this.ErrorNo = dbc.ErrorNo;
                this.ErrorDescription = dbc.ErrorDescription;
                return null;
            }
            else
            {
                if (dt is object && dt.Rows.Count > 0)
                {
                    string json = dt.Rows[0].Field<string>("client_json");
                    if (string.IsNullOrWhiteSpace(json))
                    {
                        this.ErrorNo = 705005;
                        if (string.IsNullOrWhiteSpace(model.Id))
                        {
                            this.ErrorDescription = "Номер чека " + model.ReceiptNo;
                        }
                        else
                        {
                            this.ErrorDescription = "ID " + model.Id;
                        }
                    }
                    else
                    {
                        return JsonConvert.DeserializeObject<Receipt>(json.Replace("§§", "'"));
                    }

                    return null;
                }
                else
                {
                    this.ErrorNo = 705005;
                    if (string.IsNullOrWhiteSpace(model.Id))
                    {
                        this.ErrorDescription = "Номер чека " + model.ReceiptNo;
                    }
                    else
                    {
                        this.ErrorDescription = "ID " + model.Id;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Same lookup as GetClientReceiptInfo, but it returns the print JSON with id filled from
        /// the row.
        /// </summary>
        private Models.FM_Print.Receipt GetPrintReceiptInfo(ReceiptInfoGet model)
        {
            this.ClearErrorInfo();
            if (!string.IsNullOrWhiteSpace(model.QRCodeURL))
            {
                try
                {
                    Uri uri = new Uri(model.QRCodeURL);
                    if (HttpUtility.ParseQueryString(uri.Query).Get("fm") != HashPersistent.fm_terminal_id)
                    {
                        this.ErrorNo = 705005;
                        return null;
                    }
                    model.ReceiptNo = HttpUtility.ParseQueryString(uri.Query).Get("no");
                    model.Id = "";
                }
                catch { }
            }

            DBConnect dbc = new DBConnect();
            dbc.SQL = "SELECT print_json, id from " + tbl_receipt + " WHERE id = " + string.Format("'{0}' OR seq = {1};", model.Id.EscapeStr(), model.ReceiptNo.ToInt64());
            DataTable dt = dbc.Select();

            if (dbc.ErrorNo != 0)
            {
                this.ErrorNo = dbc.ErrorNo;
                this.ErrorDescription = dbc.ErrorDescription;
                return null;
            }
            else
            {
                if (dt is object && dt.Rows.Count > 0)
                {
                    string json = dt.Rows[0].Field<string>("print_json");
                    if (string.IsNullOrWhiteSpace(json))
                    {
                        this.ErrorNo = 705005;
                        if (string.IsNullOrWhiteSpace(model.Id))
                        {
                            this.ErrorDescription = "Номер чека " + model.ReceiptNo;
                        }
                        else
                        {
                            this.ErrorDescription = "ID " + model.Id;
                        }
                    }
                    else
                    {
                        var rec = JsonConvert.DeserializeObject<Models.FM_Print.Receipt>(json.Replace("§§", "'"));
                        rec.id = dt.Rows[0].Field<string>("id");
                        return rec;
                    }

                    return null;
                }
                else
                {
                    this.ErrorNo = 705005;
                    if (string.IsNullOrWhiteSpace(model.Id))
                    {
                        this.ErrorDescription = "Номер чека " + model.ReceiptNo;
                    }
                    else
                    {
                        this.ErrorDescription = "ID " + model.Id;
                    }
                    return null;
                }
            }
        }

        public ReceiptInfo GetInfo(ReceiptInfoGet model)
        {
            this.ClearErrorInfo();
            var printReceipt = GetPrintReceiptInfo(model);
            if (ErrorNo != 0)
            {
                return null;
            }

            return new ReceiptInfo()
            {
                Id = printReceipt.id,
                TerminalID = printReceipt.terminal_id,
                ReceiptNo = printReceipt.seq,
                Amount = printReceipt.total_amount,
                DateTime = printReceipt.time,
                FiscalSign = printReceipt.fiscal_sign,
                QRCodeURL = printReceipt.qr_code_url,
            };
        }

        /// <summary>
        /// Refunds a whole sale found by its QR link; receipts with type_int other than 0 give
        /// 705013. Every position and every payment is copied at full value. Payments keep only
        /// type and value.
        /// </summary>
        public ReceiptInfoAPI FullRefundByQrCodeUrl(string QrCodeUrl)
        {
            this.ClearErrorInfo();

            var rec = GetClientReceiptInfo(new ReceiptInfoGet() { QRCodeURL = QrCodeUrl });

            if (ErrorNo != 0)
                return null;

            if(rec.type_int != 0)
            {
                ErrorNo = 705013;
                return null;
            }

            var receiptRefund = new ReceiptRefund()
            {
                code = rec.code,
                pos_id = rec.pos_id,
                cashier_name = rec.cashier_name,
                session_code = rec.session_code,
                seller_name = rec.seller_name,

                refund_info = new RefundInfoReq()
                {
                    QRCodeURL = QrCodeUrl
                }

            };

            List<ReceiptPosition> receiptPositions = new List<ReceiptPosition>();
            foreach (var item in rec.positions)
            {
                var position = new ReceiptPosition()
                {
                    name = item.name,
                    barcode = item.barcode,
                    code = item.code,
                    articul = item.articul,
                    unit_name = item.unit_name,
                    size_name = item.size_name,
                    brand_name = item.brand_name,
                    producer_name = item.producer_name,
                    color_name = item.color_name,
                    country_name = item.country_name,
                    department_name = item.department_name,
                    group_name = item.group_name,
                    type_name = item.type_name,
                    label = item.label,
                    icps = item.icps,
                    unit_kkm_code = item.unit_kkm_code,
                    package_code = item.package_code,
                    quantity = item.quantity,
                    amount = item.amount,
                    discount = item.discount,
                    vat_value = item.vat_value,
                    owner_type = item.owner_type,
                    commission_inn = item.commission_inn

                };
                receiptPositions.Add(position);
            }

            List<ReceiptPayment> receiptPayments = new List<ReceiptPayment>();
            foreach (var item in rec.payments)
            {
                var payment = new ReceiptPayment()
                {
                    type = item.type,
                    value = item.value
                };
                receiptPayments.Add(payment);
            }

            receiptRefund.positions = receiptPositions.ToArray();
            receiptRefund.payments = receiptPayments.ToArray();

            FMPersistent FMP = new FMPersistent();
            var sssss = FMP.AddReceiptRefund(receiptRefund);
            if(FMP.ErrorNo == 0)
            {
                return sssss;
            }
            else
            {
                ErrorNo = FMP.ErrorNo;
                ErrorDescription = FMP.ErrorDescription;
            }

            return null;
        }
        /// <summary>
        /// True only when the link parses and has non-blank fm, no, i and qr. A malformed link
        /// gives false.
        /// </summary>
        public bool CheckQRCodeUrl(string QRCodeURL)
        {
            try
            {
                Uri uri = new Uri(QRCodeURL);

                string fm = HttpUtility.ParseQueryString(uri.Query).Get("fm");
                string no = HttpUtility.ParseQueryString(uri.Query).Get("no");
                string i = HttpUtility.ParseQueryString(uri.Query).Get("i");
                string qr = HttpUtility.ParseQueryString(uri.Query).Get("qr");

                if(!string.IsNullOrWhiteSpace(fm) && !string.IsNullOrWhiteSpace(no) && !string.IsNullOrWhiteSpace(i) && !string.IsNullOrWhiteSpace(qr))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same rule as CheckQRCodeUrl; returns the four values, or null.
        /// </summary>
        public Dictionary<string, string> ParseQRCodeUrl(string QRCodeURL)
        {
            try
            {
                Uri uri = new Uri(QRCodeURL);

                string fm = HttpUtility.ParseQueryString(uri.Query).Get("fm");
                string no = HttpUtility.ParseQueryString(uri.Query).Get("no");
                string i = HttpUtility.ParseQueryString(uri.Query).Get("i");
                string qr = HttpUtility.ParseQueryString(uri.Query).Get("qr");

                if (!string.IsNullOrWhiteSpace(fm) && !string.IsNullOrWhiteSpace(no) && !string.IsNullOrWhiteSpace(i) && !string.IsNullOrWhiteSpace(qr))
                {
                    Dictionary<string, string> datas = new Dictionary<string, string>();
                    datas.Add("fm", fm);
                    datas.Add("no", no);
                    datas.Add("i", i);
                    datas.Add("qr", qr);
                    return datas;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Amount is converted to integer hundredths, e.g. total_amount 125.50 gives 12550.
        /// </summary>
        public ReceiptInfoAPI GetInfoAPI(ReceiptInfoGet model)
        {
            this.ClearErrorInfo();
            var printReceipt = GetPrintReceiptInfo(model);
            if (ErrorNo != 0)
            {
                return null;
            }

            return new ReceiptInfoAPI()
            {
                Id = printReceipt.id,
                TerminalID = printReceipt.terminal_id,
                ReceiptNo = printReceipt.seq,
                Amount = (long)Math.Round(printReceipt.total_amount * 100),
                DateTime = printReceipt.time,
                FiscalSign = printReceipt.fiscal_sign,
                QRCodeURL = printReceipt.qr_code_url,
            };
        }

        /// <summary>
        /// Lists the receipts whose is_z equals zid. is_fm 1 and 2 get their own labels, and any
        /// other value is shown as administrator. Values are added by position, so their order must
        /// follow the columns.
        /// </summary>
        public DataTable GetReport(long zid)
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(string));
            table.Columns.Add("receive_date", typeof(string));
            table.Columns.Add("code", typeof(string));
            table.Columns.Add("printer", typeof(string));
            table.Columns.Add("url", typeof(string));
            table.Columns.Add("allow_refund", typeof(bool));
            table.Columns.Add("total_amount", typeof(string));

            string sql = "SELECT * FROM " + tbl_receipt + " WHERE is_z = " + zid + ";";

            DataTable dtMain = new DBConnect() { SQL = sql }.Select();

            if (dtMain is object && dtMain.Rows.Count > 0)
            {
                foreach (DataRow dr in dtMain.Rows)
                {
                    string json = dr.Field<string>("print_json");

                    string urlprinter = "Администратор";

                    if (dr.Field<int>("is_fm") == 1)
                    {
                        urlprinter = "ККМ";
                    }
                    else if (dr.Field<int>("is_fm") == 2)
                    {
                        urlprinter = "Ошибка пробития чека";
                    }

                    Models.FM_Print.Receipt r = JsonConvert.DeserializeObject<Models.FM_Print.Receipt>(json);

                    table.Rows.Add(dr.Field<string>("id"), dr.Field<string>("date_create"), r.code, dr.Field<string>("kkm_id"), urlprinter, Convert.ToBoolean(dr.Field<object>("allow_refund")), r.total_amount.ToString(Setting.t_money_fromat));
                }
            }

            return table;
        }

        /// <summary>
        /// Issues a zero-value receipt: one position and three zero payments (cash, terminal,
        /// Other). zIgnore picks the correction path instead of a normal sale.
        /// </summary>
        public void AddCorrection(bool zIgnore = false)
        {
            User user = new UsersPersistent().GetById(Setting.user_id);

            Receipt receipt = new Receipt();
            receipt.code = "" + (GetMaxRowId() + 1);
            receipt.cashier_name = user.name;

            var positions = new List<ReceiptPosition>();
            positions.Add(new ReceiptPosition()
            {
                code = "",
                articul = "",
                barcode = "12",
                brand_name = "",
                producer_name = "",
                name = "Внесения наличных для на чала дня",
                quantity = 1,
                amount = 0,
                vat_value = 0
            });
            receipt.positions = positions.ToArray();

            var payments = new List<ReceiptPayment>();
            payments.Add(new ReceiptPayment()
            {
                name = "Другие",
                type = ReceiptPaymentType.Cash,
                value = 0
            });
            payments.Add(new ReceiptPayment()
            {
                name = "Безналичный платеж",
                type = ReceiptPaymentType.Terminal,
                value = 0
            });
            payments.Add(new ReceiptPayment()
            {
                name = "Другие",
                type = ReceiptPaymentType.Other,
                value = 0
            });
            receipt.payments = payments.ToArray();

            FMPersistent fmp = new FMPersistent();

            if (zIgnore)
            {
               fmp.AddReceiptCorrection(receipt);
            }
            else
            {
               fmp.AddReceiptSale(receipt);
            }
        }
      /// <summary>
      /// True only when every z-report row's hash equals data_key, and an empty table also gives
      /// true. A mismatch is appended to errores.txt. A database error returns false without
      /// logging.
      /// </summary>
      public static bool CheckHashData()
      {
         bool returns = false;
         DBConnect dbConnect = new DBConnect() { SQL = "SELECT id FROM " + Models.Db.tbl_z_report + " WHERE hash <> '" + HashPersistent.data_key + "'" };
         DataTable dt = dbConnect.Select();

         if ((dbConnect.ErrorNo == 0))
         {

            if (dt is object && dt.Rows.Count == 0)
            {
               returns = true;
            }
            else
            {
               File.AppendAllText(Setting.app_dir + "errores.txt", "\nCheckHashData" + Environment.NewLine);
            }

         }

         return returns;
      }

      /// <summary>
      /// Stamps data_key on every z-report row so that CheckHashData then finds no mismatch.
      /// </summary>
      public static void MakeHashData()
      {
         DBConnect dbConnect = new DBConnect() { SQL = "UPDATE " + Models.Db.tbl_z_report + " SET hash = '" + HashPersistent.data_key + "'" };
         dbConnect.StartTransact();
         dbConnect.Execute();
         dbConnect.Commit();
      }

      /// <summary>
      /// Same rule as CheckHashData, applied to the duplicate counter table.
      /// </summary>
      public static bool CheckDublicateHashData()
      {
         bool returns = false;
         DBConnect dbConnect = new DBConnect() { SQL = "SELECT id FROM " + Models.Db.tbl_receipt_dublicate_count + " WHERE hash <> '" + HashPersistent.data_key + "'" };
         DataTable dt = dbConnect.Select();

         if ((dbConnect.ErrorNo == 0))
         {

            if (dt is object && dt.Rows.Count == 0)
            {
               returns = true;
            }
            else
            {
               File.AppendAllText(Setting.app_dir + "errores.txt", "\nCheckDublicateHashData" + Environment.NewLine);
            }

         }

         return returns;
      }

      /// <summary>
      /// Stamps data_key on every duplicate counter row.
      /// </summary>
      public static void MakeDuplicateHashData()
      {
         DBConnect dbConnect = new DBConnect() { SQL = "UPDATE " + Models.Db.tbl_receipt_dublicate_count + " SET hash = '" + HashPersistent.data_key + "'" };
         dbConnect.StartTransact();
         dbConnect.Execute();
         dbConnect.Commit();
      }

    }
}
