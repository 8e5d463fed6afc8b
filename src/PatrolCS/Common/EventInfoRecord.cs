/*
 * Event record read from a device in the old format: inspector, spot card, time, authorization and
 * event codes.
 */
using System;

namespace PatrolCS.Common
{
    public class EventInfoRecord
    {
        public bool IsFingerCheck { get; set; }
        public bool Authorization { get; set; }
        public uint IDOfInspector { get; set; }
        public uint SpotCardNum { get; set; }
        public DateTime time { get; set; }
        public UInt16[] EventList { get; set; }
    }
}
