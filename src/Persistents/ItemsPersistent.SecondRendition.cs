using System;
using System.Data;
using System.Collections.Generic;

using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using static ZenviLor.Models.Unit;
using System.Security.Policy;
using System.IO;

namespace ZenviLor.Persistents
{
    /// <summary>
    /// Товары
    /// </summary>
    public class ItemsPersistent : BasePersistent
    {
        /// <summary>
        /// Максимальный ID товара
        /// </summary>
        /// <returns></returns>
        public long GetMaxCode()
        {
            ClearErrorInfo();
            DBConnect con = new DBConnect();
            // code is cast to a signed integer so that the maximum is numeric. With "9" and "10"
            // the result is 10, where a text comparison would pick "9".
            con.SQL = "SELECT MAX(CAST(`code` AS signed)) AS code_max FROM " + tbl_items;

            DataTable dt = con.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                // MAX gives NULL on an empty table, which becomes 0 here, the same result as a
                // failed query.
                if (dt.Rows[0].Field<long?>(0) != null)
                {
                    return dt.Rows[0].Field<long>(0);
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Получить товар по ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Item GetById(long id)
        {
            ClearErrorInfo();
            DBConnect con = new DBConnect();
            // vat is the value read from the VAT table, not vat_id. Unit fields come from a LEFT
            // JOIN.
            con.SQL = "SELECT i.id, i.name, i.code, i.barcode, i.articul, i.brand, i.producer, "
                + "i.price, v.value AS vat, i.label, i.icps, i.owner_type, i.ofd_id, i.package_id, u.id as unit_id, u.name as unit_name"
                + " FROM " + tbl_items + " i"
                + " LEFT JOIN " + tbl_vats + " v ON i.vat_id=v.id"
                + " LEFT JOIN " + tbl_units + " u ON i.unit_id=u.id"
                + " WHERE i.id={0}";
            con.SQL = string.Format(con.SQL, id);

            DataTable dt = con.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Missing articul, brand and producer become empty strings, so they can later be
                // trimmed as Add and Edit do.
                Item data = new Item()
                {
                    id = dt.Rows[0].Field<long>("id"),
                    name = dt.Rows[0].Field<string>("name"),
                    code = dt.Rows[0].Field<string>("code"),
                    barcode = dt.Rows[0].Field<string>("barcode"),
                    articul = dt.Rows[0].Field<string>("articul") != null ? dt.Rows[0].Field<string>("articul") : "",
                    brand = dt.Rows[0].Field<string>("brand") != null ? dt.Rows[0].Field<string>("brand") : "",
                    producer = dt.Rows[0].Field<string>("producer") != null ? dt.Rows[0].Field<string>("producer") : "",
                    price = dt.Rows[0].Field<long>("price"),
                    vat = dt.Rows[0].Field<long>("vat"),
                    label = Convert.ToBoolean(dt.Rows[0].Field<object>("label")),
                    icps = dt.Rows[0].Field<string>("icps"),
                    unit = new Unit()
                    {
                        id = dt.Rows[0].Field<long>("unit_id"),
                        name = dt.Rows[0].Field<string>("unit_name")
                    }
                };
                // owner_type values outside -1..2 are not cast, and the item keeps its default
                // owner type.
                if (dt.Rows[0].Field<long>("owner_type") >= -1 && dt.Rows[0].Field<long>("owner_type") <= 2)
                {
                    data.owner_type = (ItemOwnerTypeEnum)dt.Rows[0].Field<long>("owner_type");
                }
                if (dt.Rows[0].Field<long?>("ofd_id") != null)
                {
                    data.ofd_id = dt.Rows[0].Field<long>("ofd_id");
                }
                if (dt.Rows[0].Field<long?>("package_id") != null)
                {
                    var packagePersistent = new PackagesPersistent();
                    Package[] item = packagePersistent.GetByItemID(data.id, dt.Rows[0].Field<long>("package_id"), "");
                    if (item != null && item.Length > 0)
                        data.package = item[0];
                }
                return data;
            }

            return null;
        }

        /// <summary>
        /// Получить товар по ID в ОФД
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Item GetByOfdId(long id)
        {
            ClearErrorInfo();
            DBConnect con = new DBConnect();
            // This query also reads deleted and does not filter on it, so soft-deleted items are
            // returned and the caller must check deleted. owner_type is cast here without the
            // range check used in GetById.
            con.SQL = "SELECT i.id, i.name, i.code, i.barcode, i.articul, i.brand, i.producer, "
                + "i.price, v.value AS vat, i.label, i.icps, i.owner_type, i.deleted, i.ofd_id, i.package_id, u.id as unit_id, u.name as unit_name"
                + " FROM " + tbl_items + " i"
                + " LEFT JOIN " + tbl_vats + " v ON i.vat_id=v.id"
                + " LEFT JOIN " + tbl_units + " u ON i.unit_id=u.id"
                + " WHERE i.ofd_id={0}";
            con.SQL = string.Format(con.SQL, id);

            DataTable dt = con.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                Item data = new Item()
                {
                    id = dt.Rows[0].Field<long>("id"),
                    name = dt.Rows[0].Field<string>("name"),
                    code = dt.Rows[0].Field<string>("code"),
                    barcode = dt.Rows[0].Field<string>("barcode"),
                    articul = dt.Rows[0].Field<string>("articul") != null ? dt.Rows[0].Field<string>("articul") : "",
                    brand = dt.Rows[0].Field<string>("brand") != null ? dt.Rows[0].Field<string>("brand") : "",
                    producer = dt.Rows[0].Field<string>("producer") != null ? dt.Rows[0].Field<string>("producer") : "",
                    price = dt.Rows[0].Field<long>("price"),
                    vat = dt.Rows[0].Field<long>("vat"),
                    label = Convert.ToBoolean(dt.Rows[0].Field<object>("label")),
                    icps = dt.Rows[0].Field<string>("icps"),
                    owner_type = (ItemOwnerTypeEnum)dt.Rows[0].Field<long>("owner_type"),
                    deleted = Convert.ToInt64(dt.Rows[0].Field<object>("deleted")),
                    unit = new Unit()
                    {
                        id = dt.Rows[0].Field<long>("unit_id"),
                        name = dt.Rows[0].Field<string>("unit_name")
                    }
                };
                if (dt.Rows[0].Field<long?>("ofd_id") != null)
                {
                    data.ofd_id = dt.Rows[0].Field<long>("ofd_id");
                }
                if (dt.Rows[0].Field<long?>("package_id") != null)
                {
                    var packagePersistent = new PackagesPersistent();
                    Package[] item = packagePersistent.GetByItemID(data.id, dt.Rows[0].Field<long>("package_id"), "");
                    if (item != null && item.Length > 0)
                        data.package = item[0];
                }
                return data;
            }

            return null;
        }

        /// <summary>
        /// Получить товар по штихкоду с ИЧПС
        /// </summary>
        /// <param name="code"></param>
        /// <param name="with_icps"></param>
        /// <returns></returns>
        public Item GetByBarcode(string code, bool with_icps = false)
        {
            ClearErrorInfo();
            DBConnect con = new DBConnect();
            con.SQL = "SELECT i.id, i.name, i.code, i.barcode, i.articul, i.brand, i.producer, "
                + "i.price, v.value AS vat, i.label, i.icps, i.owner_type, i.ofd_id, i.package_id, u.id as unit_id, u.name as unit_name"
                + " FROM " + tbl_items + " i"
                + " LEFT JOIN " + tbl_vats + " v ON i.vat_id=v.id"
                + " LEFT JOIN " + tbl_units + " u ON i.unit_id=u.id"
                + " WHERE ";

            if (with_icps)
            {
                // With with_icps, the input is also used as the LIKE pattern for icps. No
                // wildcards are added, so without % it matches the whole value only.
                con.SQL += "(i.barcode=" + code.Trim().EscapeStr() + " OR i.icps LIKE " + code.Trim().EscapeStr() + ")";
            }
            else
            {
                con.SQL += "i.barcode=" + code.Trim().EscapeStr();
            }
            // If several rows share the barcode, only one is returned. No ORDER BY fixes which
            // one.
            con.SQL += " LIMIT 1";

            DataTable dt = con.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only this lookup replaces decimal_delim with "." in the text fields. name, code
                // and barcode must be non-null in the row, because Replace is called on them
                // directly.
                Item data = new Item()
                {
                    id = dt.Rows[0].Field<long>("id"),
                    name = dt.Rows[0].Field<string>("name").Replace(decimal_delim, "."),
                    code = dt.Rows[0].Field<string>("code").Replace(decimal_delim, "."),
                    barcode = dt.Rows[0].Field<string>("barcode").Replace(decimal_delim, "."),
                    articul = dt.Rows[0].Field<string>("articul") != null ? dt.Rows[0].Field<string>("articul").Replace(decimal_delim, ".") : "",
                    brand = dt.Rows[0].Field<string>("brand") != null ? dt.Rows[0].Field<string>("brand").Replace(decimal_delim, ".") : "",
                    producer = dt.Rows[0].Field<string>("producer") != null ? dt.Rows[0].Field<string>("producer").Replace(decimal_delim, ".") : "",
                    price = dt.Rows[0].Field<long>("price"),
                    vat = dt.Rows[0].Field<long>("vat"),
                    label = Convert.ToBoolean(dt.Rows[0].Field<object>("label")),
                    icps = dt.Rows[0].Field<string>("icps"),
                    owner_type = (ItemOwnerTypeEnum)dt.Rows[0].Field<long>("owner_type"),
                    unit = new Unit()
                    {
                        id = dt.Rows[0].Field<long>("unit_id"),
                        name = dt.Rows[0].Field<string>("unit_name")
                    }
                };
                if (dt.Rows[0].Field<long?>("ofd_id") != null)
                {
                    data.ofd_id = dt.Rows[0].Field<long>("ofd_id");
                }
                if (dt.Rows[0].Field<long?>("package_id") != null)
                {
                    var packagePersistent = new PackagesPersistent();
                    Package[] item = packagePersistent.GetByItemID(data.id, dt.Rows[0].Field<long>("package_id"), "");
                    if (item != null && item.Length > 0)
                        data.package = item[0];
                }
                return data;
            }

            return null;
        }

        /// <summary>
        /// Проверяем является ли код маркировкой на продукцию
        /// </summary>
        /// <param name="icps"></param>
        /// <returns></returns>
        public bool CheckIsLabeledByICPS(string icps)
        {
            // Reads characters 1 to 4, skipping the first. A string shorter than five characters
            // makes Substring throw ArgumentOutOfRangeException, and null throws
            // NullReferenceException.
            string code = icps.Substring(1, 4); // код продукции (см. Приложение к документу)
            if (code == "0208" || code == "0200" || code == "0209" || code == "0201" || code == "0210" || code == "0202" || code == "0223")
            {
                return true;// молочная продукции
            }
            return false;
        }

        /// <summary>
        /// Прявязка к упаковке
        /// </summary>
        /// <param name="item_id"></param>
        /// <param name="package_id"></param>
        public void SetPackage(long item_id, long package_id)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                // Both ids are numbers, so they go into the SQL unquoted.
                dbConnect.SQL = string.Format("UPDATE {0} SET package_id={1} WHERE id={2}",
                    tbl_items, package_id, item_id);
                dbConnect.Execute();

                if (dbConnect.ErrorNo == 0 && dbConnect.Commit())
                    return;
                // The connection's error is copied before RollBack, so the reported error is the
                // one from the update or the commit.
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
                dbConnect.RollBack();
            }
            else
            {
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
            }
        }

        /// <summary>
        /// Добавить новый товаров
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public long Add(Item model)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                long label = 0;
                if (model.label)
                    label = 1;
                // Without a unit, the row gets unit_id 1.
                long unit_id = 1;
                if (model.unit != null)
                    unit_id = model.unit.id;
                // An ofd_id of 0 is stored as NULL. The lookups then leave ofd_id at its default.
                string ofd_id = "NULL";
                if (model.ofd_id != 0)
                    ofd_id = model.ofd_id.ToString();

                // code, articul, name, barcode, brand, producer and icps must all be non-null,
                // because each is trimmed. The result of EscapeStr is inserted as a complete
                // literal, with no extra quotes around it.
                dbConnect.SQL = "INSERT INTO " + tbl_items + " (code,articul,name,barcode,brand,producer,price,vat_id,label,icps,unit_id,owner_type,ofd_id)"
                    + $" VALUES ({model.code.Trim().EscapeStr()},{model.articul.Trim().EscapeStr()},{model.name.Trim().EscapeStr()},{model.barcode.Trim().EscapeStr()},{model.brand.Trim().EscapeStr()},{model.producer.Trim().EscapeStr()},{model.price},{model.vat}"
                    + $",{label},{model.icps.Trim().EscapeStr()},{unit_id},{(int)model.owner_type},{ofd_id})";
                dbConnect.Execute();

                if (dbConnect.ErrorNo == 0)
                {
                    // The hash includes the new id, so it can only be built after the insert.
                    // Writing it in the same transaction means the row is never committed without
                    // md5_check.
                    model.id = dbConnect.GetLastInsertId();

                    // Обновляем MD5 хеш
                    string row = $"{model.id}" +
                        $"{model.code.Trim()}" +
                        $"{model.articul.Trim()}" +
                        $"{model.name.Trim()}" +
                        $"{model.barcode.Trim()}" +
                        $"{model.brand.Trim()}" +
                        $"{model.producer.Trim()}" +
                        $"{model.price}" +
                        $"{model.vat}" +
                        $"{label}" +
                        $"{model.icps.Trim()}" +
                        $"{HashPersistent.data_key}";

                    // The fields are joined without separators, in the same order as CONCAT in
                    // CheckHashData and MakeHashData, with vat standing for vat_id. Take id 15,
                    // code "15", name "Milk", barcode "4601234567890", price 8990, vat 1, label 1
                    // and empty other fields. This gives "1515Milk4601234567890899011" followed by
                    // data_key.
                    dbConnect.SQL = $"UPDATE {tbl_items} SET md5_check='{row.MD5Hash()}' WHERE id={model.id}";
                    dbConnect.Execute();

                    if (dbConnect.Commit())
                        return model.id;
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
                else
                {
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
            }
            else
            {
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
            }
            // 0 means failure, and ErrorNo and ErrorDescription then hold the connection's error.
            return 0;
        }

        /// <summary>
        /// Изменить товар
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Edit(Item model)
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                long label = 0;
                if (model.label)
                    label = 1;

                // Обновляем MD5 хеш
                string row = $"{model.id}" +
                        $"{model.code.Trim()}" +
                        $"{model.articul.Trim()}" +
                        $"{model.name.Trim()}" +
                        $"{model.barcode.Trim()}" +
                        $"{model.brand.Trim()}" +
                        $"{model.producer.Trim()}" +
                        $"{model.price}" +
                        $"{model.vat}" +
                        $"{label}" +
                        $"{model.icps.Trim()}" +
                        $"{HashPersistent.data_key}";

                // Unlike Add, model.unit must be set here. deleted is written back from the model,
                // so saving an item whose deleted is 0 makes a soft-deleted row active again. The
                // hash is stored in the same statement as the fields.
                dbConnect.SQL = $"UPDATE {tbl_items} SET code={model.code.Trim().EscapeStr()},articul={model.articul.Trim().EscapeStr()},name={model.name.Trim().EscapeStr()}"
                    + $",barcode={model.barcode.Trim().EscapeStr()},brand={model.brand.Trim().EscapeStr()},producer={model.producer.Trim().EscapeStr()}"
                    + $",price={model.price},vat_id={model.vat},label={label},icps={model.icps.EscapeStr()},unit_id={model.unit.id},owner_type={(int)model.owner_type}"
                    + $",md5_check='{row.MD5Hash()}',deleted={model.deleted}"
                    + $" WHERE id={model.id}";
                dbConnect.Execute();

                if (dbConnect.ErrorNo == 0)
                {
                    if (dbConnect.Commit())
                        return true;
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
                else
                {
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
            }
            else
            {
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
            }
            // false means failure, with the connection's error copied into ErrorNo and
            // ErrorDescription.
            return false;
        }

        /// <summary>
        /// Удаление товара
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(long id)
        {
            // This is a soft delete. The row stays in the table, and deleted=1 and a recomputed
            // md5_check are written in one statement. An id that is not found gives ErrorNo 701001
            // and false.
            var model = GetById(id);
            if (model == null)
            {
                ErrorNo = 701001;
                return false;
            }

            // The not-found path returns before this call, so its error code is kept.
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            if (dbConnect.StartTransact())
            {
                //Обновляем MD5 хеш
                string row = $"{model.id}" +
                        $"{model.code.Trim()}" +
                        $"{model.articul.Trim()}" +
                        $"{model.name.Trim()}" +
                        $"{model.barcode.Trim()}" +
                        $"{model.brand.Trim()}" +
                        $"{model.producer.Trim()}" +
                        $"{model.price}" +
                        $"{model.vat}" +
                        $"{model.icps}" +
                        $"{HashPersistent.data_key}";

                dbConnect.SQL = $"UPDATE {tbl_items} SET md5_check=MD5(CONCAT(id,code,articul,name,barcode,brand,producer,price,vat_id,label,icps,'{HashPersistent.data_key}')),deleted=1 WHERE id={model.id}";
                dbConnect.Execute();

                if (dbConnect.ErrorNo == 0)
                {
                    if (dbConnect.Commit())
                        return true;
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
                else
                {
                    dbConnect.RollBack();
                    ErrorNo = dbConnect.ErrorNo;
                    ErrorDescription = dbConnect.ErrorDescription;
                }
            }
            else
            {
                ErrorNo = dbConnect.ErrorNo;
                ErrorDescription = dbConnect.ErrorDescription;
            }
            return false;
        }

        /// <summary>
        /// Выборка в таблицу
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string search = "")
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            dbConnect.SQL = "SELECT i.*, v.value AS vat, u.name AS unit FROM " + tbl_items + " i"
                + " LEFT JOIN " + tbl_vats + " v ON i.vat_id=v.id"
                + " LEFT JOIN " + tbl_units + " u ON i.unit_id=u.id";

            // An empty or whitespace search returns every row, soft-deleted ones included. A
            // non-empty search is lowercased, trimmed and escaped, then compared for equality
            // rather than as a pattern.
            if (!string.IsNullOrWhiteSpace(search))
            {
                search = search.ToLower().Trim().EscapeStr();
                dbConnect.SQL += " WHERE LOWER(i.code)=" + search
                    + " OR LOWER(i.articul)=" + search
                    + " OR LOWER(i.name)=" + search
                    + " OR LOWER(i.barcode)=" + search
                    + " OR LOWER(i.brand)=" + search;
            }
            dbConnect.SQL += " ORDER BY i.name ASC";
            return dbConnect.Select();
        }

        /// <summary>
        /// Выборка всех товаров в таблицу для обмена
        /// </summary>
        /// <returns></returns>
        public DataTable GetExportDataTable()
        {
            ClearErrorInfo();
            DBConnect dbConnect = new DBConnect();
            // Returns every row with all item columns, including deleted and md5_check.
            // Soft-deleted rows are not filtered out.
            dbConnect.SQL = "SELECT i.*, v.value AS vat, u.name AS unit FROM " + tbl_items + " i"
                + " LEFT JOIN " + tbl_vats + " v ON i.vat_id=v.id"
                + " LEFT JOIN " + tbl_units + " u ON i.unit_id=u.id"
                + " ORDER BY i.name ASC";

            return dbConnect.Select();
        }

        /// <summary>
        /// Получить GS1 данные
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public ItemGs1Data GetGS1(string barcode)
        {
            ClearErrorInfo();
            try
            {
                string url = "https://gs1ru.org/api/v4/info.php?code=" + barcode;
                HttpClient client = null;
                try
                {
                    // A URL that Uri cannot parse gives ErrorNo 702351.
                    client = new HttpClient
                    {
                        BaseAddress = new Uri(url)
                    };
                }
                catch (Exception)
                {
                    ErrorNo = 702351; // Неверный URL сервиса GS1
                    return null;
                }

                client.DefaultRequestHeaders
                    .Accept.Clear();

                // .Result below blocks the calling thread for up to these 60 seconds.
                client.Timeout = new TimeSpan(0, 0, 60);
                HttpResponseMessage response = new HttpResponseMessage();

                response = client.GetAsync(url).Result;

                // Any status code reaches this point, and the body is parsed regardless. A body
                // that is not JSON ends in the JsonException branch with 705500.
                var jsonString = response.Content.ReadAsStringAsync();
                jsonString.Wait();

                string json = jsonString.Result;

                ItemGs1Income gs1_income = null;
                gs1_income = JsonConvert.DeserializeObject<ItemGs1Income>(json);


                // When data is absent, the method returns null with ErrorNo still 0. Callers tell
                // "nothing found" apart from a failure by ErrorNo.
                if (gs1_income.data != null)
                {
                    if (gs1_income.success)
                    {
                        ItemGs1Data data = JsonConvert.DeserializeObject<ItemGs1Data>(gs1_income.data.ToString());
                        return data;
                    }
                    else
                    {
                        ItemGs1Error gs1_error = JsonConvert.DeserializeObject<ItemGs1Error>(gs1_income.data.ToString());
                        ErrorNo = 705500;
                        ErrorDescription = gs1_error.message;
                        return null;
                    }
                }
            }
            catch (JsonException ex)
            {
                ErrorNo = 705500; // Ошибка
                ErrorDescription = ex.Message;
                return null;
            }
            catch (Exception ex)
            {
                // Timeouts and network failures raised through .Result arrive here as
                // AggregateException.
                ErrorNo = 705500; // Ошибка
                ErrorDescription = ex.Message;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Поиск в Welvobex+
        /// </summary>
        /// <returns></returns>
        public ProductItem[] Search(string search = "", string barcode = "")
        {
            WelvobexProductPersistent persistent = new WelvobexProductPersistent();
            var data = persistent.Search(new ProductItemSearchRequest()
            {
                barcode = barcode,
                search = search
            });
            // Only a non-zero ErrorNo from the inner search is copied.
            if (persistent.ErrorNo != 0)
            {
                ErrorNo = persistent.ErrorNo;
                ErrorDescription = persistent.ErrorDescription;
                return null;
            }
            return data;
        }

        /// <summary>
        /// Поиск в ИЧПС
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public ICPSDataItem[] GetIPCS(string search)
        {
            ClearErrorInfo();
            try
            {
                // The base URL comes from the ICPS_URL_ITEM setting, with the trimmed search
                // appended to it.
                string url = Setting.sys_config["ICPS_URL_ITEM"] + search.Trim();
                HttpClient client = null;
                try
                {
                    client = new HttpClient
                    {
                        BaseAddress = new Uri(url)
                    };
                }
                catch (Exception)
                {
                    ErrorNo = 702351; // Неверный URL сервиса ИЧПС
                    return null;
                }

                client.DefaultRequestHeaders
                    .Accept.Clear();

                // Credentials are sent as HTTP Basic: key and secret joined by ":" and
                // Base64-encoded. Key "k" and secret "s" give "azpz". ASCII encoding turns any
                // non-ASCII character into "?".
                byte[] byteArray = Encoding.ASCII.GetBytes(Setting.sys_config["X-API-KEY".ToUpper()] + ":" + Setting.sys_config["X-API-SECRET".ToUpper()]);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                client.Timeout = new TimeSpan(0, 0, 60);
                HttpResponseMessage response = new HttpResponseMessage();

                response = client.GetAsync(url).Result;

                var jsonString = response.Content.ReadAsStringAsync();
                jsonString.Wait();

                string json = jsonString.Result;

                ICPSIncome icps_income = null;
                icps_income = JsonConvert.DeserializeObject<ICPSIncome>(json);


                // As in GetGS1, missing data returns null with ErrorNo 0.
                if (icps_income.data != null)
                {
                    if (icps_income.success)
                    {
                        ICPSDataItem[] data = JsonConvert.DeserializeObject<ICPSDataItem[]>(icps_income.data.ToString());
                        return data;
                    }
                    else
                    {
                        ICPSDataError[] data_error = JsonConvert.DeserializeObject<ICPSDataError[]>(icps_income.data.ToString());
                        // Errors are joined one per line as "field:message", for example
                        // "name:required\ncode:too long". An empty list still gives ErrorNo
                        // 705510, with an empty description.
                        string error = "";
                        if (data_error != null && data_error.Length > 0)
                        {
                            foreach (var err in data_error)
                            {
                                if (!string.IsNullOrWhiteSpace(error))
                                    error += "\n";
                                error += err.field + ":" + err.message;
                            }
                        }
                        ErrorNo = 705510; // Ошибки в ИЧПС
                        ErrorDescription = error;
                        return null;
                    }
                }
            }
            catch (JsonException ex)
            {
                ErrorNo = 705500; // Ошибка
                ErrorDescription = ex.Message;
                return null;
            }
            catch (Exception ex)
            {
                ErrorNo = 705500; // Ошибка
                ErrorDescription = ex.Message;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Проверяем хэш таблицы
        /// </summary>
        /// <returns></returns>
        public static bool CheckHashData()
        {
            bool data_changed = false;

            DBConnect dbConnect = new DBConnect();
            // Selects rows whose stored hash differs from one recomputed by MySQL. Rows with an
            // empty md5_check are skipped, so rows not yet hashed never count as changed.
            dbConnect.SQL = $"SELECT * FROM {tbl_items} WHERE md5_check!='' AND (md5_check!=MD5(CONCAT(id,code,articul,name,barcode,brand,producer,price,vat_id,label,icps,'{HashPersistent.data_key}')))";
            DataTable dt = dbConnect.Select();
            if (dbConnect.ErrorNo == 0)
            {
                // Despite its name, data_changed is true only when the query succeeds and finds no
                // mismatching row. A failed query returns false without writing to the log.
                if (dt != null && dt.Rows.Count == 0)
                {
                    data_changed = true;
                }
                else
                {
                    // AppendAllText creates the file but not the log folder. If that folder is
                    // missing, it throws DirectoryNotFoundException.
                    File.AppendAllText(Setting.app_dir + "\\log\\hash_warning.log", "\nИзменена запись в таблице товаров.");
                }
            }

            return data_changed;
        }

        /// <summary>
        /// Формирование хэш данных
        /// </summary>
        public static void MakeHashData()
        {
            DBConnect dbConnect = new DBConnect();
            // Fills md5_check only where it is empty, so existing hashes are left as they are. It
            // uses the same column order as CheckHashData, so the rows it hashes pass that check.
            dbConnect.SQL = $"UPDATE {tbl_items} SET md5_check=MD5(CONCAT(id,code,articul,name,barcode,brand,producer,price,vat_id,label,icps,'{HashPersistent.data_key}')) WHERE md5_check=''";
            dbConnect.StartTransact();
            dbConnect.Execute();
            dbConnect.Commit();
        }

        /// <summary>
        /// Проверяем правильность этикетки
        /// </summary>
        /// <param >Содержит код маркировки с точностью +-1 символ</param>
        public static Error CheckLabel(string barcode, string label, ref string fm_label)
        {
            // проверяем на пустую строку
            if (string.IsNullOrEmpty(label))
            {
                // Every failure in this method returns an Error with code 704030 and a message.
                // Success returns null and sets fm_label to the kept part of the label.
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (длина не соответствует шаблону).");
            }

            // используем только цифровые и обычные буквы
            if (!label.OnlyDefinedChars(_chars2: "\x001d"))
            {
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (недопустимые символы в строке).");
            }

            // проверка штрихкода товара на правильность
            if (string.IsNullOrEmpty(barcode))
            {
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (штрихкод маркируемой товарной позиции).");
            }

            // The barcode is checked without the extra 0x1D character that the label check above
            // allows.
            if (!barcode.OnlyDefinedChars())
            {
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (штрихкод маркируемой товарной позиции).");
            }

            // Only barcodes of up to 13 characters pass. With the zero padding below, this means
            // the label's 14-character barcode field must start with at least one zero.
            if (barcode.Length > 13)
            {
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (штрихкод маркируемой товарной позиции).");
            }

            // Supported label lengths are 18, 29, 31, 35, 37, 83 and 90. For 29 the 14-character
            // barcode field is at the start of the label. For the other lengths it follows a
            // two-character prefix, at positions 2 to 15.
            int l = label.Length;
            string label_barcode = "";
            switch (l)
            {
                case 18: // Значение в коде (AI=01) (код № 8)Код № 4 (код беби-смеси)
                    // An 18-character label is accepted as it is. It is not compared with the
                    // barcode and its inner structure is not checked.
                    fm_label = label;
                    return null;

                case 29: // Значение в коде (AI=01) ИЛИ значение в коде (AI=01) (код № 8) В случае значения (AI =01) в коде (код 2 – код товара (Код № 2 Классификатора 2))
                    label_barcode = label.Substring(0, 14);
                    break;

                case 31: // Значение в коде (AI=01) (код № 8) Код № 5 (код обуви или меховых изделий) Может быть цифрой или текстом
                case 35: // Значение в коде (AI=01) (код № 8) В случае значения (AI=01) в коде (код 3 – код товара (Код № 3 Классификатора 3))
                case 37: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 83: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 90: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                    label_barcode = label.Substring(2, 14);
                    break;
            }

            // The product barcode is left-padded with zeros to 14 characters before the
            // comparison, so "4601234567890" must appear in the label as "04601234567890". A label
            // whose length matches no case above leaves label_barcode empty, and it always fails
            // here.
            if (label_barcode != barcode.PadLeft(14, '0'))
            {
                return new Error(704030, "Ошибка в ИЧПС:\nМаркировка не соответствует штрихкоду товара.\n" + barcode);
            }

            // fm_label is cleared only from this point on. Every earlier error return leaves the
            // caller's value as it was.
            fm_label = "";
            switch (l)
            {
                case 29:
                    // A 29-character label keeps its first 21 characters: the 14-character barcode
                    // field plus the next seven.
                    fm_label = label.Substring(0, 21);
                    break;

                case 31:
                    // For 31 characters: "91" at positions 16-17, "93" at 25-26 and exactly four
                    // characters after it (27 + 4 = 31). The first 25 characters, up to just
                    // before "93", are kept.
                    if (label.Substring(16, 2) == "91" && label.Substring(25, 2) == "93" && label.Substring(27).Length == 4)
                        fm_label = label.Substring(0, 25);
                    break;

                case 35:
                    // Same layout as 31, but eight characters follow "93" (27 + 8 = 35). The first
                    // 25 characters are kept.
                    if (label.Substring(16, 2) == "91" && label.Substring(25, 2) == "93" && label.Substring(27).Length == 8)
                        fm_label = label.Substring(0, 25);

                    break;

                case 37:
                    // For 37 characters, "93" moves to positions 31-32 and four characters follow
                    // it (33 + 4 = 37). The first 31 characters are kept.
                    if (label.Substring(16, 2) == "91" && label.Substring(31, 2) == "93" && label.Substring(33).Length == 4)
                        fm_label = label.Substring(0, 31);

                    break;

                case 83:
                    // For 83 characters: "91" at 16, "92" at 31, "93" at 37 and 44 trailing
                    // characters (39 + 44 = 83). The 31 characters before "92" are kept.
                    if (label.Substring(16, 2) == "91" && label.Substring(31, 2) == "92" && label.Substring(37, 2) == "93" && label.Substring(39).Length == 44)
                        fm_label = label.Substring(0, 31);

                    break;

                case 90:
                    // For 90 characters, "92" is at 38 and "93" at 44, with 44 trailing characters
                    // (46 + 44 = 90). The first 38 characters are kept.
                    if (label.Substring(16, 2) == "91" && label.Substring(38, 2) == "92" && label.Substring(44, 2) == "93" && label.Substring(46).Length == 44)
                        fm_label = label.Substring(0, 38);

                    break;

            }

            // Reached when the length is supported but the fixed markers are not at their expected
            // positions, so no case filled fm_label.
            if (string.IsNullOrWhiteSpace(fm_label))
            {
                return new Error(704030, "Ошибка в ИЧПС:\nНеверная структура маркировки (нет правильных кодов AI).");
            }
            return null;
        }

        /// <summary>
        /// Получить штрихкод из кода маркировки
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public string GetBarcodeFromLabel(string label)
        {
            // The barcode is taken from the same positions CheckLabel uses, and leading zeros are
            // then stripped. A 31-character label starting "0104601234567890" gives
            // "4601234567890". Unlisted lengths, 18 included, give an empty string, and so does an
            // all-zero field. A null label throws.
            int l = label.Length;
            string label_barcode = "";
            switch (l)
            {
                case 29:
                    label_barcode = label.Substring(0, 14);
                    break;

                case 31: // Значение в коде (AI=01) (код № 8) Код № 5 (код обуви или меховых изделий) Может быть цифрой или текстом
                case 35: // Значение в коде (AI=01) (код № 8) В случае значения (AI=01) в коде (код 3 – код товара (Код № 3 Классификатора 3))
                case 37: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 83: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 90: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                    label_barcode = label.Substring(2, 14);
                    break;
            }
            label_barcode = label_barcode.TrimStart(new char[] { '0' });
            return label_barcode;
        }

        /// <summary>
        /// Проверяет является ли код маркировкой
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public bool CheckIsLabel(string label)
        {
            // Length 29 counts as a label without any content check. The other listed lengths also
            // need "01" at positions 0-1 and "91" at 16-17. An 18-character code, which CheckLabel
            // accepts, is not recognised here.
            int l = label.Length;
            bool result = false;
            switch (l)
            {
                case 29: // Значение в коде (AI=01) ИЛИ значение в коде (AI=01) (код № 8) В случае значения (AI =01) в коде (код 2 – код товара (Код № 2 Классификатора 2))
                    result = true;
                    break;

                case 31: // Значение в коде (AI=01) (код № 8) Код № 5 (код обуви или меховых изделий) Может быть цифрой или текстом
                case 35: // Значение в коде (AI=01) (код № 8) В случае значения (AI=01) в коде (код 3 – код товара (Код № 3 Классификатора 3))
                case 37: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 83: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                case 90: // Кроме значения (AI=01) у данного типа кода действует правила SSCC
                    if (label.Substring(0, 2) == "01" && label.Substring(16, 2) == "91")
                        result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Проверка на уже открылись коды
        /// </summary>
        /// <param name="icps"></param>
        public static string[] CheckErrorICPS(string[] icps)
        {
            // An empty array gives null, not an empty array, and a null array throws. Otherwise
            // the result lists the input codes already present in the items table, soft-deleted
            // rows included, in their stored form.
            if (icps.Length == 0)
                return null;

            List<string> data = new List<string>();
            string ids = "";
            foreach (var e in icps)
            {
                if (ids.Length > 0)
                    ids += ",";
                // The result of EscapeStr is used as a complete literal inside the IN list.
                ids += e.Trim().EscapeStr();
            }
            string sql = $"SELECT icps FROM {tbl_items} WHERE icps IN ({ids})";

            // A failed query or no matches gives an empty array.
            DataTable dt = new DBConnect() { SQL = sql }.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    data.Add(row.Field<string>(0));
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// Получить товар по коду маркировки из локальной базы
        /// </summary>
        /// <param name="icps"></param>
        /// <returns></returns>
        public ICPSDataTable[] GetByICPSLocal(string[] icps)
        {
            List<string> value = new List<string>();
            foreach (var e in icps)
            {
                value.Add(e.EscapeStr());
            }

            // Reads from the separate database named by Setting.db_name_icps. The LEFT JOIN yields
            // one row per matching labels row, so an item with several such rows appears several
            // times.
            string sql = $"SELECT i.id, i.name, i.barcode, i.icps, p.expiration_date AS label FROM " + $"{tbl_items} i"
                + $" LEFT JOIN {tbl_labels} p ON p.item_id=i.id"
                + $" WHERE i.icps IN ({string.Join(",", value)})";

            List<ICPSDataTable> data = new List<ICPSDataTable>();
            DataTable dt = new DBConnect(Setting.db_name_icps) { SQL = sql }.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                PackagesPersistent packagesPersistent = new PackagesPersistent();
                foreach (DataRow row in dt.Rows)
                {
                    long item_id = row.Field<long>("id");
                    ICPSDataTable d = new ICPSDataTable()
                    {
                        name = row.Field<string>("name"),
                        barcode = row.Field<string>("barcode"),
                        icps = row.Field<string>("icps"),
                        label = Convert.ToBoolean(row.Field<object>("label"))
                    };
                    // получаем упаковки
                    var list_packages = packagesPersistent.GetByItemIDiLocal(item_id);
                    // When the package lookup returns null, packages stays unset.
                    if (list_packages != null)
                    {
                        List<Package> gs1_packages = new List<Package>();
                        foreach (var m in list_packages)
                        {
                            // Entries with id 0 or a blank name_ru are dropped. Each kept entry
                            // becomes a piece-unit package (unit_id 1) whose code is its id as
                            // text.
                            if (m.id == 0 || string.IsNullOrWhiteSpace(m.name_ru))
                                continue;
                            Package p = new Package()
                            {
                                code = m.id.ToString(),
                                name = m.name_ru,
                                unit_id = 1,
                                unit_name = Files.pcs
                            };
                            gs1_packages.Add(p);
                        }
                        d.packages = gs1_packages.ToArray();
                    }
                    data.Add(d);
                }
            }
            return data.ToArray();
        }


        /// <summary>
        /// Поиск в ИПЧС в локальной базе
        /// </summary>
        /// <returns></returns>
        public ICPSDataTable[] SearchLocal(string search = "", string barcode = "")
        {
            ClearErrorInfo();
            string sql = $"SELECT i.id, i.name, i.barcode, i.icps, p.expiration_date AS label FROM " + $"{tbl_items} i"
                + $" LEFT JOIN {tbl_labels} p ON p.item_id=i.id";

            if (!string.IsNullOrWhiteSpace(search))
            {
                // The escaped search is used as given as the LIKE pattern on name and icps. The
                // caller must include % for a partial match.
                search = search.Trim().EscapeStr();
                sql += $" WHERE i.name LIKE " + search + $" OR i.icps LIKE " + search;
            }
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                barcode = barcode.Trim().EscapeStr();
                sql += $" WHERE i.barcode=" + barcode;
            }

            sql += $" ORDER BY name ASC";

            List<ICPSDataTable> data = new List<ICPSDataTable>();
            DataTable dt = new DBConnect(Setting.db_name_icps) { SQL = sql }.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                PackagesPersistent packagesPersistent = new PackagesPersistent();
                foreach (DataRow row in dt.Rows)
                {
                    long item_id = row.Field<long>("id");
                    ICPSDataTable d = new ICPSDataTable()
                    {
                        name = row.Field<string>("name"),
                        barcode = row.Field<string>("barcode"),
                        icps = row.Field<string>("icps"),
                        label = Convert.ToBoolean(row.Field<object>("label"))
                    };
                    // получаем упаковки
                    var list_packages = packagesPersistent.GetByItemIDiLocal(item_id);
                    if (list_packages != null)
                    {
                        List<Package> gs1_packages = new List<Package>();
                        foreach (var m in list_packages)
                        {
                            if (m.id == 0 || string.IsNullOrWhiteSpace(m.name_ru))
                                continue;
                            Package p = new Package()
                            {
                                code = m.id.ToString(),
                                name = m.name_ru,
                                unit_id = 1,
                                unit_name = Files.pcs
                            };
                            gs1_packages.Add(p);
                        }
                        d.packages = gs1_packages.ToArray();
                    }
                    data.Add(d);
                }
            }
            return data.ToArray();
        }
    }
}
