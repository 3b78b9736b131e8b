using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using ZenviLor.Global.Methods;
using ZenviLor.Global.Settings;

namespace ZenviLor.Global
{
    /// <summary>
    /// Wraps one SQLite file. Failures are reported through ErrorNo, ErrorDescription and the
    /// return values, not through exceptions. Execute needs StartTransact first, while Select works
    /// with or without a transaction.
    /// </summary>
    class DBConnect
    {
        private string full_db_path { get; set; }
        private string db_name { get; set; } = vm.wz.KD();


        /// <summary>
        /// Valid only between StartTransact and the Commit or RollBack that ends it.
        /// </summary>
        private SQLiteTransaction transact;
        private SQLiteConnection connection;

        public int ErrorNo { get; private set; } // Ошибки
        public string ErrorDescription { get; private set; } // Ошибки
        public bool TransactionStarted { get; private set; } = false; // Начат ли транзакт
        /// <summary>
        /// The statement run by the next Execute or Select. GetLastInsertId swaps it temporarily
        /// and then restores it.
        /// </summary>
        public string SQL { get; set; } = null; // SQL

        /// <summary>
        /// Создание БД из SQL Файла
        /// </summary>
        /// <param name="db_name"></param>
        /// <returns></returns>
        private bool CreateDb(string db_name)
        {
            // Builds a new database: runs the embedded schema script, stores the serial number,
            // runs a second statement derived from it, and writes the serial to a file. Returns
            // false with ErrorNo set on failure.
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = vm.wz.jy();

            // This initial value is always replaced by the resource contents below.
            string scriptSql = vm.wz.A();

            // This read runs before the try, so an exception here goes to the caller instead of
            // setting ErrorNo.
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                scriptSql = reader.ReadToEnd();
            }

            // db_name here is the full path, because the constructor passes full_path.
            SQLiteConnection conn = new SQLiteConnection(vm.wz.jZ() + db_name + vm.wz.jz());
            try
            {
                conn.Open();

                using (SQLiteCommand command = new SQLiteCommand(scriptSql, conn))
                {
                    // The whole script is sent in one ExecuteNonQuery. System.Data.SQLite runs
                    // multiple statements one after another.
                    command.ExecuteNonQuery();
                }



                // An existing serial from Setting.sn is reused. A new one is generated only when
                // it is blank: a prefix, the current UTC date, a separator and three random
                // uppercase characters.
                var sn = Setting.sn;
                if (string.IsNullOrWhiteSpace(sn)) {
                    sn = $"{vm.wz.KA()}{DateTime.UtcNow.ToString(Setting.t_date_format_veryshort)}{vm.wz.dq()}{Persistents.HashPersistent.GetRandomString(3).ToUpper()}";
                }

                // Stored before the following steps, so config already holds sn even if they fail.
                Setting.SetSysConfig(vm.wz.BD(), sn);

                // Takes the six characters at indexes 3..8, so sn must be at least 9 long. For a
                // 12-character sn these are characters 4 through 9. A shorter sn throws
                // ArgumentOutOfRangeException, which ends up as 209999.
                var secret_part = vm.wz.Ka() + sn.Substring(3, 6);
                // The MD5 of secret_part is embedded in a statement that runs on the new database.
                var generated_hash = $"{vm.wz.KB()}{secret_part.MD5HashOriginal()}{vm.wz.Kb()}";

                using (SQLiteCommand command = new SQLiteCommand(generated_hash, conn))
                {
                    command.ExecuteNonQuery();
                }

                // The old file is deleted first so that AppendAllText leaves only the new sn, not
                // the old contents followed by it.
                if (File.Exists($"{Setting.app_dir}{vm.wz.KC()}"))
                {
                    File.Delete($"{Setting.app_dir}{vm.wz.KC()}");
                }
                File.AppendAllText($"{Setting.app_dir}{vm.wz.KC()}", sn);

                return true;
            }
            catch (SQLiteException ex)
            {
                // The first code maps to 701001. The second code and every other SQL error map to
                // 701002.
                if (ex.ErrorCode == 1452) // Ошибка внешнего ключа
                {
                    ErrorNo = 701001;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);

                    conn.Close();
                    return false;
                }
                if (ex.ErrorCode == 1062) // Значение ключа уже существует
                {
                    ErrorNo = 701002;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);

                    conn.Close();
                    return false;
                }

                ErrorNo = 701002;
                ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);

                conn.Close();
                return false; // Другие ошибки SQL
            }
            catch (Exception ex)
            {
                ErrorNo = 209999;
                ErrorDescription = ex.Message ?? vm.wz.A();
                LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);

                conn.Close();
                return false; // Прочие прочие ошибки
            }
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="db_name"></param>
        public DBConnect(string db_name = null)
        {
            // A null name means the main database. Only the main database is created when its file
            // is missing. Any other missing file is logged as 701000 and construction still
            // completes without throwing.
            if (db_name == null)
            {
                db_name = Settings.Setting.db_name;
            }

            this.db_name = db_name;
            var full_path = Settings.Setting.app_dir + vm.wz.HG() + db_name;
            this.full_db_path = full_path;

            if (!File.Exists(full_path))
            {
                if (db_name == Settings.Setting.db_name) // Файл основной БД не существует - создаем
                {
                    // Receives the full path, not just the file name.
                    if (!CreateDb(full_path))
                    {
                        ErrorNo = 701000;
                        ErrorDescription = vm.wz.Kd();
                        LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                    }
                }
                else // Какой-то другой файл БД не существует - ошибка
                {
                    ErrorNo = 701000;
                    ErrorDescription = vm.wz.Kd();
                    LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                }
            }

            try
            {
                // Only builds the connection object. Each operation opens it on demand.
                this.connection = new SQLiteConnection(vm.wz.jZ() + full_path + vm.wz.jz());
            }
            catch (Exception ex)
            {
                ErrorNo = 701000;
                ErrorDescription = ex.Message;
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
            }
        }

        /// <summary>
        /// Деструктор для закрытия подключения
        /// </summary>
        ~DBConnect()
        {
            // Runs on a finalizer thread at an unpredictable time. Exceptions are swallowed
            // because a finalizer must not throw, which includes connection being null after a
            // failed constructor.
            try
            {
                connection.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Получить последний последний добавленный ID
        /// Внимание! Нужно сначала выполнить Execute() иначе вернет 0
        /// </summary>
        /// <returns></returns>
        public long GetLastInsertId()
        {
            // The current SQL is saved and restored, so a pending statement survives this call.
            var oldSQL = this.SQL;
            this.SQL = vm.wz.KE();
            var dt = Select();

            this.SQL = oldSQL;

            // Select returns null on failure, which throws here. An empty result throws
            // IndexOutOfRangeException, and a NULL value fails the cast to long.
            return dt.Rows[0].Field<long>(0);
        }

        /// <summary>
        /// Создать подключение и открыть его
        /// </summary>
        /// <returns></returns>
        private bool OpenConnection()
        {
            // Opening an already open connection throws InvalidOperationException and is reported
            // as 706000. StartTransact must therefore not be called twice without a Commit or
            // RollBack in between.
            try
            {
                connection.Open();
                return true;
            }
            catch (SQLiteException ex)
            {
                ErrorNo = 701000;
                ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
            catch (Exception ex)
            {
                ErrorNo = 706000;
                ErrorDescription = ex.Message;
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
        }

        /// <summary>
        /// Закрыть подключение к БД
        /// </summary>
        /// <returns></returns>
        private bool CloseConnection()
        {
            try
            {
                connection.Close();
                return true;
            }
            catch (SQLiteException ex)
            {
                ErrorNo = 706000;
                ErrorDescription = string.Format(vm.wz.jN(), ex.ErrorCode, ex.Message);
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
            catch (Exception ex)
            {
                ErrorNo = 706000;
                ErrorDescription = ex.Message;
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
        }

        /// <summary>
        /// Начать транзакцию
        /// </summary>
        /// <returns></returns>
        public bool StartTransact()
        {
            // Создаем подключение
            if (!OpenConnection()) {
                TransactionStarted = false;
                return false;
            }

            try
            {
                // The connection stays open until Commit or RollBack closes it.
                transact = connection.BeginTransaction();
                TransactionStarted = true;
                return true;
            }
            catch (SQLiteException ex)         // Ошибки Внешние и пр.
            {
                ErrorNo = 701002;
                ErrorDescription = string.Format(vm.wz.jN(), ex.ErrorCode, ex.Message);
                TransactionStarted = false;
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
            catch (Exception ex)     // Прочие ошибки
            {
                ErrorNo = 706000;
                ErrorDescription = ex.Message ?? vm.wz.A();
                TransactionStarted = false;
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
        }

        /// <summary>
        /// Откатить транзакцию
        /// </summary>
        /// <returns></returns>
        public bool RollBack()
        {
            try
            {
                // Without a prior StartTransact, transact is null. The NullReferenceException is
                // caught as 706000.
                transact.Rollback();
                CloseConnection();
                return true;
            }
            catch (SQLiteException ex)
            {
                ErrorNo = 701002;
                ErrorDescription = string.Format(vm.wz.jN(), ex.ErrorCode, ex.Message);
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
            catch (Exception ex)
            {
                ErrorNo = 706000;
                ErrorDescription = ex.Message ?? vm.wz.A();
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
        }

        /// <summary>
        /// Принять изменения (транзакцию)
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            try
            {
                // The connection is closed only when the commit succeeds. After a failure it stays
                // open.
                transact.Commit();
                CloseConnection();
                return true;
            }
            catch (SQLiteException ex)
            {
                ErrorNo = 701002;
                ErrorDescription = string.Format(vm.wz.jN(), ex.ErrorCode, ex.Message);
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
            catch (Exception ex)
            {
                ErrorNo = 209999;
                ErrorDescription = ex.Message ?? vm.wz.A();
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return false;
            }
        }

        /// <summary>
        /// Выполнить запрос SQL (INSERT, UPDATE, DELETE)
        /// </summary>
        /// <returns></returns>
        public long Execute()
        {
            // Если транзакция не начата, то ошибка
            if (TransactionStarted == false)
            {
                // Execute runs only inside a transaction, so it uses the connection StartTransact
                // opened.
                ErrorNo = 701002;
                ErrorDescription = vm.wz.Ke();
                LogWriter.Write(ErrorNo, ErrorDescription, false, full_db_path);
                return 0;
            }

            try
            {
                using (var command = new SQLiteCommand(SQL, connection))
                {
                    var changed = command.ExecuteNonQuery();
                    // Returns the number of changed rows. 0 also comes back on every failure, so
                    // check ErrorNo to tell a failure from a statement that matched no rows.
                    return changed;
                }
            }
            catch (SQLiteException ex)
            {
                if (ex.ErrorCode == 1452) // Не существует основной записи
                {
                    ErrorNo = 701001;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    return 0;
                }
                if (ex.ErrorCode == 1062) // Значение ключа уже существует
                {
                    ErrorNo = 701002;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    CloseConnection();
                    return 0;
                }

                ErrorNo = 701002;
                ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                
                return 0; // Другие ошибки SQL
            }
            catch (Exception ex)
            {
                ErrorNo = 209999;
                ErrorDescription = ex.Message ?? vm.wz.A();
                LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                
                return 0; // Прочие прочие ошибки
            }

        }

        /// <summary>
        /// Выполнить запрос выборки SQL (SELECT)
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns null on failure. On success ErrorNo is reset to 0, clearing any earlier
            // error.
            DataTable dt = new DataTable();
            DataSet dataset = new DataSet();
            dataset.Reset();

            // Inside a transaction the open connection is reused and left open. Otherwise the
            // connection is opened and closed around this single query.
            if (TransactionStarted)
            {
                try
                {
                    using (var command = new SQLiteCommand(SQL, connection))
                    {
                        using (var adepter = new SQLiteDataAdapter(command))
                            adepter.Fill(dataset);
                    }

                    ErrorNo = 0;
                }
                catch (SQLiteException ex)
                {
                    dt = null;
                    ErrorNo = 701002;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    return null;
                }
                catch (Exception ex)
                {
                    dt = null;
                    ErrorNo = 701002;
                    ErrorDescription = ex.Message ?? vm.wz.A();
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    return null;
                }
            }
            else
            {
                // Создаем подключение
                if (!OpenConnection())
                {
                    // ErrorDescription here still holds the text OpenConnection set.
                    ErrorNo = 701000;
                    return null;
                }

                try
                {
                    using (var command = new SQLiteCommand(SQL, connection))
                    {
                        using (var adepter = new SQLiteDataAdapter(command))
                            adepter.Fill(dataset);
                    }

                    CloseConnection();

                    ErrorNo = 0;
                }
                catch (SQLiteException ex)
                {
                    dt = null;
                    ErrorNo = 701000;
                    ErrorDescription = string.Format(vm.wz.Kc(), ex.ErrorCode, ex.Message);
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    CloseConnection();
                    return null;
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    dt = null;
                    ErrorNo = 701002;
                    ErrorDescription = ex.Message ?? vm.wz.A();
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    CloseConnection();
                    return null;
                }
                catch (Exception ex)
                {
                    var eee = dt.GetErrors();
                    dt = null;
                    ErrorNo = 701002;
                    ErrorDescription = ex.Message;
                    LogWriter.WriteWithSql(ErrorNo, ErrorDescription, db_name, SQL);
                    CloseConnection();
                    return null;
                }
            }
            // The statement must return a result set. Otherwise Fill adds no table and Tables[0]
            // throws outside the try blocks.
            dt = dataset.Tables[0];
            return dt;
        }
    }
}
