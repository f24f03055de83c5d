/*
 * Builds a database connection string from CDBSettingMiddle.xml under Plugins\PMS\Config in the
 * application base directory. When the file cannot be read, it falls back to the CDBSettingData
 * defaults with the catalog replaced. The first ConnectionString read runs InitDBSetting and then
 * writes the settings file if none exists; later reads return the cached string.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace IOTransmissionAbutment
{
    public class MiddleDBAccessSetting
    {
        /// <summary>
        /// Starts as the defaults with only InitialCatalog changed. A successful XML read replaces
        /// the whole object.
        /// </summary>
        private static CDBSettingData _DBSetting = new CDBSettingData { InitialCatalog = "IXNOTRO_MiddleTransForm" };
        private static string _ConnectionString = "";

        // Database
        public static string ConnectionString
        {
            get
            {
                // After InitDBSetting the string always holds the format's literal text, so it is
                // never empty again and this branch runs only on the first read.
                if (_ConnectionString == "")
                {
                    // InitDBSetting leaves the defaults in place when the file is missing or
                    // unreadable. Only a missing file is then written, so the first run creates it
                    // with those defaults and an unreadable file is kept as it is.
                    InitDBSetting();

                    // Failures while creating the folder or writing the file are swallowed, and
                    // the string built above is returned either way.
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(CDBSettingData));
                        string dir = AppDomain.CurrentDomain.BaseDirectory + "Plugins\\PMS\\Config";
                        string path = dir + "\\CDBSettingMiddle.xml";
                        DirectoryInfo di = new DirectoryInfo(dir);
                        if (di.Exists == false)
                        {
                            di.Create();
                        }
                        if (!File.Exists(path))
                        {
                            using (TextWriter fs = new StreamWriter(path))
                            {
                                serializer.Serialize(fs, _DBSetting);
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                return _ConnectionString;
            }
        }

        private static void InitDBSetting()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CDBSettingData));
            try
            {
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "Plugins\\PMS\\Config\\CDBSettingMiddle.xml";
                using (TextReader fs = new StreamReader(filePath))
                {
                    _DBSetting = (CDBSettingData)serializer.Deserialize(fs);
                }
            }
            catch (Exception)
            {
            }

            // Integrated Security is false, so the uid and pwd fields supply the login.
            _ConnectionString = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=false;uid={2};pwd={3}",
                    _DBSetting.DataSource, _DBSetting.InitialCatalog, _DBSetting.uid, _DBSetting.pwd);
        }

        /// <summary>
        /// All state is static, so instances carry none.
        /// </summary>
        public MiddleDBAccessSetting()
        {
        }
    }
}
