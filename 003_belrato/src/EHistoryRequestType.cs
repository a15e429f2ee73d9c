/*
 * Names the three history granularities that RequestTicks, RequestMinutes and RequestDays fetch.
 */
namespace belrato
{
    public enum EHistoryRequestType
    {
        HT_Tick,
        HT_Minute,
        HT_Day
    }
}
