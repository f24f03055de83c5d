/*
 * NHibernate data access to MySQL through the MySqlConnector driver. The session factory is built
 * on first use and then reused. Every public method opens its own short session, so the objects it
 * returns are detached from it. Writes go through Execute, which wraps each one in a transaction,
 * and General records act as a name-to-content settings store read by GetGeneral and written by
 * SetGeneral.
 */
using System.Collections.Generic;
using System.Data.Common;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Driver.MySqlConnector;
using NHibernate.Tool.hbm2ddl;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public class MiddleDBAccess
    {
        private static ISessionFactory _SessionFactory;

        /// <summary>
        /// 第一次使用时按 MiddleDBAccessSetting.ConnectionString 建立，并按映射建表或更新表
        /// </summary>
        private static ISessionFactory SessionFactory
        {
            get
            {
                if (_SessionFactory == null)
                {
                    // MySqlConnector 不接受 SQL Server 的 Integrated Security
                    DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                    builder.ConnectionString = MiddleDBAccessSetting.ConnectionString;
                    // Remove changes nothing when the key is absent.
                    builder.Remove("Integrated Security");

                    _SessionFactory = Fluently.Configure()
                        .Database(MySQLConfiguration.Standard.ConnectionString(builder.ConnectionString).Driver<MySqlConnectorDriver>())
                        .Mappings(m => m.FluentMappings.AddFromAssemblyOf<MiddleDBAccess>())
                        .ExposeConfiguration(c => new SchemaUpdate(c).Execute(false, true))
                        .BuildSessionFactory();
                }
                return _SessionFactory;
            }
        }

        /// <summary>
        /// 列出一种对象的全部记录
        /// </summary>
        public static IList<T> GetAll<T>() where T : class
        {
            using (ISession session = SessionFactory.OpenSession())
            {
                // List runs the query before the session closes, and the returned entities then
                // live on without a session.
                return session.CreateCriteria<T>().List<T>();
            }
        }

        public static void Save(object obj)
        {
            Execute(session => session.Save(obj));
        }

        public static void Update(object obj)
        {
            Execute(session => session.Update(obj));
        }

        public static void Delete(object obj)
        {
            Execute(session => session.Delete(obj));
        }

        /// <summary>
        /// 读取名为 name 的配置内容，没有时为 null
        /// </summary>
        public static string GetGeneral(string name)
        {
            using (ISession session = SessionFactory.OpenSession())
            {
                General general = FindGeneral(session, name);
                return general == null ? null : general.Content;
            }
        }

        /// <summary>
        /// 写入名为 name 的配置，没有时新增
        /// </summary>
        public static void SetGeneral(string name, string content)
        {
            Execute(session =>
            {
                // A new General is created when no record has this name.
                General general = FindGeneral(session, name) ?? new General { Name = name };
                general.Content = content;
                // SaveOrUpdate inserts the new record or updates the found one within the same
                // transaction.
                session.SaveOrUpdate(general);
            });
        }

        private static General FindGeneral(ISession session, string name)
        {
            // SetMaxResults(1) keeps UniqueResult from failing when several records share the
            // name, and with none it returns null.
            return session.CreateCriteria<General>().Add(Restrictions.Eq("Name", name)).SetMaxResults(1).UniqueResult<General>();
        }

        private static void Execute(System.Action<ISession> action)
        {
            using (ISession session = SessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                action(session);
                // If action throws, Commit is skipped and disposing the transaction rolls it back.
                transaction.Commit();
            }
        }
    }
}
