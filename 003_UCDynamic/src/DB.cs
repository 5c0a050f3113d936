/*
 * Keeps a per-account list of registered products in a password-protected SQLite file, with one
 * table for each account, named after its email address. Create_DB_My_Device builds the key and
 * creates the table. Every later call that opens Class_Login.dbPath_New reuses that key from the
 * static password field, so Create must run first in the process. Each public method opens its own
 * connection, builds SQL text by concatenation with quotes escaped, runs it, and closes the
 * connection. Most of them then force a garbage collection. The account table is chosen on every
 * call from Class_Login._st_Account.csEmail, and the rows are matched by product name, serial
 * number, external code or the reserve flag.
 */
using ixleRex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using static UC_Dynamic.DataCenter;
using System.Data.SQLite;

namespace UC_Dynamic
{
    /// <summary>
    /// The class holds no connection between calls. The only state shared between methods is the
    /// key in password, plus the account email and file paths read from Class_Login.
    /// </summary>
    public static class DB
    {
        #region Create
        /// <summary>
        /// Holds the key used as Password= in every connection string for dbPath_New. It is
        /// assigned only in Create_DB_My_Device.
        /// </summary>
        static string password = "";
        static string P3 = "<DB_KEY_PART_3>";
        static string P1 = "";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, and concatenating null with the
        /// surrounding quotes gives '', so a null argument to the Update, Find and Delete methods
        /// matches or writes empty text.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Opens or creates the database file, applies the key, and creates the current account's
        /// table if it does not exist. Returns true when a table name could be built. Returns false
        /// when the email lookup yields "none"; in that case no table is created.
        /// </summary>
        public static bool Create_DB_My_Device()
        {
            // The key is assembled from three parts, P1 then part 2, where P1 is part 1 followed
            // by P3. The same order must be kept, or later connections will use a different key
            // than the one the file was created with.
            P1 = "<DB_KEY_PART_1>" + P3;
            SQLiteConnection m_dbConnection;
            string csEmail = "";
            // A zero-length file is created first when none exists, so the connection below always
            // opens an existing path.
            if (!File.Exists(Class_Login.dbPath_New))
            {
                FileStream newDB = File.Create(Class_Login.dbPath_New);
                newDB.Close();
            }
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3");
            password = P1 + "<DB_KEY_PART_2>";
            // SetPassword is called before Open, so the key applies to this connection from the
            // start. Later methods pass the same key through the connection string instead.
            m_dbConnection.SetPassword(password);
            m_dbConnection.Open();
            // Prefers the email already in the account record. Otherwise it falls back to the
            // value Class_Login.Read_Login_Email returns for the argument false.
            if (!String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
                csEmail = Class_Login._st_Account.csEmail;
            else
                csEmail = Class_Login.Read_Login_Email(false);
            // The literal "none" from the email lookup is treated as no account, so no table is
            // made.
            if (csEmail != "none")
            {
                string cmd_newDB = "CREATE TABLE IF NOT EXISTS \"" + csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" (bIsRegistered INT,type VARCHAR(100),csProductName VARCHAR(100),csProductPicPath VARCHAR(100),csSerialNumber VARCHAR(100),csExternalCode VARCHAR(100),csPurchaseDate VARCHAR(100),csWhere_to_buy VARCHAR(100),csStore VARCHAR(100),csCountry VARCHAR(100),id INTEGER PRIMARY KEY AUTOINCREMENT,csVisible VARCHAR(100),csReserve VARCHAR(100))";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                fmd_newDB.ExecuteNonQuery();
                m_dbConnection.Close();
                // Collecting and waiting for finalizers after Close lets the undisposed command
                // objects be finalized, so the library can release its hold on the database file
                // before another call opens it.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return true;
            }
            else
            {
                m_dbConnection.Close();
                return false;
            }
        }
        #endregion
        #region Drop
        /// <summary>
        /// Drops the current account's table, deleting all of its rows. Any exception is swallowed
        /// after the connection is closed, so the caller cannot tell success from failure.
        /// </summary>
        public static void Drop_DB_My_Device()
        {
            SQLiteConnection m_dbConnection;
            // Relies on password having been set by Create_DB_My_Device earlier in the process.
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");
           

            m_dbConnection.Open();
            try
            {
                // Unlike Create, this uses only _st_Account.csEmail, with no fallback to
                // Read_Login_Email. The account record must be filled before calling.
                string cmd_delDB = "DROP TABLE IF EXISTS \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\"";
                SQLiteCommand fmd_delDB = new SQLiteCommand(cmd_delDB, m_dbConnection);
                fmd_delDB.ExecuteNonQuery();
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            {
                // Reached when building or running the DROP fails; the error is discarded.
                m_dbConnection.Close();
            }
        }
        #endregion
        #region Insert
        /// <summary>
        /// Appends one row for device to the current account's table. Each field becomes a quoted
        /// SQL literal, and null fields are stored as empty text rather than NULL. Nothing is
        /// written when the account email has no '@'. Execution errors are swallowed.
        /// </summary>
        public static void Insert_My_Device(st_Registration device)
        {
            SQLiteConnection m_dbConnection;
            // Defaults are SQL fragments, not values: 0 for the flag and '' (an empty text
            // literal) for every text column. A field left null therefore reads back as "".
            string bIf = "0";
            string Type = "''";
            string product = "''";
            string productPic = "''";
            string sn = "''";
            string excode = "''";
            string date = "''";
            string wtb = "''";
            string store = "''";
            string country = "''";
            string visible = "''";
            string reserve = "''";

            // Stored as the integer 1 or 0; the readers compare its text form with "1".
            if (device.bIsRegistered)
                bIf = "1";

            // The stored text is the enum member name in quotes, for example 'VGA'; NONE, which
            // has no case, is stored as ''. The readers and Update_DB_Type depend on these exact
            // names, so a renamed member must be renamed in both switches as well.
            if (device.type != null)
            {
                switch (device.type)
                {
                    case REGISTER_PRODUCT_TYPE.MB:
                        Type = "'MB'";
                        break;
                    case REGISTER_PRODUCT_TYPE.VGA:
                        Type = "'VGA'";
                        break;
                    case REGISTER_PRODUCT_TYPE.NB:
                        Type = "'NB'";
                        break;
                    case REGISTER_PRODUCT_TYPE.MONITOR:
                        Type = "'MONITOR'";
                        break;
                    case REGISTER_PRODUCT_TYPE.AIO:
                        Type = "'AIO'";
                        break;
                    case REGISTER_PRODUCT_TYPE.DESKTOP:
                        Type = "'DESKTOP'";
                        break;
                    case REGISTER_PRODUCT_TYPE.GEAR:
                        Type = "'GEAR'";
                        break;
                    case REGISTER_PRODUCT_TYPE.VORTEX:
                        Type = "'VORTEX'";
                        break;
                    case REGISTER_PRODUCT_TYPE.WORKSTATION:
                        Type = "'WORKSTATION'";
                        break;
                    case REGISTER_PRODUCT_TYPE.OTHER:
                        Type = "'OTHER'";
                        break;
                }
            }
            // Each non-null text field is escaped with Esc and wrapped in single quotes. For
            // example, the name Bob's PC becomes 'Bob''s PC'.
            if (device.csProductName != null)
            {
                product = "'" + Esc(device.csProductName) + "'";
            }
            if (device.csProductPicPath != null)
            {
                productPic = "'" + Esc(device.csProductPicPath) + "'";
            }
            if (device.csSerialNumber != null)
            {
                sn = "'" + Esc(device.csSerialNumber) + "'";
            }
            if (device.csExternalCode != null)
            {
                excode = "'" + Esc(device.csExternalCode) + "'";
            }
            if (device.csPurchaseDate != null)
            {
                date = "'" + Esc(device.csPurchaseDate) + "'";
            }
            if (device.csWhere_to_buy != null)
            {
                wtb = "'" + Esc(device.csWhere_to_buy) + "'";
            }
            if (device.csStore != null)
            {
                store = "'" + Esc(device.csStore) + "'";
            }
            if (device.csCountry != null)
            {
                country = "'" + Esc(device.csCountry) + "'";
            }
            if (device.csVisible != null)
            {
                visible = "'" + Esc(device.csVisible) + "'";
            }
            if (device.csReserve != null)
            {
                reserve = "'" + Esc(device.csReserve) + "'";
            }
            // Opens with the shared key, so this relies on Create_DB_My_Device having run earlier
            // in the process.
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");
            m_dbConnection.Open();
            // Guard shared by most methods: the account email must contain '@'. Contains is
            // evaluated before the emptiness test, so the email must not be null when this runs.
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                // The column list leaves out id, so SQLite assigns the next autoincrement value.
                // The values list must stay in the same order as these twelve columns.
                string cmd_newDB = "insert into \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"")
                    + "\" (bIsRegistered,type,csProductName,csProductPicPath,csSerialNumber,csExternalCode,csPurchaseDate,csWhere_to_buy,csStore,csCountry,csVisible,csReserve)"

                    + "values (" + bIf + "," + Type + "," + product + "," + productPic + "," + sn + "," + excode + "," + date + "," + wtb + "," + store + "," + country + "," + visible + "," + reserve + ")";

                // Only an encrypted form of sn is logged, made with Class_Login's DESEncrypt, DKey
                // and Div. Because sn already includes its SQL quotes, the quotes are encrypted
                // along with the serial.
                string k = Class_Login.DESEncrypt(sn, Class_Login.DKey, Class_Login.Div);
                C_Log.Print(string.Format("DB insert : {0} {1} {2} {3}", bIf, Type, product, k));

                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                C_Log.Print("DB insert1");
                // Close and the garbage collection happen only on success. The success log lines
                // mark how far execution got before a failure.
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    C_Log.Print("DB insert2");
                    m_dbConnection.Close();
                    GC.Collect();

                    C_Log.Print("DB insert success");
                    GC.WaitForPendingFinalizers();
                }
                catch
                {
                    // An insert error, such as a missing table, is discarded here after closing
                    // the connection.
                    m_dbConnection.Close();
                }
            }
            else
            {
                C_Log.Print("DB insert fail");
                m_dbConnection.Close();
            }
        }
        #endregion
        #region Select
        /// <summary>
        /// Reads every row of the account table from Class_Login.dbPath, with no password, into a
        /// list. Returns null when the email has no '@' or the query throws SQLiteException. An
        /// empty table gives an empty list.
        /// </summary>
        public static List<st_Registration> Select_All_My_Device()
        {
            C_Log.Print("DB Select All Device");
            List<st_Registration> _product = new List<st_Registration>();
            SQLiteConnection m_dbConnection;
            // This connection points at dbPath, not dbPath_New, and carries no key. It reads a
            // different file from the one the other methods write.
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath + ";Version=3;");

          

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "select * from \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\"";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader;
                try
                {
                    // Only this call is guarded. An error thrown while reading rows still
                    // propagates to the caller.
                    reader = fmd_newDB.ExecuteReader();
                }
                catch (SQLiteException e)
                {
                    C_Log.Print(e.ToString());
                    // Returns null after logging, so callers must handle null separately from an
                    // empty list.
                    return null;
                }
                while (reader.Read())
                {
                    st_Registration p = new st_Registration();
                    // Any text other than "1" (for example "0", or "" from a NULL) maps to false.
                    if (reader["bIsRegistered"].ToString().Equals("1"))
                        p.bIsRegistered = true;
                    else
                        p.bIsRegistered = false;
                    // Text is mapped back to the enum by the exact names Insert_My_Device and
                    // Update_DB_Type write. Any other text, including '' stored for a null type,
                    // leaves p.type at the value a new st_Registration has.
                    if (reader["type"] != null)
                    {
                        string T = reader["type"].ToString();
                        switch (reader["type"].ToString())
                        {
                            case "MB":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.MB;
                                break;
                            case "VGA":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                                break;
                            case "NB":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.NB;
                                break;
                            case "MONITOR":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.MONITOR;
                                break;
                            case "AIO":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.AIO;
                                break;
                            case "DESKTOP":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP;
                                break;
                            case "GEAR":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.GEAR;
                                break;
                            case "VORTEX":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.VORTEX;
                                break;
                            case "WORKSTATION":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION;
                                break;
                            case "OTHER":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;
                                break;
                        }
                    }
                    // A NULL column comes back from the reader as DBNull, whose ToString is "", so
                    // a missing value becomes an empty string rather than null.
                    if (reader["csProductName"] != null)
                    {
                        p.csProductName = reader["csProductName"].ToString();
                    }
                    if (reader["csProductPicPath"] != null)
                    {
                        p.csProductPicPath = reader["csProductPicPath"].ToString();
                    }
                    if (reader["csSerialNumber"] != null)
                    {
                        p.csSerialNumber = reader["csSerialNumber"].ToString();
                    }
                    if (reader["csExternalCode"] != null)
                    {
                        p.csExternalCode = reader["csExternalCode"].ToString();
                    }
                    if (reader["csPurchaseDate"] != null)
                    {
                        p.csPurchaseDate = reader["csPurchaseDate"].ToString();
                    }
                    if (reader["csWhere_to_buy"] != null)
                    {
                        p.csWhere_to_buy = reader["csWhere_to_buy"].ToString();
                    }
                    if (reader["csStore"] != null)
                    {
                        p.csStore = reader["csStore"].ToString();
                    }
                    if (reader["csCountry"] != null)
                    {
                        p.csCountry = reader["csCountry"].ToString();
                    }
                    // csVisible is not read by this method, so it keeps the value a new
                    // st_Registration has.
                    if (reader["csReserve"] != null)
                    {
                        p.csReserve = reader["csReserve"].ToString();
                    }
                    _product.Add(p);
                    // Pauses 500 ms after every row, so reading 10 rows takes at least 5 seconds
                    // on the calling thread.
                    Thread.Sleep(500);
                }
                m_dbConnection.Close();
                // The connection is closed here without the forced garbage collection the write
                // methods use.
                return _product;
            }
            else
            {
                m_dbConnection.Close();
                return null;
            }
        }
        /// <summary>
        /// Runs the given text as it is against dbPath_New, with the stored key, and any exception
        /// is ignored. The connection is closed only when the command succeeds.
        /// </summary>
        public static void Exe_DB_Cmd(string cmd)
        {
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            
                string cmd_newDB = cmd;
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch
                {
                }
            
        }
        /// <summary>
        /// Same mapping as Select_All_My_Device, but it reads dbPath_New with the shared key and
        /// also fills csVisible. It returns null for an email without '@' or a SQLiteException from
        /// the query, and an empty list for an empty table.
        /// </summary>
        public static List<st_Registration> Select_All_My_Device_New()
        {
            List<st_Registration> _product = new List<st_Registration>();
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            // Needs password to have been set by Create_DB_My_Device; the key must match the one
            // the file was created with.
            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "select * from \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\"";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader;
                try
                {
                    reader = fmd_newDB.ExecuteReader();
                }
                catch (SQLiteException e)
                {
                    C_Log.Print(e.ToString());
                    return null;
                }
                while (reader.Read())
                {
                    st_Registration p = new st_Registration();
                    if (reader["bIsRegistered"].ToString().Equals("1"))
                        p.bIsRegistered = true;
                    else
                        p.bIsRegistered = false;
                    if (reader["type"] != null)
                    {
                        string T = reader["type"].ToString();
                        switch (reader["type"].ToString())
                        {
                            case "MB":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.MB;
                                break;
                            case "VGA":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                                break;
                            case "NB":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.NB;
                                break;
                            case "MONITOR":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.MONITOR;
                                break;
                            case "AIO":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.AIO;
                                break;
                            case "DESKTOP":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP;
                                break;
                            case "GEAR":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.GEAR;
                                break;
                            case "VORTEX":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.VORTEX;
                                break;
                            case "WORKSTATION":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION;
                                break;
                            case "OTHER":
                                p.type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;
                                break;
                        }
                    }
                    if (reader["csProductName"] != null)
                    {
                        p.csProductName = reader["csProductName"].ToString();
                    }
                    if (reader["csProductPicPath"] != null)
                    {
                        p.csProductPicPath = reader["csProductPicPath"].ToString();
                    }
                    if (reader["csSerialNumber"] != null)
                    {
                        p.csSerialNumber = reader["csSerialNumber"].ToString();
                    }
                    if (reader["csExternalCode"] != null)
                    {
                        p.csExternalCode = reader["csExternalCode"].ToString();
                    }
                    if (reader["csPurchaseDate"] != null)
                    {
                        p.csPurchaseDate = reader["csPurchaseDate"].ToString();
                    }
                    if (reader["csWhere_to_buy"] != null)
                    {
                        p.csWhere_to_buy = reader["csWhere_to_buy"].ToString();
                    }
                    if (reader["csStore"] != null)
                    {
                        p.csStore = reader["csStore"].ToString();
                    }
                    if (reader["csCountry"] != null)
                    {
                        p.csCountry = reader["csCountry"].ToString();
                    }
                    // This is the one column this reader fills that the older reader skips.
                    if (reader["csVisible"] != null)
                    {
                        p.csVisible = reader["csVisible"].ToString();
                    }
                    if (reader["csReserve"] != null)
                    {
                        p.csReserve = reader["csReserve"].ToString();
                    }
                    _product.Add(p);
                    // Pauses 1 ms per row, so 100 rows add at least about 100 ms.
                    Thread.Sleep(1);
                }
                m_dbConnection.Close();
                return _product;
            }
            else
            {
                m_dbConnection.Close();
                return null;
            }
        }
        #endregion
        #region Update
        /// <summary>
        /// Sets csSerialNumber on every row whose csProductName equals product exactly. If several
        /// rows share that name, all of them get the same serial. Errors are swallowed after
        /// closing.
        /// </summary>
        public static void Update_DB_SN(string sn, string product)
        {
            C_Log.Print("DB Update S/N");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                // Both values pass through Esc, so quotes in the serial or name are stored as
                // typed. No matching row is not an error: zero rows change.
                string cmd_newDB = "UPDATE \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" SET csSerialNumber = '" + Esc(sn) + "' WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print("DB Update S/N Success");
                }
                catch
                {
                    m_dbConnection.Close();
                }
            }
            else
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Rewrites the type column for every row named product. The text stored is the enum member
        /// name, as produced by ToString.
        /// </summary>
        public static void Update_DB_Type(REGISTER_PRODUCT_TYPE Type,string product)
        {
            C_Log.Print("DB Update Type :" + Type);
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                // Type is written through ToString without Esc. For REGISTER_PRODUCT_TYPE.GEAR
                // this gives SET type = 'GEAR', the same text Insert_My_Device stores, so the
                // readers map it back.
                string cmd_newDB = "UPDATE \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" SET type = '" + Type + "' WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print("DB Update Type Success");
                }
                catch
                {
                    m_dbConnection.Close();
                }
            }
            else
            {
                m_dbConnection.Close();
            }
        }
        /// <summary>
        /// Sets csVisible to the given text on every row named product. The readers copy csVisible
        /// as plain text, so the values chosen here carry no meaning inside this class.
        /// </summary>
        public static void Update_DB_Visible(string visible, string product)
        {
            C_Log.Print("DB Update Visible");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "UPDATE \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" SET csVisible = '" + Esc(visible) + "' WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print("DB Update Visible Success");
                }
                catch
                {
                    m_dbConnection.Close();
                }
            }
            else
            {
                m_dbConnection.Close();
            }
        }
        /// <summary>
        /// Same statement as Update_DB_SN, on the same file and key, but with no log output.
        /// </summary>
        public static void Update_DB_SN_New(string sn, string product)
        {
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "UPDATE \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" SET csSerialNumber = '" + Esc(sn) + "' WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch
                {
                    m_dbConnection.Close();
                }
            }
            else
            {
                m_dbConnection.Close();
            }

        }
        /// <summary>
        /// Stores date as given, as text, on every row named product. No format is checked or
        /// converted, so callers must agree on one format for Get_DB_PurchaseDate to be useful.
        /// </summary>
        public static void Update_DB_PurchaseDate(string date, string product)
        {
            C_Log.Print("DB Update Date :" + date);
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

           

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "UPDATE \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" SET csPurchaseDate = '" + Esc(date) + "' WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                try
                {
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print("DB Update Date Success");
                }
                catch
                {
                    m_dbConnection.Close();
                }
            }
            else
            {
                m_dbConnection.Close();
            }

        }
        #endregion
        #region Find
        /// <summary>
        /// Looks up rows by product.csProductName. It copies bIsRegistered, csSerialNumber and
        /// csPurchaseDate from them into product and returns it. Callers should use the returned
        /// value. When nothing matches, or the email has no '@', product comes back unchanged.
        /// </summary>
        public static st_Registration Get_DB_DataByPName(st_Registration product)
        {
            C_Log.Print("DB Name Get Data");

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(product.csProductName) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    // Rows are also compared in C# with an ordinal Equals. When several rows
                    // match, each one overwrites the fields, so the last row read wins.
                    if (reader["csProductName"].ToString().Equals(product.csProductName))
                    {
                        // Only the value "1" counts as registered; anything else sets false.
                        product.bIsRegistered = reader["bIsRegistered"].ToString() == "1" ? true : false;

                        product.csSerialNumber = reader["csSerialNumber"].ToString();

                        product.csPurchaseDate = reader["csPurchaseDate"].ToString();
                        C_Log.Print(string.Format("{0}     {1}", product.bIsRegistered, product.csPurchaseDate));
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                C_Log.Print("Get DB Success");
                return product;
            }
            else
            {
                m_dbConnection.Close();
                return product;
            }
        }
        /// <summary>
        /// Returns true as soon as one row matches both the serial and the product name, after
        /// closing the connection.
        /// </summary>
        public static bool Find_DB_DataByPNSN(string pn,string sn)
        {
            C_Log.Print("DB Find SN");

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csSerialNumber = '" + Esc(sn) + "' AND "+"csProductName = '"+Esc(pn)+"'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csSerialNumber"].ToString().Equals(sn))
                    {
                        C_Log.Print(string.Format("DB Have SN"));
                        m_dbConnection.Close();
                        return true;
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                C_Log.Print("DB Dont Have SN");
                return false;
            }
            else
            {
                m_dbConnection.Close();
                return false;
            }
        }
        /// <summary>
        /// Looks up rows by serial number and copies csProductName, bIsRegistered, csPurchaseDate
        /// and csSerialNumber from them into product. When several rows share the serial, the last
        /// one read wins. If no row matches, product is returned as passed in.
        /// </summary>
        public static st_Registration Get_DB_DataByPsn(st_Registration product, string sn)
        {
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csSerialNumber = '" + Esc(sn) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csSerialNumber"].ToString().Equals(sn))
                    {
                        product.csProductName = reader["csProductName"].ToString();
                        product.bIsRegistered = reader["bIsRegistered"].ToString() == "1" ? true : false;

                        product.csPurchaseDate = reader["csPurchaseDate"].ToString();
                        product.csSerialNumber = reader["csSerialNumber"].ToString();
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return product;
            }
            else
            {
                m_dbConnection.Close();
                return product;
            }
        }
        /// <summary>
        /// Reports whether the row named product has bIsRegistered stored as 1. With several rows
        /// of that name, the last one read decides. No matching row, or an email without '@',
        /// yields false.
        /// </summary>
        public static bool Get_DB_IsRegistered(string product)
        {
            // Starts as the text "null", which never equals "1", so no matching row ends in false.
            string result = "null";

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csProductName"].ToString().Equals(product))
                    {
                        result = reader["bIsRegistered"].ToString();
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Only the exact text "1" gives true; "0" and "" give false.
                if (result.Equals("1"))
                    return true;
                else
                    return false;
            }
            else
            {
                m_dbConnection.Close();
                return false;
            }
        }
        /// <summary>
        /// Returns the product name of the row with serial sn; with several matches, the last one
        /// read wins. The literal string "null" is returned, never a null reference, when nothing
        /// matches or the email has no '@'. A stored empty name comes back as "".
        /// </summary>
        public static string Get_DB_ProductName(string sn)
        {
            string result = "null";

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csSerialNumber = '" + Esc(sn) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csSerialNumber"].ToString().Equals(sn))
                    {
                        result = reader["csProductName"].ToString();
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return result;
            }
            else
            {
                m_dbConnection.Close();
                return "null";
            }
        }
        /// <summary>
        /// Returns the serial number stored for product, or the text "null" when no row matches or
        /// the email lacks '@'. Callers must compare with "null", since an empty stored serial
        /// comes back as "".
        /// </summary>
        public static string Get_DB_SN(string product)
        {
            string result = "null";

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csProductName"].ToString().Equals(product))
                    {
                        result = reader["csSerialNumber"].ToString();
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return result;
            }
            else
            {
                m_dbConnection.Close();
                return "null";
            }

        }
        /// <summary>
        /// Returns csPurchaseDate for product, with the last matching row winning. Gives the text
        /// "null" on no match or a bad email. The value is whatever text Insert or
        /// Update_DB_PurchaseDate stored.
        /// </summary>
        public static string Get_DB_PurchaseDate(string product)
        {
            string result = "null";

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                string cmd_newDB = "SELECT * FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(product) + "'";
                SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                SQLiteDataReader reader = fmd_newDB.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["csProductName"].ToString().Equals(product))
                    {
                        result = reader["csPurchaseDate"].ToString();
                    }
                }
                m_dbConnection.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return result;
            }
            else
            {
                m_dbConnection.Close();
                return "null";
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes every row whose product name equals product. Exceptions are logged and
        /// swallowed, and deleting zero rows counts as success.
        /// </summary>
        public static void Delete_Data(string product)
        {
            C_Log.Print("Delete Data Name");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                try
                {
                    string cmd_newDB = "DELETE FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(product) + "'";
                    SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print(string.Format("Delete Data Name {0} Success", product));
                }
                catch (Exception e)
                {
                    m_dbConnection.Close();
                    C_Log.Print(e.ToString());
                }
            }
            else
            {
                m_dbConnection.Close();
                C_Log.Print("Delete Data Name Fail");
            }
        }
        /// <summary>
        /// Deletes every row with serial SN, which may remove products with different names that
        /// share it. Failures are logged, not thrown.
        /// </summary>
        public static void Delete_Data_New_BySN(string SN)
        {
            C_Log.Print("Delete Data SN");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                try
                {
                    string cmd_newDB = "DELETE FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csSerialNumber = '" + Esc(SN) + "'";
                    SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection); C_Log.Print("delete1");
                    fmd_newDB.ExecuteNonQuery();
                    C_Log.Print("delete success");
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print(string.Format("Delete SData Success"));
                }
                catch (Exception e)
                {
                    m_dbConnection.Close();
                    C_Log.Print(e.ToString());
                }
            }
            else
            {
                m_dbConnection.Close();
                C_Log.Print("Delete Data SN Fail");
            }
        }
        /// <summary>
        /// Keeps only the rows whose csReserve is exactly '1' and deletes the rest.
        /// </summary>
        public static void Delete_Data_ByReserve()
        {
            C_Log.Print("Delete Data Reserve");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                try
                {
                    // A row inserted with a null csReserve holds '' and is deleted. A row whose
                    // csReserve is SQL NULL makes != yield NULL, so it is kept. For example, rows
                    // with '1', '0', '' and NULL leave '1' and NULL behind.
                    string cmd_newDB = "DELETE FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csReserve != '1'";
                    SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection); C_Log.Print("delete1");
                    fmd_newDB.ExecuteNonQuery();
                    C_Log.Print("delete success");
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print(string.Format("Delete SData Success"));
                }
                catch (Exception e)
                {
                    m_dbConnection.Close();
                    C_Log.Print(e.ToString());
                }
            }
            else
            {
                m_dbConnection.Close();
                C_Log.Print("Delete Data SN Fail");
            }
        }
        /// <summary>
        /// The argument is matched against csExternalCode, not the serial column. Every row with
        /// that external code is deleted.
        /// </summary>
        public static void Delete_Data_New_ByExCode(string SN)
        {
            C_Log.Print("Delete Data SN");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                try
                {
                    string cmd_newDB = "DELETE FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csExternalCode = '" + Esc(SN) + "'";
                    SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection); C_Log.Print("delete1");
                    fmd_newDB.ExecuteNonQuery();
                    C_Log.Print("delete success");
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print(string.Format("Delete SData Success"));
                }
                catch (Exception e)
                {
                    m_dbConnection.Close();
                    C_Log.Print(e.ToString());
                }
            }
            else
            {
                m_dbConnection.Close();
                C_Log.Print("Delete Data SN Fail");
            }
        }
        /// <summary>
        /// Deletes only the rows where both the product name and the serial match, leaving other
        /// rows with the same name or serial. Failures are logged and swallowed.
        /// </summary>
        public static void Delete_AlreadyReg(string PN,string SN)
        {
            C_Log.Print("Delete Data Name");
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            

            m_dbConnection.Open();
            if (Class_Login._st_Account.csEmail.Contains("@") && !String.IsNullOrEmpty(Class_Login._st_Account.csEmail))
            {
                try
                {
                    // The closing quote of the name is followed directly by AND, which SQLite
                    // still reads as two separate tokens.
                    string cmd_newDB = "DELETE FROM \"" + Class_Login._st_Account.csEmail.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\" WHERE csProductName = '" + Esc(PN) + "'"+"AND csSerialNumber = '"+Esc(SN)+"'";
                    SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
                    fmd_newDB.ExecuteNonQuery();
                    m_dbConnection.Close();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    C_Log.Print(string.Format("Delete Reg Success {0}", PN));
                }
                catch (Exception e)
                {
                    m_dbConnection.Close();
                    C_Log.Print(e.ToString());
                }
            }
            else
            {
                m_dbConnection.Close();
                C_Log.Print("Delete Data Name Fail");
            }
        }
        #endregion

        //-----------------flow---------------

        public static Boolean Check_Table_my_device()
        {
            // Reports whether a table literally named my_device exists in dbPath_New. This is
            // separate from the per-account tables the other methods use. Unlike them, it does not
            // check the account email, and it does not catch errors from opening or querying.
            Boolean result = false;

            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + Class_Login.dbPath_New + ";Version=3;Password=" + password + ";");

            m_dbConnection.Open()
                ;
            // sqlite_master lists the schema objects. The query filters on type 'table' and an
            // exact name, so at most one row is expected.
            string cmd_newDB = "SELECT name FROM sqlite_master WHERE type = 'table' AND name = 'my_device';";
            SQLiteCommand fmd_newDB = new SQLiteCommand(cmd_newDB, m_dbConnection);
            SQLiteDataReader reader = fmd_newDB.ExecuteReader();
            while (reader.Read())
            {
                if (reader["name"].ToString().Equals("my_device"))
                {
                    result = true;
                }
            }


            m_dbConnection.Close();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return result;
        }
    }
}
