/*
 * Base for Oracle collection UDTs that keeps the element array and a matching per-element status
 * array, written to and read from the ODP.NET context together at index 0. T is the derived type
 * itself, which lets factories build it through new().
 */
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT {
    [System.Diagnostics.DebuggerDisplay("Value.Length={_value.Length}")]
    public abstract class OracleArrayTypeBase<T, U> : OracleCustomTypeBase<T> where T : OracleArrayTypeBase<T, U>, new() {
        private U[] _value;
        private OracleUdtStatus[] _status;

        [OracleArrayMapping]
        public U[] Value {
            get { return _value; }
            set { _value = value; }
        }
        public OracleUdtStatus[] Status {
            get { return _status; }
            set { _status = value; }
        }


        protected override void MapFromCustomObject(Context ctx) {
            ctx.SetArray(0, this._value, this._status);
        }

        protected override void MapToCustomObject(Context ctx) {
            var tuple = ctx.GetArray<U>(0);
            this._value = tuple.Item1;
            this._status = tuple.Item2;
        }
    }
}
