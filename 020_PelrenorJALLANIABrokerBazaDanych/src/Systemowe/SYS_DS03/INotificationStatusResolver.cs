/*
 * Declares a contract of three void methods, MarkDone, MarkAbandoned and MarkFailed, each taking
 * one long id.
 */
namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public interface INotificationStatusResolver
    {
        void MarkDone(long id);
        void MarkAbandoned(long id);
        void MarkFailed(long id);
    }
}
