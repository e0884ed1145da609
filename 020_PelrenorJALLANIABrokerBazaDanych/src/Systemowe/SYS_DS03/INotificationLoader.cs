/*
 * Declares a contract where Load returns a nullable long and GetAllActive returns a list of longs.
 */
using System.Collections.Generic;
namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public interface INotificationLoader
    {
        long? Load();
        List<long> GetAllActive();
    }
}
