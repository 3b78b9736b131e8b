using Newtonsoft.Json;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace ZenviLor.Persistents
{
	public class ItemsPersistent : BasePersistent
	{
		/// <summary>
		/// Returns the next production code as MAX + 1, for example 42 when the highest is 41. An
		/// empty table makes MAX NULL, and then 0 is returned, not 1.
		/// </summary>
		public long GetMaxCode()
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect()
			{
				SQL = "SELECT (MAX(production_code) + 1) AS max_code FROM " + tbl_items,
			};
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				if (dt.Rows[0].Field<long?>(0) != null)
				{
					return dt.Rows[0].Field<long>(0);
				}
				else
				{
					return 0;
				}
			}
			return 0;
		}

		public Item GetById(long id)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			cn.SQL = "SELECT " +
				"i.id, " +
				"i.production_code, " +
				"i.articul, " +
				"i.name, " +
				"i.barcode, " +
				"i.brand, " +
				"i.producer, " +
				"i.price, " +
				"i.vat_id, " +
				"v.rate AS vat, " +
				"i.label, " +
				"i.icps, " +
				"i.owner_type, " +
				"i.unit_id, " +
				"unit.name AS unit_name, " +
				"i.ofd_id, " +
				"i.package_id " +
				"FROM " + tbl_items + " i " +
				"INNER JOIN " + tbl_vats + " v ON v.id = i.vat_id " +
				"INNER JOIN " + tbl_units + " unit ON unit.id = i.unit_id " +
				"WHERE i.id = '" + id + "'";
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				Item item = new Item()
				{
					id = dt.Rows[0].Field<long>("id"),
					name = dt.Rows[0].Field<string>("name"),
					code = dt.Rows[0].Field<string>("production_code"),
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
						name = dt.Rows[0].Field<string>("unit_name"),
					},
				};
				// owner_type is cast only when between -1 and 2. Other stored values leave the
				// model's default.
				if ((dt.Rows[0].Field<long>("owner_type") >= -1) && (dt.Rows[0].Field<long>("owner_type") <= 2))
				{
					item.owner_type = (ItemOwnerTypeEnum)dt.Rows[0].Field<long>("owner_type");
				}
				if (dt.Rows[0].Field<long?>("ofd_id") != null)
				{
					item.ofd_id = dt.Rows[0].Field<long>("ofd_id");
				}
				// Only the first package returned for this item and package id is kept. With no
				// match the item has no package.
				if (dt.Rows[0].Field<long?>("package_id") != null)
				{
					Package[] packages = new PackagesPersistent().GetByItemID(item.id, dt.Rows[0].Field<long>("package_id"), "");
					if ((packages != null) && packages.Length > 0)
					{
						item.package = packages[0];
					}
				}
				return item;
			}
			return null;
		}

		public Item GetByOfdId(long id)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			cn.SQL = "SELECT " +
				"i.id, " +
				"i.production_code, " +
				"i.articul, " +
				"i.name, " +
				"i.barcode, " +
				"i.brand, " +
				"i.producer, " +
				"i.price, " +
				"i.vat_id, " +
				"v.rate AS vat, " +
				"i.label, " +
				"i.icps, " +
				"i.owner_type, " +
				"i.unit_id, " +
				"unit.name AS unit_name, " +
				"i.ofd_id, " +
				"i.package_id, " +
				"i.deleted " +
				"FROM " + tbl_items + " i " +
				"INNER JOIN " + tbl_vats + " v ON v.id = i.vat_id " +
				"INNER JOIN " + tbl_units + " unit ON unit.id = i.unit_id " +
				"WHERE i.ofd_id = '" + id + "'";
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				Item item = new Item()
				{
					id = dt.Rows[0].Field<long>("id"),
					name = dt.Rows[0].Field<string>("name"),
					code = dt.Rows[0].Field<string>("production_code"),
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
						name = dt.Rows[0].Field<string>("unit_name"),
					},
				};
				if (dt.Rows[0].Field<long?>("ofd_id") != null)
				{
					item.ofd_id = dt.Rows[0].Field<long>("ofd_id");
				}
				if (dt.Rows[0].Field<long?>("package_id") != null)
				{
					Package[] packages = new PackagesPersistent().GetByItemID(item.id, dt.Rows[0].Field<long>("package_id"), "");
					if ((packages != null) && packages.Length > 0)
					{
						item.package = packages[0];
					}
				}
				return item;
			}
			return null;
		}

		public Item GetByBarcode(string code, bool with_icps = false)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			cn.SQL = "SELECT " +
				"i.id, " +
				"i.production_code, " +
				"i.articul, " +
				"i.name, " +
				"i.barcode, " +
				"i.brand, " +
				"i.producer, " +
				"i.price, " +
				"i.vat_id, " +
				"v.rate AS vat, " +
				"i.label, " +
				"i.icps, " +
				"i.owner_type, " +
				"i.unit_id, " +
				"unit.name AS unit_name, " +
				"i.ofd_id, " +
				"i.package_id " +
				"FROM " + tbl_items + " i " +
				"INNER JOIN " + tbl_vats + " v ON v.id = i.vat_id " +
				"INNER JOIN " + tbl_units + " unit ON unit.id = i.unit_id ";
			// With with_icps the code may match either barcode or icps. Only the first non-deleted
			// match is used.
			if (with_icps)
			{
				cn.SQL += "WHERE (i.barcode = '" + code.Trim().EscapeStr() + "' OR i.icps = '" + code.Trim().EscapeStr() + "')";
			}
			else
			{
				cn.SQL += "WHERE i.barcode = '" + code.Trim().EscapeStr() + "'";
			}
			cn.SQL += " AND deleted = 0";
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				Item item = new Item()
				{
					id = dt.Rows[0].Field<long>("id"),
					name = dt.Rows[0].Field<string>("name").Replace(@"\'", "'"),
					code = dt.Rows[0].Field<string>("production_code").Replace(@"\'", "'"),
					barcode = dt.Rows[0].Field<string>("barcode").Replace(@"\'", "'"),
					articul = dt.Rows[0].Field<string>("articul") != null ? dt.Rows[0].Field<string>("articul").Replace(@"\'", "'") : "",
					brand = dt.Rows[0].Field<string>("brand") != null ? dt.Rows[0].Field<string>("brand").Replace(@"\'", "'") : "",
					producer = dt.Rows[0].Field<string>("producer") != null ? dt.Rows[0].Field<string>("producer").Replace(@"\'", "'") : "",
					price = dt.Rows[0].Field<long>("price"),
					vat = dt.Rows[0].Field<long>("vat"),
					label = Convert.ToBoolean(dt.Rows[0].Field<object>("label")),
					icps = dt.Rows[0].Field<string>("icps"),
					owner_type = (ItemOwnerTypeEnum)dt.Rows[0].Field<long>("owner_type"),
					unit = new Unit()
					{
						id = dt.Rows[0].Field<long>("unit_id"),
						name = dt.Rows[0].Field<string>("unit_name"),
					},
				};
				if (dt.Rows[0].Field<long?>("ofd_id") != null)
				{
					item.ofd_id = dt.Rows[0].Field<long>("ofd_id");
				}
				if (dt.Rows[0].Field<long?>("package_id") != null)
				{
					Package[] packages = new PackagesPersistent().GetByItemID(item.id, dt.Rows[0].Field<long>("package_id"), "");
					if ((packages != null) && packages.Length > 0)
					{
						item.package = packages[0];
					}
				}
				return item;
			}
			return null;
		}

		public bool CheckIsLabeledByICPS(string icps)
		{
			// Reads the four characters after the first. An icps shorter than 5 characters throws
			// ArgumentOutOfRangeException.
			string code_number = icps.Substring(1, 4);
			if (code_number == "3825" || code_number == "3817" || code_number == "3835" || code_number == "3827" || code_number == "3837" || code_number == "3829" || code_number == "3839" || code_number == "3831" || code_number == "3841" || code_number == "3833" || code_number == "3843" || code_number == "3873" || code_number == "3875" || code_number == "3863" || code_number == "3865" || code_number == "3867" || code_number == "3879" || code_number == "3869" || code_number == "3871" || code_number == "3849" || code_number == "3851" || code_number == "3853" || code_number == "3861" || code_number == "3845" || code_number == "3847" || code_number == "3855" || code_number == "3857" || code_number == "3859" || code_number == "3877")
			{
				return true;
			}
			return false;
		}

		public void SetPackage(long item_id, long package_id)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			if (cn.StartTransact())
			{
				cn.SQL = string.Format("UPDATE {0} SET package_id = '{1}' WHERE id = '{2}'", tbl_items, package_id, item_id);
				cn.Execute();
				if (cn.ErrorNo == 0 && cn.Commit())
				{
					return;
				}
				// The error is copied before RollBack, so the error reported is the one from the
				// update or commit.
				ErrorNo = cn.ErrorNo;
				ErrorDescription = cn.ErrorDescription;
				cn.RollBack();
				return;
			}
			else
			{
				ErrorNo = cn.ErrorNo;
				ErrorDescription = cn.ErrorDescription;
			}
		}

		public long Add(Item model)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			if (cn.StartTransact())
			{
				long label = model.label ? 1 : 0;
				// Unit id 1 is used when the model has no unit.
				long unit_id = 1;
				if (model.unit != null)
				{
					unit_id = model.unit.id;
				}

				// An ofd_id of 0 is stored as NULL, which the readers treat as no ofd id.
				string ofd_id = "NULL";
				if (model.ofd_id != 0)
				{
					ofd_id = model.ofd_id.ToString();
				}

				cn.SQL = "INSERT INTO " + tbl_items + " " +
					"(production_code, articul, name, barcode, brand, producer, price, vat_id, label, icps, unit_id, owner_type, ofd_id) " +
					"VALUES " +
					string.Format("('{0}','{1}','{2}','{3}','{4}','{5}',{6},{7},",
						model.code.Trim().EscapeStr(),
						model.articul.Trim().EscapeStr(),
						model.name.Trim().EscapeStr(),
						model.barcode.Trim().EscapeStr(),
						model.brand.Trim().EscapeStr(),
						model.producer.Trim().EscapeStr(),
						model.price,
						model.vat) +
					string.Format("{0},'{1}',{2},'{3}',{4})",
						label,
						model.icps.Trim().EscapeStr(),
						unit_id,
						(int)model.owner_type,
						ofd_id);
				cn.Execute();
				if (cn.ErrorNo == 0)
				{
					model.id = cn.GetLastInsertId();

					// The hash is taken after the insert because it includes the new id from
					// GetLastInsertId. It uses the trimmed, unescaped values, which match what the
					// database holds after unescaping, so MakeHashData and CheckHashData recompute
					// the same string.
					string row_text = string.Format(
							"({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}, {9}, '{10}', '{11}')",
							model.id,
							model.code.Trim(),
							model.articul.Trim(),
							model.name.Trim(),
							model.barcode.Trim(),
							model.brand.Trim(),
							model.producer.Trim(),
							model.price,
							model.vat,
							label,
							model.icps.Trim(),
							HashPersistent.data_key
						);

					cn.SQL = string.Format("UPDATE {0} SET _hash = '{1}' WHERE id = '{2}'",
								tbl_items,
								row_text.MD5Hash(),
								model.id
							);
					cn.Execute();

					if (cn.Commit())
					{
						return model.id;
					}
					else
					{
						cn.RollBack();
						ErrorNo = cn.ErrorNo;
						ErrorDescription = cn.ErrorDescription;
					}
				}
				else
				{
					cn.RollBack();
					ErrorNo = cn.ErrorNo;
					ErrorDescription = cn.ErrorDescription;
				}
			}
			else
			{
				ErrorNo = cn.ErrorNo;
				ErrorDescription = cn.ErrorDescription;
			}
			return 0;
		}

		public bool Edit(Item model)
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			if (cn.StartTransact())
			{
				long unit_id = 1;
				if (model.unit != null)
				{
					unit_id = model.unit.id;
				}
				long label = model.label ? 1 : 0;

				// The hash is built before the UPDATE and written in the same statement, so the
				// row and its hash change together in one transaction.
				string row_text = string.Format(
							"({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}, {9}, '{10}', '{11}')",
							model.id,
							model.code.Trim(),
							model.articul.Trim(),
							model.name.Trim(),
							model.barcode.Trim(),
							model.brand.Trim(),
							model.producer.Trim(),
							model.price,
							model.vat,
							label,
							model.icps.Trim(),
							HashPersistent.data_key
						);

				cn.SQL = "UPDATE " + tbl_items + " SET " +
					"production_code = '" + model.code.Trim().EscapeStr() + "', " +
					"articul = '" + model.articul.Trim().EscapeStr() + "', " +
					"name = '" + model.name.Trim().EscapeStr() + "', " +
					"barcode = '" + model.barcode.Trim().EscapeStr() + "', " +
					"brand = '" + model.brand.Trim().EscapeStr() + "', " +
					"producer = '" + model.producer.Trim().EscapeStr() + "', " +
					"price = " + model.price + ", " +
					"vat_id = " + model.vat + ", " +
					"label = " + label + ", " +
					"icps = '" + model.icps.EscapeStr() + "', " +
					"unit_id = " + unit_id + ", " +
					"owner_type = " + (int)model.owner_type + ", " +
					"_hash = '" + row_text.MD5Hash() + "', " +
					"deleted = " + model.deleted + " " +
					"WHERE id = " + model.id;
				cn.Execute();
				if (cn.ErrorNo == 0)
				{
					if (cn.Commit())
					{
						return true;
					}
					else
					{
						cn.RollBack();
						ErrorNo = cn.ErrorNo;
						ErrorDescription = cn.ErrorDescription;
					}
				}
				else
				{
					cn.RollBack();
					ErrorNo = cn.ErrorNo;
					ErrorDescription = cn.ErrorDescription;
				}
			}
			else
			{
				ErrorNo = cn.ErrorNo;
				ErrorDescription = cn.ErrorDescription;
			}
			return false;
		}

		public bool Delete(long id)
		{
			// Loaded first because the hash needs the stored values. GetById does not filter on
			// deleted, so an already deleted row is updated again rather than reported missing.
			Item model = GetById(id);
			if (model == null)
			{
				// The error code is set only after the lookup fails. ClearErrorInfo below runs
				// only when the item exists.
				ErrorNo = 701001;
				return false;
			}

			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			if (cn.StartTransact())
			{
				// This layout has no spaces, no label and no trim on icps, unlike Add and Edit.
				// CheckHashData and MakeHashData compare only rows with deleted = 0 or NULL _hash,
				// so a soft-deleted row's hash is not checked by them.
				string row_text = string.Format(
							"({0},'{1}','{2}','{3}','{4}','{5}','{6}',{7},{8},'{9}','{10}')",
							model.id,
							model.code.Trim(),
							model.articul.Trim(),
							model.name.Trim(),
							model.barcode.Trim(),
							model.brand.Trim(),
							model.producer.Trim(),
							model.price,
							model.vat,
							model.icps,
							HashPersistent.data_key
						);

				cn.SQL = "UPDATE " + tbl_items + " SET " +
					"_hash = '" + row_text.MD5Hash() + "', " +
					"deleted = 1 " +
					"WHERE id = " + model.id;
				cn.Execute();
				if (cn.ErrorNo == 0)
				{
					if (cn.Commit())
					{
						return true;
					}
					else
					{
						cn.RollBack();
						ErrorNo = cn.ErrorNo;
						ErrorDescription = cn.ErrorDescription;
					}
				}
				else
				{
					cn.RollBack();
					ErrorNo = cn.ErrorNo;
					ErrorDescription = cn.ErrorDescription;
				}
			}
			else
			{
				ErrorNo = cn.ErrorNo;
				ErrorDescription = cn.ErrorDescription;
			}
			return false;
		}

		public DataTable GetDataTable(string search = "")
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			cn.SQL = "SELECT " +
				"i.id, " +
				"i.production_code, " +
				"i.articul, " +
				"i.name, " +
				"i.barcode, " +
				"v.rate AS vat, " +
				"i.owner_type, " +
				"i.brand, " +
				"i.ofd_id, " +
				"i.unit_id, " +
				"unit.name AS unit_name, " +
				"i.producer, " +
				"i.price, " +
				"i.icps  " +
				"FROM " + tbl_items + " i " +
				"INNER JOIN " + tbl_vats + " v ON v.id = i.vat_id " +
				"INNER JOIN " + tbl_units + " unit ON unit.id = i.unit_id " +
				"WHERE i.deleted = 0 ";
			// A null or whitespace search returns all live items. Otherwise it is a
			// case-insensitive substring match over code, name, barcode, articul and icps.
			if (!string.IsNullOrWhiteSpace(search))
			{
				search = search.ToLower().Trim().EscapeStr();
				cn.SQL += "AND (" +
					"LOWER(i.production_code) LIKE '%" + search + "%' OR " +
					"LOWER(i.name) LIKE '%" + search + "%' OR " +
					"LOWER(i.barcode) LIKE '%" + search + "%' OR " +
					"LOWER(i.articul) LIKE '%" + search + "%' OR " +
					"LOWER(i.icps) LIKE '%" + search + "%' " +
					")";
			}
			return cn.Select();
		}

		public DataTable GetExportDataTable()
		{
			ClearErrorInfo();
			DBConnect cn = new DBConnect();
			cn.SQL = "SELECT " +
				"i.id, " +
				"i.production_code, " +
				"i.articul, " +
				"i.name, " +
				"i.barcode, " +
				"i.brand, " +
				"i.producer, " +
				"i.price, " +
				"v.rate AS vat, " +
				"i.label, " +
				"i.icps, " +
				"i.owner_type, " +
				"i._hash, " +
				"i.ofd_id, " +
				"i.unit_id, " +
				"unit.name AS unit_name " +
				"FROM " + tbl_items + " i " +
				"INNER JOIN " + tbl_vats + " v ON v.id = i.vat_id " +
				"INNER JOIN " + tbl_units + " unit ON unit.id = i.unit_id " +
				"WHERE i.deleted = 0 ";
			return cn.Select();
		}

		public ItemGs1Data GetGS1(string barcode)
		{
			ClearErrorInfo();
			try
			{
				string host = "http://203.0.113.10:8080/products?GTIN=" + barcode;
				HttpClient client = null;
				try
				{
					// A barcode that makes an invalid URI fails here with 702351. Any later
					// failure, timeouts included, becomes 705500.
					client = new HttpClient
					{
						BaseAddress = new Uri(host)
					};
				}
				catch (Exception)
				{
					ErrorNo = 702351;
					return null;
				}
				client.DefaultRequestHeaders.Accept.Clear();
				client.Timeout = new TimeSpan(0, 0, 60);
				HttpResponseMessage response = new HttpResponseMessage();
				// Blocks on the request. Waits up to the 60-second timeout set above.
				string data = client.GetAsync(host).Result.Content.ReadAsStringAsync().Result;
				ItemGs1Income income = null;
				income = JsonConvert.DeserializeObject<ItemGs1Income>(data);
				// When the response has no data the method returns null without setting an error
				// code.
				if (income.data != null)
				{
					if (income.success)
					{
						return JsonConvert.DeserializeObject<ItemGs1Data>(income.data?.ToString());
					}
					else
					{
						ItemGs1Error error = JsonConvert.DeserializeObject<ItemGs1Error>(income.data?.ToString());
						ErrorNo = 705500;
						ErrorDescription = error.message;
						return null;
					}
				}
			}
			catch (JsonException ex)
			{
				ErrorNo = 705500;
				ErrorDescription = ex.Message;
				return null;
			}
			catch (Exception ex)
			{
				ErrorNo = 705500;
				ErrorDescription = ex.Message;
				return null;
			}
			return null;
		}

		public ProductItem[] Search(string search = "", string barcode = "")
		{
			WelvobexProductPersistent cn = new WelvobexProductPersistent();
			ProductItem[] models = cn.Search(new ProductItemSearchRequest()
			{
				barcode = barcode,
				search = search,
			});
			// ErrorNo is not cleared first. A failed search leaves the delegate's code and
			// description here and returns null.
			if (cn.ErrorNo == 0)
			{
				return models;
			}
			ErrorNo = cn.ErrorNo;
			ErrorDescription = cn.ErrorDescription;
			return null;
		}

		public ICPSDataItem[] GetIPCS(string search)
		{
			ClearErrorInfo();
			try
			{
				string host = "http://icps.example:8080/rest/resources/menu/search/" + search.Trim();
				HttpClient client = null;
				try
				{
					client = new HttpClient
					{
						BaseAddress = new Uri(host)
					};
				}
				catch (Exception)
				{
					ErrorNo = 702351;
					return null;
				}
				client.DefaultRequestHeaders.Accept.Clear();
				// Basic authentication built from the ICPS_LOGIN and ICPS_PASSWORD configuration
				// values.
				byte[] authData = Encoding.ASCII.GetBytes(Setting.sys_config["ICPS_LOGIN"] + ":" + Setting.sys_config["ICPS_PASSWORD"]);
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authData));
				client.Timeout = new TimeSpan(0, 0, 60);
				HttpResponseMessage response = new HttpResponseMessage();
				string data = client.GetAsync(host).Result.Content.ReadAsStringAsync().Result;

				ICPSIncome income = JsonConvert.DeserializeObject<ICPSIncome>(data);
				if (income.data != null)
				{
					if (income.success)
					{
						return JsonConvert.DeserializeObject<ICPSDataItem[]>(income.data?.ToString());
					}
					else
					{
						ICPSDataError[] errors = JsonConvert.DeserializeObject<ICPSDataError[]>(income.data?.ToString());
						// Field errors are joined as "field: message; field: message". An empty
						// error list leaves the description empty, with code 705510.
						string error_description = "";
						if (errors != null && errors.Length > 0)
						{
							foreach (ICPSDataError error in errors)
							{
								if (!string.IsNullOrWhiteSpace(error_description))
								{
									error_description += "; ";
								}
								error_description += error.field + ": " + error.message;
							}
						}
						ErrorNo = 705510;
						ErrorDescription = error_description;
						return null;
					}
				}
			}
			catch (JsonException ex)
			{
				ErrorNo = 705500;
				ErrorDescription = ex.Message;
				return null;
			}
			catch (Exception ex)
			{
				ErrorNo = 705500;
				ErrorDescription = ex.Message;
				return null;
			}
			return null;
		}

		public static bool CheckHashData()
		{
			bool result = false;
			DBConnect cn = new DBConnect();
			// A live row is listed only when its stored _hash equals none of the hashes recomputed
			// over all live rows. A row whose _hash is NULL never appears, because NOT IN against
			// NULL is not true.
			cn.SQL = "SELECT id FROM " + tbl_items + " " +
				"WHERE deleted = 0 AND _hash NOT IN (" +
				"SELECT MD5(CONCAT(" +
				"'(', id, ', ', " +
				"'''', IFNULL(production_code, ''), ''', ', " +
				"'''', IFNULL(articul, ''), ''', ', " +
				"'''', IFNULL(name, ''), ''', ', " +
				"'''', IFNULL(barcode, ''), ''', ', " +
				"'''', IFNULL(brand, ''), ''', ', " +
				"'''', IFNULL(producer, ''), ''', ', " +
				"IFNULL(price, ''), ', ', " +
				"IFNULL(vat_id, ''), ', ', " +
				"IFNULL(label, ''), ', ', " +
				"'''', IFNULL(icps, ''), ''', ', " +
				"'''', '" + HashPersistent.data_key + "', ''')'" +
				")) AS _hsh FROM " + tbl_items + " WHERE deleted = 0 HAVING _hsh IS NOT NULL" +
				");";
			DataTable dt = cn.Select();
			// Returns true only when the query ran and listed no row. A failed query also yields
			// false, but without writing the log line.
			if (cn.ErrorNo == 0)
			{
				if (dt != null && dt.Rows.Count == 0)
				{
					result = true;
				}
				else
				{
					System.IO.File.AppendAllText(Setting.app_dir + @"logs\items.log", "hash: " + Environment.NewLine);
				}
			}
			return result;
		}

		public static void MakeHashData()
		{
			DBConnect cn = new DBConnect();
			// Fills _hash only where it is NULL, deleted rows included. Rows that already have a
			// hash keep it even if their columns changed since.
			cn.SQL = "UPDATE " + tbl_items + " SET _hash = MD5(CONCAT(" +
				"'(', id, ', ', " +
				"'''', IFNULL(production_code, ''), ''', ', " +
				"'''', IFNULL(articul, ''), ''', ', " +
				"'''', IFNULL(name, ''), ''', ', " +
				"'''', IFNULL(barcode, ''), ''', ', " +
				"'''', IFNULL(brand, ''), ''', ', " +
				"'''', IFNULL(producer, ''), ''', ', " +
				"IFNULL(price, ''), ', ', " +
				"IFNULL(vat_id, ''), ', ', " +
				"IFNULL(label, ''), ', ', " +
				"'''', IFNULL(icps, ''), ''', ', " +
				"'''', '" + HashPersistent.data_key + "', ''')'" +
				")) WHERE _hash IS NULL";
			// Runs in its own transaction. The results of Execute and Commit are not checked.
			cn.StartTransact();
			cn.Execute();
			cn.Commit();
		}

		public static Error CheckLabel(string barcode, string label, ref string fm_label)
		{
			if (string.IsNullOrEmpty(label))
			{
				return new Error(704030, "Этикетка не указана");
			}
			// Only digits, parentheses and commas pass. A label with any other character is
			// rejected before its length is looked at.
			if (!label.OnlyDefinedChars("(),0123456789"))
			{
				return new Error(704030, "Содержит недопустимый символ");
			}

			if (string.IsNullOrEmpty(barcode))
			{
				return new Error(704030, "Неизвестный EAN");
			}
			if (!barcode.OnlyDefinedChars("0123456789"))
			{
				return new Error(704030, "Неизвестный EAN");
			}
			// Longer than 13 digits could never match the 14-character slice after padding with
			// the required leading zero.
			if (barcode.Length > 13)
			{
				return new Error(704030, "Неизвестный EAN");
			}

			int label_length = label.Length;
			string label_first_barcode = "";
			// An 18-character label is accepted as the whole marking with no EAN comparison. A
			// length not listed leaves label_first_barcode empty, which never equals a 14-digit
			// padded barcode, so it fails below.
			switch (label_length)
			{
				case 18:
					fm_label = label;
					return null;
				case 29:
					label_first_barcode = label.Substring(0, 14);
					break;
				case 31:
				case 35:
				case 37:
				case 83:
				case 90:
					label_first_barcode = label.Substring(2, 14);
					break;
			}

			// The barcode is left-padded to 14 digits before comparing. For example,
			// "4601234567890" becomes "04601234567890".
			if (label_first_barcode != barcode.PadLeft(14, '0'))
			{
				return new Error(704030, "В этикетке нет EAN указанного товара: " + barcode);
			}

			fm_label = "";
			// Each length expects fixed two-character tags at fixed positions. fm_label keeps the
			// label up to the start of the trailing part. For 31, tag "21" at 25 plus 4 characters
			// ends at 31, and the first 25 are kept.
			switch (label_length)
			{
				case 29:
					fm_label = label.Substring(0, 21);
					break;
				case 31:
					if (label.Substring(16, 2) == "10" && label.Substring(25, 2) == "21" && label.Substring(27).Length == 4)
					{
						fm_label = label.Substring(0, 25);
					}
					break;
				case 35:
					if (label.Substring(16, 2) == "10" && label.Substring(25, 2) == "21" && label.Substring(27).Length == 8)
					{
						fm_label = label.Substring(0, 25);
					}
					break;
				case 37:
					if (label.Substring(16, 2) == "10" && label.Substring(31, 2) == "21" && label.Substring(33).Length == 4)
					{
						fm_label = label.Substring(0, 31);
					}
					break;
				case 83:
					if (label.Substring(16, 2) == "10" && label.Substring(31, 2) == "17" && label.Substring(37, 2) == "21" && label.Substring(39).Length == 44)
					{
						fm_label = label.Substring(0, 31);
					}
					break;
				case 90:
					if (label.Substring(16, 2) == "10" && label.Substring(38, 2) == "17" && label.Substring(44, 2) == "21" && label.Substring(46).Length == 44)
					{
						fm_label = label.Substring(0, 38);
					}
					break;
			}

			if (string.IsNullOrWhiteSpace(fm_label))
			{
				return new Error(704030, "Этикетка не соответствует формату ЕГАИС");
			}

			return null;
		}

		public string GetBarcodeFromLabel(string label)
		{
			int label_length = label.Length;
			string label_first_barcode = "";
			switch (label_length)
			{
				case 29:
					label_first_barcode = label.Substring(0, 14);
					break;
				case 31:
				case 35:
				case 37:
				case 83:
				case 90:
					label_first_barcode = label.Substring(2, 14);
					break;
			}
			// Leading zeros are stripped, so "04601234567890" gives "4601234567890". An unlisted
			// length returns an empty string.
			label_first_barcode = label_first_barcode.TrimStart(new[] { '0' });
			return label_first_barcode;
		}

		public bool CheckIsLabel(string label)
		{
			// Length 29 is accepted without looking at content. The other lengths need "01" at the
			// start and "10" at index 16. 18, which CheckLabel accepts, yields false here.
			int label_length = label.Length;
			bool result = false;
			switch (label_length)
			{
				case 29:
					result = true;
					break;
				case 31:
				case 35:
				case 37:
				case 83:
				case 90:
					if (label.Substring(0, 2) == "01" && label.Substring(16, 2) == "10")
					{
						result = true;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// An empty input returns null. Otherwise the result lists the codes that were found in
		/// gtin, possibly empty.
		/// </summary>
		public static string[] CheckErrorICPS(string[] icps)
		{
			if (icps.Length == 0)
			{
				return null;
			}
			List<string> result = new List<string>();

			string icps_in = "";
			foreach (string i in icps)
			{
				if (icps_in.Length > 0)
				{
					icps_in += ", ";
				}
				icps_in += "'" + i.Trim().EscapeStr() + "'";
			}

			string sql = "SELECT ops_id FROM gtin WHERE ops_id IN (" + icps_in + ")";

			DBConnect cn = new DBConnect();
			cn.SQL = sql;
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					result.Add(dr.Field<string>(0));
				}
			}
			return result.ToArray();
		}

		public ICPSDataTable[] GetByICPSLocal(string[] icps)
		{
			List<string> icps_ins = new List<string>();
			foreach (string i in icps)
			{
				// A null entry is sent as an empty string.
				icps_ins.Add("'" + (i ?? "").EscapeStr() + "'");
			}

			string sql = "SELECT * FROM cigarettes WHERE ops_id IN (" + String.Join(", ", icps_ins) + ")";
			List<ICPSDataTable> result = new List<ICPSDataTable>();
			// Reads from the separate ICPS database, not the main one.
			DBConnect cn = new DBConnect(Setting.db_name_icps);
			cn.SQL = sql;
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				PackagesPersistent pckgPrstnt = new PackagesPersistent();
				foreach (DataRow dr in dt.Rows)
				{
					long id = dr.Field<long>("id");
					ICPSDataTable model = new ICPSDataTable()
					{
						name = dr.Field<string>("name"),
						barcode = dr.Field<string>("barcode"),
						icps = dr.Field<string>("icps"),
						label = Convert.ToBoolean(dr.Field<object>("is_marked")),
					};
					PackageSync[] packages = pckgPrstnt.GetByItemIDiLocal(id);
					// When the lookup returns null, model.packages stays unset, not an empty
					// array.
					if (packages != null)
					{
						List<Package> list_packages = new List<Package>();
						foreach (PackageSync pmodel in packages)
						{
							// Packages with id 0 or no Russian name are skipped. The rest get unit
							// 1, "шт.", and their id as the code.
							if (pmodel.id != 0 && !string.IsNullOrWhiteSpace(pmodel.name_ru))
							{
								Package pitem = new Package();
								pitem.code = pmodel.id.ToString();
								pitem.name = pmodel.name_ru;
								pitem.unit_id = 1;
								pitem.unit_name = "шт.";
								list_packages.Add(pitem);
							}
						}
						model.packages = list_packages.ToArray();
					}
					result.Add(model);
				}
			}
			return result.ToArray();
		}

		public ICPSDataTable[] SearchLocal(string search = "", string barcode = "")
		{
			ClearErrorInfo();
			string sql = "SELECT * FROM cigarettes ";

			if (!string.IsNullOrWhiteSpace(search))
			{
				search = search.Trim().EscapeStr();
				sql += "WHERE (mark_name LIKE '%" + search + "%' " +
					"OR ops_id LIKE '%" + search + "%') ";
			}

			if (!string.IsNullOrWhiteSpace(barcode))
			{
				barcode = barcode.Trim().EscapeStr();
				// WHERE or AND is chosen by whether a search clause was already added.
				sql += (string.IsNullOrWhiteSpace(search) ? "WHERE " : "AND ") + "gtin = '" + barcode + "' ";
			}

			// Newest first by id.
			sql += "ORDER BY id DESC ";

			List<ICPSDataTable> result = new List<ICPSDataTable>();
			DBConnect cn = new DBConnect(Setting.db_name_icps);
			cn.SQL = sql;
			DataTable dt = cn.Select();
			if (dt != null && dt.Rows.Count > 0)
			{
				PackagesPersistent pckgPrstnt = new PackagesPersistent();
				foreach (DataRow dr in dt.Rows)
				{
					long id = dr.Field<long>("id");
					ICPSDataTable model = new ICPSDataTable()
					{
						name = dr.Field<string>("name"),
						barcode = dr.Field<string>("barcode"),
						icps = dr.Field<string>("icps"),
						label = Convert.ToBoolean(dr.Field<object>("is_marked")),
					};
					PackageSync[] packages = pckgPrstnt.GetByItemIDiLocal(id);
					if (packages != null)
					{
						List<Package> list_packages = new List<Package>();
						foreach (PackageSync pmodel in packages)
						{
							if (pmodel.id != 0 && !string.IsNullOrWhiteSpace(pmodel.name_ru))
							{
								Package pitem = new Package();
								pitem.code = pmodel.id.ToString();
								pitem.name = pmodel.name_ru;
								pitem.unit_id = 1;
								pitem.unit_name = "шт.";
								list_packages.Add(pitem);
							}
						}
						model.packages = list_packages.ToArray();
					}
					result.Add(model);
				}
			}
			return result.ToArray();
		}
	}
}
