/*
 * Holds database connection fields and their defaults, which MiddleDBAccessSetting reads from and
 * writes to XML.
 */
namespace IOTransmissionAbutment
{
    /// <summary>
    /// 数据库配置文件
    /// </summary>
    public class CDBSettingData
    {
        public string DataSource = ".";
        public string InitialCatalog = "PmsCoreDB_IXNOTRO";
        public string uid = "sa";
        public string pwd = "<password>";
    }
}
