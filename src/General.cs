/*
 * A name and content record with an ID, stored in the General table through MappingGeneral. Its
 * members are protected internal, so only this assembly or subclasses can use them.
 */
namespace IOTransmissionAbutment
{
    /// <summary>
    /// 通用配置类
    /// </summary>
    public class General
    {
        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        private int _ID;

        /// <summary>
        /// MappingGeneral maps this with NHibernate's Increment generator, so it is filled in on
        /// save.
        /// </summary>
        protected internal virtual int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }

        private string _Content;

        /// <summary>
        /// 配置内容
        /// </summary>
        protected internal virtual string Content
        {
            set { _Content = value; }
            get { return _Content; }
        }

        private string _Name;

        protected internal virtual string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        #endregion
    }
}
