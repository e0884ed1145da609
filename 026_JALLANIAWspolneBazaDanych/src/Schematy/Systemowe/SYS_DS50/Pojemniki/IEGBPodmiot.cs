/*
 * Read-only pair of long values, PODMIOT_ID and PODMIOT_RODZAJ, on top of IEGBObiekt.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBPodmiot : IEGBObiekt
    {
        long PODMIOT_ID { get; }

        long PODMIOT_RODZAJ { get; }
    }
}
