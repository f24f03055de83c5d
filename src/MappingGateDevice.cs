/*
 * Maps IOTransmissionDevice to its table, storing only identity and descriptive columns, not the
 * X, Y or RY flags.
 */
using FluentNHibernate.Mapping;

namespace IOTransmissionAbutment
{
    internal class MappingGateDevice : ClassMap<IOTransmissionDevice>
    {
        public MappingGateDevice()
        {
            Table("IOTransmissionDevice");
            // Assigned means the caller must set ID before saving.
            Id(m => m.ID).GeneratedBy.Assigned();
            Map(m => m.Name);
            Map(m => m.IPAddress);
            Map(m => m.CreationTime);
            Map(m => m.ChangingTime);
            Map(m => m.Remark);
        }
    }
}
