/*
 * Generic factory through which ODP.NET creates an empty collection object T, plus element and
 * status arrays of the requested length numElems.
 */
using System;
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT {

    public abstract class OracleArrayTypeFactoryBase<T, TElem> : IOracleCustomTypeFactory, IOracleArrayTypeFactory where T : OracleArrayTypeBase<T, TElem>, new() {

        public IOracleCustomType CreateObject() {
            return new T();
        }

        public Array CreateArray(int numElems) {
            return new TElem[numElems];
        }

        public Array CreateStatusArray(int numElems) {
            return new OracleUdtStatus[numElems];
        }
    }
}
