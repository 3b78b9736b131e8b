using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM;
using ZenviLor.Models.FM_Client;
using ZenviLor.Models.FM_Print;
using ZenviLor.Models.OFD;
using ZenviLor.Persistents.OFD;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Receipt storage plus the validation that turns a client receipt into fiscal and printable
    /// forms.
    /// </summary>
    public class ReceiptPersistent : BasePersistent
    {
        long AddDuplicateCount(String id)
        {
            long duplicate_count = 1L;

            DBConnect connect = new DBConnect();
            connect.SQL = $"SELECT `{tbl_receipt_dublicate_count_receipt_count_column}` FROM `{tbl_receipt_dublicate_count}` WHERE `{tbl_receipt_dublicate_count_id_column}` = \"{id.EscapeStr()}\"";
            DataTable table = connect.Select();
            if(connect.ErrorNo == 0)
            {
                string sql = "";
                if(table != null && table.Rows.Count > 0)
                {
                    // A receipt's first reprint gets 1, and each later one adds 1 to the stored
                    // count. The count is returned even when the write below fails.
                    duplicate_count = table.Rows[0].Field<long>(tbl_receipt_dublicate_count_receipt_count_column) + 1L;
                    // The check value hashes "id/count/key". CheckHashData and
                    // CheckDublicateHashData rebuild it in SQL as id, '/', count, '/', key, so
                    // both sides must join the parts in the same format or every row will be
                    // flagged.
                    string enc_str = string.Format("{0}/{1}/{2}", id, duplicate_count, HashPersistent.data_key);
                    sql = string.Format("UPDATE {0} SET `{1}` = {2}, `{3}` = \"{4}\" WHERE `{5}` = \"{6}\"",
                    tbl_receipt_dublicate_count,
                    tbl_receipt_dublicate_count_receipt_count_column, duplicate_count,
                    tbl_receipt_dublicate_count_check_column, enc_str.MD5Hash(),
                    tbl_receipt_dublicate_count_id_column, id.EscapeStr());
                }
                else
                {
                    string enc_str = string.Format("{0}/{1}/{2}", id, duplicate_count, HashPersistent.data_key);
                    sql = string.Format("INSERT INTO `{0}` (`{1}`,`{2}`,`{3}`) VALUES(\"{4}\",{5},\"{6}\")",
                    tbl_receipt_dublicate_count,
                    tbl_receipt_dublicate_count_id_column,
                    tbl_receipt_dublicate_count_receipt_count_column,
                    tbl_receipt_dublicate_count_check_column,
                    id.EscapeStr(), duplicate_count, enc_str.MD5Hash());
                }
                if(connect.StartTransact())
                {
                    connect.SQL = sql;
                    connect.Execute();
                    if (!connect.Commit())
                    {
                        ErrorNo = connect.ErrorNo;
                        ErrorDescription = connect.ErrorDescription;
                    }
                    connect.RollBack();
                }
                else
                {
                    ErrorNo = connect.ErrorNo;
                    ErrorDescription = connect.ErrorDescription;
                }
            }

            return duplicate_count;
        }

        public void SetSync(String id)
        {
            DBConnect connect = new DBConnect();
            connect.SQL = $"UPDATE `{tbl_receipt}` SET `{tbl_receipt_check_column}` = true WHERE `{tbl_receipt_id_column}` = \"{id.EscapeStr()}\"";
            // Failures here are not reported. The error fields are not set.
            if (connect.StartTransact())
            {
                connect.Execute();
                if (!connect.Commit())
                {
                    connect.RollBack();
                }
            }
        }
        /// <summary>
        /// Returns false if the transaction cannot start or the commit fails.
        /// </summary>
        public static bool SetSyncToClosedZReport()
        {
            DBConnect connect = new DBConnect();
            // IFNULL on both sides makes receipts with no zid match a close-day report whose id is
            // null or 0.
            connect.SQL = $"UPDATE `{tbl_receipt}` SET `{tbl_receipt_check_column}` = true WHERE IFNULL(`{tbl_receipt_zid_column}`,0) IN (SELECT IFNULL(`{tbl_z_id_column}`, 0) FROM `{tbl_z_report}` WHERE `{tbl_z_type_id_column}` = {(int)Models.ReportCommandType.CloseDay});";

            if (connect.StartTransact())
            {
                connect.Execute();
                if (!connect.Commit())
                {
                    connect.RollBack();
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
       
        public long GetMaxRowId()
        {
            DBConnect db = new DBConnect();
            db.SQL = $"SELECT MAX(`ROWID`) FROM `{tbl_receipt}`";
            DataTable table = db.Select();
            if(db.ErrorNo != 0)
            {
                this.ErrorNo = db.ErrorNo;
                this.ErrorDescription = db.ErrorDescription;
                return 0;
            }
            // MAX over an empty table is NULL, which gives 0. On a query error it also returns 0,
            // with the error fields set.
            return table.Rows[0].Field<long?>(0) ?? 0;
        }
        /// <summary>
        /// Validates a client receipt and builds the fiscal and print receipts. It stops at the
        /// first problem, sets ErrorNo/ErrorDescription (mostly 701003) and returns null. It also
        /// changes the model in place: trims, truncates names, defaults unit codes and fills in
        /// payment names.
        /// </summary>
        public ZenviLor.Models.ReceiptModel Check(Models.FM_Client.Receipt model)
        {
            
            if (model == null)
            {
                ErrorNo = 701003; ErrorDescription = $"Model not found";
                return null;
            }
            if (string.IsNullOrWhiteSpace(model.code))
            {
                // A missing code becomes the next ROWID, zero-padded to 8 digits. Example: max
                // ROWID 41 gives "00000042".
                model.code = string.Format("{0:00000000}", GetMaxRowId()+1);
            }
            
            Models.ReceiptModel result = new Models.ReceiptModel();
            result.client_receipt = model;
            // Positions are checked for emptiness before payments, so a receipt with neither
            // reports empty positions.
            if (!result.client_receipt.positions.NotNullAndHasLength()){
                ErrorNo = 701003; ErrorDescription = $"Empty positions";
                return null;
            }
            if (!result.client_receipt.payments.NotNullAndHasLength())
            {
                ErrorNo = 701003; ErrorDescription = $"Empty payments";
                return null;
            }

            bool VAT_on = Setting.GetSysConfig(Models.SystemConfigName.vat_on_off).ToInt64() == 1L;
            List<long> avalable_vat_values = new VatPersistent().GetValues();
            if(avalable_vat_values == null)
            {
                avalable_vat_values = new List<long>();
            }
            List< Models.FM.ReceiptItem> fm_items = new List<Models.FM.ReceiptItem>();
            List<Models.FM_Print.ReceiptPosition> print_items = new List<Models.FM_Print.ReceiptPosition>();
            Int64 manual_positions_total_amount = 0;
            Decimal positions_discount = 0;
            Decimal positions_total_amount = 0;
            UnitsPersistent unitsPersistent = new UnitsPersistent();
            ItemsPersistent itemsPersistent = new ItemsPersistent();
            List<string> spics = new List<string>();
            List<string> labels = new List<string>();
            // Receipt time is built from the server clock as milliseconds since 1900-01-01 UTC
            // plus the time elapsed since that value was taken, not from the local PC clock.
            DateTime dtNow = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds);
            foreach (var item in result.client_receipt.positions)
            {

                if (string.IsNullOrWhiteSpace(item.name))
                {
                    ErrorNo = 701003; ErrorDescription = "Пустое имя позиции";
                    return null;
                }
                // Names longer than 60 characters are cut, not rejected.
                if (item.name.Length > 60)
                {
                    item.name = item.name.Substring(0, 60);
                }
                if (!string.IsNullOrWhiteSpace(item.icps))
                {

                    item.icps = item.icps.Trim();
                    if(item.icps.Length != 17)
                    {
                        ErrorNo = 701003; ErrorDescription = "`icps` не равен 17ти символам";
                        return null;
                    }
                }
                else
                {
                    ErrorNo = 701003; ErrorDescription = "Пустой `icps` ";
                    return null;
                }
                if (string.IsNullOrWhiteSpace(item.barcode))
                {
                    ErrorNo = 701003; ErrorDescription = "Пустой `barcode` ";
                    return null;
                }
                if (item.barcode.Length > 21)
                {
                    ErrorNo = 701003; ErrorDescription = "Длина `barcode` больше 21 символа";
                    return null;
                }

                if(itemsPersistent.CheckIsLabeledByICPS(item.icps) && string.IsNullOrEmpty(item.label))
                {
                    ErrorNo = 701003; ErrorDescription = $"Нет КМ для обязательной маркированной товары {item.name}";
                    return null;
                }

                // A unit code of zero or below, or one that isn't found, falls back to 1.
                if (item.unit_kkm_code <= 0)
                {
                    item.unit_kkm_code = 1;
                }
                else
                {
                   if( unitsPersistent.GetById(item.unit_kkm_code) == null)
                    {
                        item.unit_kkm_code = 1;
                    }
                }
                // A price of 0 passes. Only negative prices are rejected.
                if (item.amount < 0)
                {
                    ErrorNo = 701003; ErrorDescription = "Цена товара(услуги) не может быть <= 0";
                    return null;
                }
                if (item.quantity <= 0)
                {
                    ErrorNo = 701003; ErrorDescription = "Кол-во товара(услуги) не может быть <= 0";
                    return null;
                }

                // Each ICPS code is kept once for the batch lookup below.
                if (!spics.Contains(item.icps))
                {
                    spics.Add(item.icps);
                }
                

                if (!string.IsNullOrWhiteSpace(item.label))
                {
                    // Division markers are stripped before CheckLabel and before the duplicate
                    // check, so two labels that differ only by those markers count as the same.
                    item.label = item.label.Replace(Models.SystemConfigPrefix.Division, Models.SystemConfigPrefix.Void);

                    string fm_label = Models.SystemConfigPrefix.Void;
                    var label_error = ItemsPersistent.CheckLabel(item.barcode, item.label, ref fm_label);
                    if (label_error != null)
                    {
                        ErrorNo = label_error.error;
                        ErrorDescription = label_error.description;
                        return null;
                    }
                    item.fm_label = fm_label;
                    // A labelled position is only accepted with quantity exactly 1000.
                    if (item.quantity != 1000)
                    {
                        ErrorNo = 701003; ErrorDescription = $"Длина маркированного кода позиций должна быть {StringLimit.ConcreteCount}";
                        return null;
                    }
                    // The same marking code may appear only once per receipt.
                    if(labels.Contains(item.label))
                    {
                        ErrorNo = 701003; ErrorDescription = $"Дублиат маркированного кода позиций {item.label}";
                        return null;
                    }
                    labels.Add(item.label);
                }

                // commission_inn must be digits only, with length 9 or 14. Length 9 is sent as TIN
                // and length 14 as PINFL.
                if(!string.IsNullOrWhiteSpace(item.commission_inn))
                {
                    item.commission_inn = item.commission_inn.Trim();
                    if(!item.commission_inn.OnlyNumbersChars())
                    {
                        ErrorNo = 701003; ErrorDescription = "`commission_inn` должен содержать только числа";
                        return null;
                    }
                    if(item.commission_inn.Length != 9 && item.commission_inn.Length != 14)
                    {
                        ErrorNo = 701003; ErrorDescription = "Длина `commission_inn` должна быть 9 или 14";
                        return null;
                    }
                }

                if(item.vat_value < 0 && item.vat_value != -1)
                {
                    ErrorNo = 701003; ErrorDescription = "Некорректное значение `vat_value`";
                    return null;
                }
                // -1 passes the sign check above, but like any other value it must also be in the
                // configured VAT list.
                if(avalable_vat_values.IndexOf(item.vat_value) == -1)
                {
                    ErrorNo = 701003; ErrorDescription = "Некорректное значение `vat_value`";
                    return null;
                }
                // With VAT off, only -1 is allowed. It is sent to the fiscal item as 0.
                if (!VAT_on)
                {
                    if(item.vat_value != -1)
                    {
                        ErrorNo = 701003; ErrorDescription = "Указанная ставка НДС не разрешена, если НДС выключен";
                        return null;
                    }
                } 
                else
                {
                    // The cut-off is compared against dtNow, whatever its Kind, since DateTime
                    // comparison ignores Kind. After it, 1500 is refused. Up to it, 1200 is
                    // refused.
                    if (dtNow > new DateTime(2022, 12, 31, 23, 59, 59))
                    {
                        if (item.vat_value == 1500)
                        {
                            ErrorNo = 701003; ErrorDescription = "Указанная ставка НДС не действительна с 01.01.2023";
                            return null;
                        }
                    }
                    else
                    {
                        if (item.vat_value == 1200)
                        {
                            ErrorNo = 701003; ErrorDescription = "Указанная ставка НДС не действительна с 01.01.2023";
                            return null;
                        }
                    }
                }

                if(item.discount < 0)
                {
                    ErrorNo = 701003; ErrorDescription = "Скидка не может быть меньше 0";
                    return null;
                }
                // Net amount per position. Discounts bigger than the price are rejected.
                Int64 item_amount = item.amount - item.discount;
                if(item_amount < 0)
                {
                    ErrorNo = 701003; ErrorDescription = "Стоимость позиции не может быть меньше 0";
                    return null;
                }
                manual_positions_total_amount += item_amount;

                ZenviLor.Models.FM.ReceiptItem fmReceiptItem = new Models.FM.ReceiptItem 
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
                    setVatValue = item.vat_value == -1 ? 0 : item.vat_value };
                // Owner types outside -1..2 count as not specified and take the configured
                // default. If that default is blank, the receipt is rejected.
                if((int)item.owner_type < -1 || (int)item.owner_type > 2)
                {
                    item.owner_type = ItemOwnerTypeEnum.NotSpecified;
                }
                if(item.owner_type == ItemOwnerTypeEnum.NotSpecified)
                {
                    string fm_default_position_ownership_type = Setting.GetSysConfig(SystemConfigName.fm_default_position_ownership_type);
                    if (string.IsNullOrWhiteSpace(fm_default_position_ownership_type))
                    {
                        ErrorNo = 701003; ErrorDescription = "Не указан тип собственности, и нет типа собственности по умолчанию";
                        return null;
                    }
                    fmReceiptItem.OwnerType = (uint)fm_default_position_ownership_type.ToInt();
                }
                else
                {
                    fmReceiptItem.OwnerType = (uint)item.owner_type;
                }

                // Package code fallback order with a local ICPS store: first package found for the
                // marked-product channel, then any package for the code, then the unit code as
                // text. Without a local store, the unit code is used directly.
                if (string.IsNullOrWhiteSpace(fmReceiptItem.PackageCode))
                {
                    if (Setting.store_icps_database_locally)
                    {
                        if (!string.IsNullOrWhiteSpace(fmReceiptItem.SPIC))
                        {
                            var packagesPersistent = new PackagesPersistent();
                            var packageSync = packagesPersistent.GetByItemICPSiLocal(fmReceiptItem.SPIC, Models.SystemConfigName.channel_marked_product);
                            if (packageSync != null && packageSync.Length > 0)
                            {
                                fmReceiptItem.PackageCode = $"{packageSync[0].id}";
                            }
                            else
                            {
                                packageSync = packagesPersistent.GetByItemICPSiLocal(fmReceiptItem.SPIC, string.Empty);
                                if (packageSync != null && packageSync.Length > 0)
                                {
                                    fmReceiptItem.PackageCode = $"{packageSync[0].id}";
                                }
                                else
                                {
                                    fmReceiptItem.PackageCode = $"{fmReceiptItem.Units}";
                                }
                            }
                        }
                        else
                        {
                            fmReceiptItem.PackageCode = $"{fmReceiptItem.Units}";
                        }
                    }
                    else
                    {
                        fmReceiptItem.PackageCode = $"{fmReceiptItem.Units}";
                    }
                    }


                if (!string.IsNullOrWhiteSpace(item.commission_inn))
                {
                    fmReceiptItem.CommissionInfo = new Models.FM.CommissionInfo();
                    if(item.commission_inn.Length == 9)
                    {
                        fmReceiptItem.CommissionInfo.TIN = item.commission_inn;
                    }
                    else if(item.commission_inn.Length == 14)
                    {
                        fmReceiptItem.CommissionInfo.PINFL = item.commission_inn;
                    }
                }
                    
                fm_items.Add(fmReceiptItem);
                Models.FM_Print.ReceiptPosition itemPrint = item.GetPrintValues;
                positions_discount += itemPrint.discount;
                positions_total_amount += itemPrint.price2_amount;
                print_items.Add(itemPrint);
            }

            //Chek ICPS data dublicates
            if(Setting.GetSysConfig(SystemConfigName.is_marked_goods_check).ToInt64() == 1L)
            {
                if(Setting.store_icps_database_locally)
                {
                    var icpsItemsPersistent = new ItemsPersistent();
                    if (spics.Count > 0)
                    {
                        // Codes are checked in batches of at most 5.
                        foreach (var icps in spics.SplitList<string>(5))
                        {
                            var data = icpsItemsPersistent.GetByICPSLocal(icps.ToArray());
                            if (icpsItemsPersistent.ErrorNo != 0)
                            {
                                ErrorNo = (int)OFDErrorEnum.NotFoundMarkedProducts;
                                ErrorDescription = icpsItemsPersistent.ErrorDescription;
                                return null;
                            }
                            if (data == null)
                            {
                                ErrorNo = (int)OFDErrorEnum.NotFoundMarkedProducts;
                                ErrorDescription = $"Не найдено данные от CRPT";
                                return null;
                            }
                            // Fewer rows than codes asked for: drop the codes that were found, so
                            // the error lists only the missing ones.
                            if (data.Length != icps.Count)
                            {
                                foreach(var itd in data)
                                {
                                    if(icps.Contains(itd.icps))
                                    {
                                        icps.Remove(itd.icps);
                                    }
                                }
                                ErrorNo = (int)OFDErrorEnum.NotFoundMarkedProducts;
                                ErrorDescription = $"Не найдено данные от CRPT для ПК: " + string.Join(",", icps);
                                return null;
                            }
                        }
                    }
                }
                else
                {
                    OFDPersistent ofdPersistent = new OFDPersistent();
                    if (spics.Count > 0)
                    {
                        var list = spics.SplitList<string>(5);
                        WelvobexProductPersistent welvobexProductPersistent = new WelvobexProductPersistent();
                        foreach (var l in list)
                        {
                            bool error = false;

                            // Remote check on each batch. A reply with a non-empty reason rejects
                            // the receipt straight away. A service error or an empty reply falls
                            // back to the local ValidateICPS check.
                            var res = ofdPersistent.ICPSCheck(new OFD2005Reuqest { icps = l.ToArray() });
                            if (ofdPersistent.ErrorNo != 0)
                            {
                                error = true;
                            }
                            if (!error && res == null)
                            {
                                error = true;
                            }
                            if (!error && !string.IsNullOrWhiteSpace(res.reason))
                            {
                                ErrorNo = (int)OFDErrorEnum.NotFoundMarkedProducts;
                                ErrorDescription = res.reason;
                                return null;
                            }
                            if (error)
                            {
                                if (!welvobexProductPersistent.ValidateICPS(l.ToArray()))
                                {
                                    ErrorNo = welvobexProductPersistent.ErrorNo;
                                    ErrorDescription = welvobexProductPersistent.ErrorDescription;
                                    return null;
                                }
                            }
                        }
                    }
                }
            }

            //Create payments
            List <Models.FM_Print.ReceiptPayment> payments = new List<Models.FM_Print.ReceiptPayment>();
            Int64 payment_cash = 0;
            Int64 payment_cashless = 0;
            Int64 payment_other = 0;

            string payment_id_str = SystemConfigPrefix.Void;
            int payment_system_id = 0;
            string phone_number = SystemConfigPrefix.Void;
            List<string> payment_ids = new List<string>(); 
            foreach (var p in result.client_receipt.payments)
            {
                if (p.type == Models.FM_Client.ReceiptPaymentType.Cash)
                {
                    // Cash payments must not carry a payment_id.
                    if (!string.IsNullOrWhiteSpace(p.payment_id))
                    {
                        ErrorNo = 701003; ErrorDescription = "Для наличного платежа `payment_id` не может быть заполнен";
                        return null;
                    }
                    payment_cash += p.value;
                    if (string.IsNullOrWhiteSpace(p.name))
                    {
                        p.name = Models.SystemConfigName.cash_payment_name_receipt;
                    }
                }
                else if (p.type == Models.FM_Client.ReceiptPaymentType.Terminal)
                {
                    payment_cashless += p.value;
                    if (string.IsNullOrWhiteSpace(p.name))
                    {
                        p.name = Models.SystemConfigName.cash_payment_cashless_name_receipt;
                    }

                    if (!string.IsNullOrWhiteSpace(p.payment_id))
                    {
                        payment_ids.Add(p.payment_id);
                    }
                }
                else if (p.type == Models.FM_Client.ReceiptPaymentType.Other)
                {
                    payment_other += p.value;
                }
                // Other payments are left out of the printed payment list and out of
                // ReceivedCash/ReceivedCard. They reach the receipt only through the per-item
                // Other split.
                if (p.type != Models.FM_Client.ReceiptPaymentType.Other)
                {
                    payments.Add(p.GetPrintValues);
                }
            }
            // A payment_id marks a QR payment. It is allowed only on a sale and only once per
            // receipt.
            if(payment_ids.Count > 0)
            {
                if(result.client_receipt.type_int != (int)ZenviLor.Models.ReceiptTypeEnum.Sale)
                {
                    ErrorNo = 701003; ErrorDescription = "Оплата через QR код разрешена только для продажы";
                    return null;
                }
                if (payment_ids.Count == 1)
                {
                    PaymentSystemsPersistent paymentSystemsPersistent = new PaymentSystemsPersistent();
                    PaymentSystemPayment paymentSystemPayment = paymentSystemsPersistent.GetById(payment_ids[0]);
                    if(paymentSystemPayment == null)
                    {
                        ErrorNo = (int)FMErrorEnum.PaymentSystemNotFound;
                        return null;
                    }
                    payment_id_str = paymentSystemPayment.payment_id;
                    payment_system_id = paymentSystemPayment.payment_system_id;
                    phone_number = paymentSystemPayment.phone;
                }
                else
                {
                    ErrorNo = 701003; ErrorDescription = "Мульти платёжигать QR код пока не доступна";
                    return null;
                }
            }

            // Totals are checked per payment type after summing, so a negative entry passes as
            // long as its type's total stays at 0 or above.
            if(payment_cash < 0)
            {
                ErrorNo = 701003; ErrorDescription = "Сумма не может быть <= 0 для типа платежа Наличные";
                return null;
            }
            if (payment_cashless < 0)
            {
                ErrorNo = 701003; ErrorDescription = "Сумма не может быть <= 0 для типа платежа Безналичные";
                return null;
            }
            if (payment_other < 0)
            {
                ErrorNo = 701003; ErrorDescription = "Сумма не может быть <= 0 для типа платежа Прочие";
                return null;
            }
            // Cash plus card only. This is printed as the total received, without the Other part.
            Int64 becauseAmountCanBeIncorrect = payment_cashless + payment_cash;
            // Overpayment compared with the receipt total after Other is taken off. Example: cash
            // 10000, card 0, Other 0 and positions 9990 give 10, which is accepted. Over 5000 is
            // rejected, and so is anything below 0 (underpayment).
            Int64 client_total_sum_must_be = payment_cash + payment_cashless - (manual_positions_total_amount - payment_other);
            if (client_total_sum_must_be > 5000)
            {
                ErrorNo = 701003; ErrorDescription = "Ошибка округления, разница должна быть не более 50 копейки (точка) по сравнению с чеком (должна быть ~0.00)";
                return null;
            }
            if (client_total_sum_must_be < 0)
            {
                ErrorNo = 701003; ErrorDescription = "Ошибка округления, сумма должна быть не менее 0";
                return null;
            }

            Int64 other = payment_other;

            // Spreads the Other payment over the fiscal items in list order. Each item takes as
            // much as its net price (Price minus Discount) allows until the remainder fits, then
            // the loop stops. Items after that keep Other unset. Example: Other 700 with nets 500
            // and 400 gives 500 to the first item and 200 to the second. With Other 0 the first
            // item gets 0 and the loop ends.
            foreach (var item in fm_items)
            {
                Int64 itemPriceWithoutDiscount = item.Price - item.Discount;
                if(itemPriceWithoutDiscount >= other)
                {
                    item.Other = other;
                    break;
                }
                other -= itemPriceWithoutDiscount;
                item.Other = itemPriceWithoutDiscount;
            }

            Decimal other_decimal = payment_other.ToDecimal2();
            // Repeats the same spreading on the print positions in decimal. fm_items and
            // print_items are filled in step with each other, so both lists must keep the same
            // order or the printed split will not match the fiscal one.
            foreach (var item in print_items)
            {
                Decimal itemPriceWithoutDiscount = item.price2_amount - item.discount;
                if (itemPriceWithoutDiscount >= other_decimal)
                {
                    item.other = other_decimal;
                    break;
                }
                other_decimal -= itemPriceWithoutDiscount;
                item.other = itemPriceWithoutDiscount;
            }

            //Calulcate VAT AMOUNT for RECEIPT
            Decimal vat_amount = 0;
            foreach (var item in print_items)
            {
                vat_amount += item.vat_amount;
            }

            result.fm_receipt = new Models.FM.Receipt
            {
                ReceivedCash = payment_cash,
                ReceivedCard = payment_cashless,
                Items = fm_items.ToArray(),
                Time = dtNow.ToString(Setting.t_date_format)
            };
            // A phone from the QR payment takes priority over the client's phone. ExtraInfo is
            // sent only when some phone exists. Without a QR payment it carries an empty payment
            // id and provider id 0.
            if (string.IsNullOrWhiteSpace(phone_number) && !string.IsNullOrWhiteSpace(result.client_receipt.phone))
            {
                phone_number = result.client_receipt.phone; 
            }
            if (!string.IsNullOrWhiteSpace(phone_number))
            {
                PaymentSystemsPersistent paymentSystemsPersistent = new PaymentSystemsPersistent();
                result.fm_receipt.ExtraInfo = new ExtraInfo
                {
                    PhoneNumber = phone_number,
                    QRPaymentID = payment_id_str,
                    QRPaymentProvider = paymentSystemsPersistent.GetId(payment_system_id).ToInt(),
                };
            }
               

            result.print_receipt = new Models.FM_Print.Receipt
            {
                time = dtNow,
                code = result.client_receipt.code,
                pos_id = result.client_receipt.pos_id == null ? Models.SystemConfigPrefix.POS_ID : result.client_receipt.pos_id,
                session_code = result.client_receipt.session_code,
                cashier_name = result.client_receipt.cashier_name,
                seller_name = result.client_receipt.seller_name,
                positions = print_items.ToArray(),
                total_amount = positions_total_amount,
                total_discount = positions_discount,
                total_other = payment_other.ToDecimal2(),
                total_price = (manual_positions_total_amount - payment_other).ToDecimal2(),
                total_vat_amount = vat_amount,
                payments = payments.ToArray(),
                total_recieved_paymnet = becauseAmountCanBeIncorrect,
                custom_variables = result.client_receipt.custom_variables,
                terminal_slip = result.client_receipt.terminal_slip
            };

            // A blank cashier name falls back to the name of the user with id 3.
            if(string.IsNullOrWhiteSpace(result.print_receipt.cashier_name))
            {
                var user = new UsersPersistent().GetById(3);
                result.print_receipt.cashier_name = user.name;
            }

            return result;
        }
        public ZenviLor.Models.FM_Print.Receipt GetPrintReceiptById(string id)
        {
            ClearErrorInfo();
            DBConnect db = new DBConnect();
            db.SQL = $"SELECT {tbl_receipt_receipt_text_column} FROM {tbl_receipt} WHERE `id` = \"{id.EscapeStr()}\"";
            DataTable table = db.Select();
            if(db.ErrorNo != 0)
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                return null;
            }
            if(table != null && table.Rows.Count > 0)
            {
                string data = table.Rows[0].Field<string>(0);
                if(string.IsNullOrWhiteSpace(data))
                {
                    // A missing row and a row with empty text both give 705005, with the id as
                    // description.
                    ErrorNo = 705005;
                    ErrorDescription = id;
                }
                else
                {
                    // Doubled backslashes in the stored text are collapsed before parsing.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<ZenviLor.Models.FM_Print.Receipt>(data.Replace("\\\\", "\\"));
                }
                return null;
            }
            else
            {
                ErrorNo = 705005;
                ErrorDescription = id;
            }
            return null;
        }
        public void Duplicate(string id)
        {
            ClearErrorInfo();
            var data = GetPrintReceiptById(id);
            if(ErrorNo != 0)
            {
                return;
            }
            // The duplicate count is raised before printing, so a failed print still uses up a
            // number.
            data.duplicate_count = AddDuplicateCount(id);
            PrintPresistent printPresistent = new PrintPresistent();
            printPresistent.PrintReceipt(data);
            if(printPresistent.ErrorNo != 0)
            {
                ErrorNo = printPresistent.ErrorNo;
                ErrorDescription = printPresistent.ErrorDescription;
            }
        }

        ZenviLor.Models.FM_Print.Receipt GetPrintReceiptInfo(ReceiptInfoGet model)
        {
            ClearErrorInfo();
            if (!string.IsNullOrWhiteSpace(model.QRCodeURL))
            {
                try
                {
                    Uri uri = new Uri(model.QRCodeURL);
                    // The QR link must belong to this terminal, otherwise 705005 is returned with
                    // no description. A usable link replaces the lookup with its receipt number
                    // and clears the id.
                    if(HttpUtility.ParseQueryString(uri.Query).Get("i") != HashPersistent.fm_terminal_id)
                    {
                        ErrorNo = 705005;
                        return null;
                    }
                    model.ReceiptNo = HttpUtility.ParseQueryString(uri.Query).Get("r");
                    model.Id = Models.SystemConfigPrefix.Void;
                }
                catch { }

            }

            DBConnect db = new DBConnect();
            // Matches either the id or the sequence number of a receipt that has a working shift.
            // If several rows match, the first one is used.
            db.SQL = $"SELECT {tbl_receipt_receipt_text_column}, {tbl_receipt_id_column} FROM {tbl_receipt} WHERE " + string.Format(
                $"`{tbl_receipt_id_column}` = \"{{0}}\" OR (`{tbl_receipt_working_shift_id_column}` is not null AND `{tbl_receipt_receipt_seq_column}` = {{1}})",
                model.Id.EscapeStr(), model.ReceiptNo.ToInt64());
            DataTable table = db.Select();
            if (db.ErrorNo != 0)
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                return null;
            }
            if (table != null && table.Rows.Count > 0)
            {
                string data = table.Rows[0].Field<string>(tbl_receipt_receipt_text_column);
                if (string.IsNullOrWhiteSpace(data))
                {
                    ErrorNo = 705005;
                    if(string.IsNullOrWhiteSpace(model.Id))
                    {
                        ErrorDescription = $"Receipt No: {model.ReceiptNo}";
                    }
                    else
                    {
                        ErrorDescription = $"Receipt Id: {model.Id}";
                    }
                }
                else
                {
                    ZenviLor.Models.FM_Print.Receipt receipt = Newtonsoft.Json.JsonConvert.DeserializeObject<ZenviLor.Models.FM_Print.Receipt>(data.Replace("\\\\", "\\"));
                    receipt.id = table.Rows[0].Field<string>(tbl_receipt_id_column);
                    return receipt;
                }
                return null;
            }
            else
            {
                ErrorNo = 705005;
                if (string.IsNullOrWhiteSpace(model.Id))
                {
                    ErrorDescription = $"Receipt No: {model.ReceiptNo}";
                }
                else
                {
                    ErrorDescription = $"Receipt Id: {model.Id}";
                }
            }
            return null;
        }
        public ZenviLor.Models.FM_Client.ReceiptInfo GetInfo(ReceiptInfoGet model)
        {
            ClearErrorInfo();
            var receipt = GetPrintReceiptInfo(model);
            if(ErrorNo != 0)
            {
                return null;
            }
            return new Models.FM_Client.ReceiptInfo()
            {
                Id = receipt.id,
                TerminalID = receipt.terminal_id,
                ReceiptNo = receipt.seq,
                Amount = receipt.total_amount,
                DateTime = receipt.time,
                FiscalSign = receipt.fiscal_sign,
                QRCodeURL = receipt.qr_code_url
            };
        }

        public bool CheckQRCodeUrl(string QRCodeURL)
        {
            try
            {
                Uri uri = new Uri(QRCodeURL);
                string terminal_id = HttpUtility.ParseQueryString(uri.Query).Get("i");
                string receipt_seq = HttpUtility.ParseQueryString(uri.Query).Get("r");
                string date_time = HttpUtility.ParseQueryString(uri.Query).Get("t");
                string fiscal_sign = HttpUtility.ParseQueryString(uri.Query).Get("s");
               // True only when the URL parses as absolute and has non-blank i, r, t and s
               // parameters.
               if(!string.IsNullOrWhiteSpace(terminal_id) && !string.IsNullOrWhiteSpace(receipt_seq)
                && !string.IsNullOrWhiteSpace(date_time) && !string.IsNullOrWhiteSpace(fiscal_sign))
                {
                    return true;
                }

            }
            catch { }
            return false;
        }

        public Dictionary<string, string> ParseQRCodeUrl(string QRCodeURL)
        {
            try
            {
                Uri uri = new Uri(QRCodeURL);
                string terminal_id = HttpUtility.ParseQueryString(uri.Query).Get("i");
                string receipt_seq = HttpUtility.ParseQueryString(uri.Query).Get("r");
                string date_time = HttpUtility.ParseQueryString(uri.Query).Get("t");
                string fiscal_sign = HttpUtility.ParseQueryString(uri.Query).Get("s");
                // Same rule as CheckQRCodeUrl. It returns null instead of false.
                if (!string.IsNullOrWhiteSpace(terminal_id) && !string.IsNullOrWhiteSpace(receipt_seq)
                 && !string.IsNullOrWhiteSpace(date_time) && !string.IsNullOrWhiteSpace(fiscal_sign))
                {
                    Dictionary<string, string> result = new Dictionary<string, string>();
                    result.Add("i", terminal_id);
                    result.Add("r", receipt_seq);
                    result.Add("t", date_time);
                    result.Add("s", fiscal_sign);
                    return result;
                }
            }
            catch { }
            return null;
        }

        public ZenviLor.Models.FM_Client.ReceiptInfoAPI GetInfoAPI(ReceiptInfoGet model)
        {
            ClearErrorInfo();
            var receipt = GetPrintReceiptInfo(model);
            if (ErrorNo != 0)
            {
                return null;
            }
            return new Models.FM_Client.ReceiptInfoAPI()
            {
                Id = receipt.id,
                TerminalID = receipt.terminal_id,
                ReceiptNo = receipt.seq,
                Amount = (long)Math.Round(receipt.total_amount * 100,0),
                DateTime = receipt.time,
                FiscalSign = receipt.fiscal_sign,
                QRCodeURL = receipt.qr_code_url
            };
        }
        /// <summary>
        /// Lists the receipts of one day report. A query error or no rows gives an empty table with
        /// the columns still defined.
        /// </summary>
        public DataTable GetReport(long zid)
        {
            DataTable result = new DataTable();
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_1, typeof(string));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_2, typeof(string));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_3, typeof(string));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_4, typeof(string));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_5, typeof(string));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_6, typeof(bool));
            result.Columns.Add(Models.SystemConfigName.zreport_info_col_name_7, typeof(string));
            string sql = $"SELECT {tbl_receipt_receipt_text_column},{tbl_receipt_date_add_column},{tbl_receipt_id_column},{tbl_receipt_check_column},{tbl_receipt_type_id_column},{tbl_receipt_sauda_post_syncronized_column} FROM {tbl_receipt} WHERE {tbl_receipt_zid_column} = {zid}";
            DBConnect db = new DBConnect();
            db.SQL = sql;
            DataTable table = db.Select();
            if(table != null && table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    string receipt_text_column = row.Field<string>(tbl_receipt_receipt_text_column);
                    string type = SystemConfigName.zreport_vat_value3;
                    // Type id 1 and 2 have their own labels. Every other type gets the third
                    // label.
                    if (row.Field<int>(tbl_receipt_type_id_column) == 1)
                    {
                        type = SystemConfigName.zreport_vat_value1;
                    }
                    else if (row.Field<int>(tbl_receipt_type_id_column) == 2)
                    {
                        type = SystemConfigName.zreport_vat_value2;
                    }
                    Models.FM_Print.Receipt receipt = Newtonsoft.Json.JsonConvert.DeserializeObject<ZenviLor.Models.FM_Print.Receipt>(receipt_text_column);
                    result.Rows.Add(
                        row.Field<string>(tbl_receipt_id_column),
                        row.Field<string>(tbl_receipt_date_add_column),
                        receipt.code,
                        row.Field<string>(tbl_receipt_check_column),
                        type,
                        Convert.ToBoolean(row.Field<object>(tbl_receipt_sauda_post_syncronized_column)),
                        receipt.total_amount.ToString(Setting.t_money_fromat)
                        );
                }
            }

            return result;
        }
        public void AddCorrection(bool zIgnore = false)
        {
            var user = new UsersPersistent().GetById(Setting.user_id);
            var receipt = new Models.FM_Client.Receipt();
            // Correction receipts take the next ROWID without padding. Example: 41 gives "42".
            receipt.code = (GetMaxRowId()+1).ToString();
            receipt.cashier_name = user.name;
            List<Models.FM_Client.ReceiptPosition> positions = new List<Models.FM_Client.ReceiptPosition>();
            positions.Add(new ZenviLor.Models.FM_Client.ReceiptPosition
            {
                code = Models.SystemConfigPrefix.Void,
                articul = Models.SystemConfigPrefix.Void,
                barcode = Models.SystemConfigName.cash_payment_correction_name_receipt,
                brand_name = Models.SystemConfigPrefix.Void,
                producer_name = Models.SystemConfigPrefix.Void,
                name = Models.SystemConfigName.receipt_name_correction,
                quantity = 1,
                amount = 0,
                vat_value = 0
            });
            receipt.positions = positions.ToArray();
            List<Models.FM_Client.ReceiptPayment> payments = new List<Models.FM_Client.ReceiptPayment>();
            payments.Add(new ZenviLor.Models.FM_Client.ReceiptPayment { name = Models.SystemConfigName.cash_payment_name_receipt, type = ZenviLor.Models.FM_Client.ReceiptPaymentType.Cash, value = 0 });
            payments.Add(new ZenviLor.Models.FM_Client.ReceiptPayment { name = Models.SystemConfigName.cash_payment_cashless_name_receipt, type = ZenviLor.Models.FM_Client.ReceiptPaymentType.Terminal, value = 0 });
            payments.Add(new ZenviLor.Models.FM_Client.ReceiptPayment { name = Models.SystemConfigName.cash_payment_correction_name_receipt, type = ZenviLor.Models.FM_Client.ReceiptPaymentType.Other, value = 0 });
            receipt.payments = payments.ToArray();

            FMPersistent fmPersistent = new FMPersistent();
            if(zIgnore)
            {
                fmPersistent.AddReceiptCorrection(receipt);
            }
            else
            {
                fmPersistent.AddReceiptSale(receipt);
            }
            
        }
        /// <summary>
        /// True only when the query succeeds and every stored hash matches. Any mismatch is
        /// appended to the history log. A query error returns false without logging.
        /// </summary>
        public static bool CheckHashData()
        {
            bool result = false;
            DBConnect connect = new DBConnect();
            connect.SQL = $"SELECT * FROM `{tbl_receipt_dublicate_count}` WHERE `{tbl_receipt_dublicate_count_check_column}` != MD5(CONCAT(`{tbl_receipt_dublicate_count_id_column}`, '/', `{tbl_receipt_dublicate_count_receipt_count_column}`, '/','{HashPersistent.data_key}'))";
            DataTable table = connect.Select();
            if (connect.ErrorNo == 0)
            {
                if (table != null && table.Rows.Count == 0)
                {
                    result = true;
                }
                else
                {
                    File.AppendAllText(Setting.app_dir + Models.SystemConfigPrefix.FM_HistoryLogFile, SystemConfigName.fm_error_invalid_hash);
                }
            }
            return result;
        }
        public static void MakeHashData()
        {
            DBConnect connect = new DBConnect();
            // Rewrites the check value of every row. Nothing is returned to the caller.
            connect.SQL = $"UPDATE `{tbl_receipt_dublicate_count}` SET `{tbl_receipt_dublicate_count_check_column}` = MD5(CONCAT(`{tbl_receipt_dublicate_count_id_column}`, '/', `{tbl_receipt_dublicate_count_receipt_count_column}`, '/','{HashPersistent.data_key}'))";
            connect.StartTransact();
            connect.Execute();
            connect.Commit();
        }
        public static bool CheckDublicateHashData()
        {
            bool result = false;
            DBConnect connect = new DBConnect();
            connect.SQL = $"SELECT * FROM `{tbl_receipt_dublicate_count}` WHERE `{tbl_receipt_dublicate_count_check_column}` != MD5(CONCAT(`{tbl_receipt_dublicate_count_id_column}`, '/', `{tbl_receipt_dublicate_count_receipt_count_column}`, '/','{HashPersistent.data_key}'))";
            DataTable table = connect.Select();
            if (connect.ErrorNo == 0)
            {
                if (table != null && table.Rows.Count == 0)
                {
                    result = true;
                }
                else
                {
                    File.AppendAllText(Setting.app_dir + Models.SystemConfigPrefix.FM_HistoryLogFile, SystemConfigName.fm_error_invalid_hash);
                }
            }
            return result;
        }

        public static void MakeDuplicateHashData()
        {
            DBConnect connect = new DBConnect();
            // Rewrites the check value of every row. Nothing is returned to the caller.
            connect.SQL = $"UPDATE `{tbl_receipt_dublicate_count}` SET `{tbl_receipt_dublicate_count_check_column}` = MD5(CONCAT(`{tbl_receipt_dublicate_count_id_column}`, '/', `{tbl_receipt_dublicate_count_receipt_count_column}`, '/','{HashPersistent.data_key}'))";
            connect.StartTransact();
            connect.Execute();
            connect.Commit();
        }
    }
}
