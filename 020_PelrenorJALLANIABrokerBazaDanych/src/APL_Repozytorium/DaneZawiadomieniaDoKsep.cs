/*
 * Holds the data of one notification: a change date, document and operat lists, and added, changed
 * and removed objects grouped under string keys. Each object is a bag of attributes. The readonly
 * fields keep each collection instance fixed, but it can still be filled.
 */
using System;
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class DaneZawiadomieniaDoKsep
    {
        public readonly Dictionary<string, List<Obiekt>> Dodane = new Dictionary<string, List<Obiekt>>();
        public DateTime DataZmiany;
        public readonly List<Obiekt> Dokumenty = new List<Obiekt>();
        public readonly List<Obiekt> Operaty = new List<Obiekt>();
        public readonly Dictionary<string, List<Obiekt>> Usuniete = new Dictionary<string, List<Obiekt>>();
        public readonly Dictionary<string, List<Obiekt>> Zmienione = new Dictionary<string, List<Obiekt>>();

        public class Obiekt
        {
            /// <summary>
            /// The keys ignore case, so "Id" and "ID" are the same attribute, and an Add of both
            /// throws.
            /// </summary>
            public readonly Dictionary<string, object>
                Atrybuty = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }
    }
}
