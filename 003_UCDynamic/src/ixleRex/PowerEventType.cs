/*
 * Numeric codes for power events, with Unknow as the zero default.
 */
namespace ixleRex
{
    public enum PowerEventType
    {
        Unknow = 0,
        EnteringSuspend = 4,
        ResumeFromSuspend = 7,
        PowerStatusChange = 10,
        OEMEvent = 11,
        ResumeAutomatic = 18
    }
}
