/*
 * Maps General's ID, Name and Content to the General table.
 */
using FluentNHibernate.Mapping;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 对象映射
    /// </summary>
    internal class MappingGeneral : ClassMap<General>
    {
        public MappingGeneral()
        {
            Table("General");
            // NHibernate assigns the next ID from the table's current maximum.
            Id(m => m.ID).GeneratedBy.Increment();
            Map(m => m.Name);
            Map(m => m.Content);
        }
    }
}
