/*
 * Generic factory that gives ODP.NET a new empty object of type T through its parameterless
 * constructor.
 */
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT {

    public abstract class OracleCustomTypeFactoryBase<T> : IOracleCustomTypeFactory where T : OracleCustomTypeBase<T>, new() {

        public IOracleCustomType CreateObject() {
            return new T();
        }
    }
}
