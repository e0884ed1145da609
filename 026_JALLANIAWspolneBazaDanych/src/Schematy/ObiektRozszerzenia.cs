/*
 * Maps the properties of a database object type to Oracle columns, for reading and for writing.
 * Mapuj overloads register typed read fields in _slownik, keyed by property name. Those keys form
 * the column list of UtworzZapytanie_SQL_SELECT, and ObsluzWyniki_SQL_SELECT uses them to copy one
 * reader row into the object through compiled setters. Dodaj and Dodaj_NO register boxed getters
 * in _slownik_WY, which drive the INSERT text, its parameters and Zapisz into a DataRow.
 * UtworzPola defers all registration until the Lazy's Value is first read. Read and write columns
 * are kept apart, so they can differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
    internal static class ObiektRozszerzenia
    {
        /// <summary>
        /// The factory creates an empty PolaObiektu and hands it to inicjacja, which calls Mapuj
        /// and Dodaj on it. With the default Lazy mode the factory runs at most once across
        /// threads. If inicjacja throws, that exception is cached and rethrown on every later read
        /// of Value.
        /// </summary>
        public static Lazy<PolaObiektu<T>> UtworzPola<T>(Action<PolaObiektu<T>> inicjacja)
            where T : IObiekt
        {
            return new Lazy<PolaObiektu<T>>(() =>
            {
                var pola = new PolaObiektu<T>();
                inicjacja(pola);
                return pola;
            });
        }
    }

    internal class PolaObiektu<TObj>
        : IPolaObiektu<TObj>
        where TObj : IObiekt
    {
        /// <summary>
        /// One readable column, with two operations: build a parameter from the object's current
        /// value, and write reader column i back into the object.
        /// </summary>
        private interface IPole
        {
            Oracle.DataAccess.Client.OracleParameter DajParametr(TObj obj, string nazwa);
            void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i);
        }

        /// <summary>
        /// Keeps only the compiled getter and setter from the GetProperty tuple, because the
        /// property name already serves as the dictionary key. The default DajParametr passes the
        /// getter's raw value.
        /// </summary>
        private abstract class PoleBaza<T> : IPole
        {
            public readonly Func<TObj, T> WlasciwoscGet;
            public readonly Action<TObj, T> WlasciwoscSet;
            public virtual Oracle.DataAccess.Client.OracleParameter DajParametr(TObj obj, string nazwa) { return new Oracle.DataAccess.Client.OracleParameter(nazwa, WlasciwoscGet(obj)); }
            public abstract void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i);
            protected PoleBaza(Tuple<string, Func<TObj, T>, Action<TObj, T>> wlasciwosc)
            {
                WlasciwoscGet = wlasciwosc.Item2;
                WlasciwoscSet = wlasciwosc.Item3;
            }
        }

        private class PoleTekstowe : PoleBaza<string>
        {
            public PoleTekstowe(Tuple<string, Func<TObj, string>, Action<TObj, string>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // A DBNull column becomes "", so a null column and an empty string read back the
                // same.
                WlasciwoscSet(obj, dr.IsDBNull(i) ? "" : dr.GetString(i));
            }
        }

        private class PoleLiczboweCalk : PoleBaza<long>
        {
            public PoleLiczboweCalk(Tuple<string, Func<TObj, long>, Action<TObj, long>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // There is no DBNull check here, so a null column makes GetInt64 throw; map a
                // plain long only to columns that always hold a value.
                WlasciwoscSet(obj, dr.GetInt64(i));
            }
        }

        private class PoleLiczboweCalk_N : PoleBaza<long?>
        {
            public PoleLiczboweCalk_N(Tuple<string, Func<TObj, long?>, Action<TObj, long?>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                long? wartosc = null;
                if (!dr.IsDBNull(i))
                    wartosc = dr.GetInt64(i);
                WlasciwoscSet(obj, wartosc);
            }
        }

        private class PoleLiczboweCalk_NO : PoleBaza<Nieokreslony<long>>
        {
            public PoleLiczboweCalk_NO(Tuple<string, Func<TObj, Nieokreslony<long>>, Action<TObj, Nieokreslony<long>>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // A DBNull column becomes a Nieokreslony carrying the reason UtraconaWersja
                // instead of a value; otherwise the number is wrapped.
                WlasciwoscSet(obj, dr.IsDBNull(i) ? new Nieokreslony<long>(PrzyczynaNieokreslonosci.UtraconaWersja) : new Nieokreslony<long>(dr.GetInt64(i)));
            }
        }

        private class PoleLiczboweDzies : PoleBaza<decimal>
        {
            public PoleLiczboweDzies(Tuple<string, Func<TObj, decimal>, Action<TObj, decimal>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // As with the long field, a null column makes GetDecimal throw.
                WlasciwoscSet(obj, dr.GetDecimal(i));
            }
        }

        private class PoleLiczboweDzies_N : PoleBaza<decimal?>
        {
            public PoleLiczboweDzies_N(Tuple<string, Func<TObj, decimal?>, Action<TObj, decimal?>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                decimal? wartosc = null;
                if (!dr.IsDBNull(i))
                    wartosc = dr.GetDecimal(i);
                WlasciwoscSet(obj, wartosc);
            }
        }

        private class PoleLiczboweDzies_NO : PoleBaza<Nieokreslony<decimal>>
        {
            public PoleLiczboweDzies_NO(Tuple<string, Func<TObj, Nieokreslony<decimal>>, Action<TObj, Nieokreslony<decimal>>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // This is the decimal counterpart of the long Nieokreslony field: a null column
                // becomes the reason UtraconaWersja.
                WlasciwoscSet(obj, dr.IsDBNull(i) ? new Nieokreslony<decimal>(PrzyczynaNieokreslonosci.UtraconaWersja) : new Nieokreslony<decimal>(dr.GetDecimal(i)));
            }
        }

        /// <summary>An enum stored under its member's name, as IProcesModyfikacji's codes are.</summary>
        private class PoleWyliczeniowe<TWyliczenie> : PoleBaza<TWyliczenie> where TWyliczenie : struct, Enum
        {
            public PoleWyliczeniowe(Tuple<string, Func<TObj, TWyliczenie>, Action<TObj, TWyliczenie>> wlasciwosc)
                : base(wlasciwosc)
            {
            }
            public override void ZachowajWartosc(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr, int i)
            {
                // The column text must spell a member name with matching case for Enum.Parse to
                // succeed; for example "A" parses to member A. A null column makes GetString
                // throw.
                WlasciwoscSet(obj, (TWyliczenie)Enum.Parse(typeof(TWyliczenie), dr.GetString(i)));
            }
        }

        /// <summary>
        /// Builds and compiles value =&gt; value.name. Expression.Property throws if TObj has no
        /// property of that name.
        /// </summary>
        private static Func<TObj, T> GetPropertyGet<T>(string name)
        {
            var param = System.Linq.Expressions.Expression.Parameter(typeof(TObj), "value");
            var get = System.Linq.Expressions.Expression.Property(param, name);
            return System.Linq.Expressions.Expression.Lambda<Func<TObj, T>>(get, param).Compile();
        }

        /// <summary>
        /// Compiles (obj, v) =&gt; obj.name = v, so the property needs an accessible setter.
        /// </summary>
        private static Action<TObj, T> GetPropertySet<T>(string name)
        {
            var param = System.Linq.Expressions.Expression.Parameter(typeof(TObj));
            var val = System.Linq.Expressions.Expression.Parameter(typeof(T), name);
            var set = System.Linq.Expressions.Expression.Assign(System.Linq.Expressions.Expression.Property(param, name), val);
            return System.Linq.Expressions.Expression.Lambda<Action<TObj, T>>(set, param, val).Compile();
        }

        /// <summary>
        /// The lambda body must be a member access such as o =&gt; o.ID, or the "as" cast yields
        /// null and .Member throws. Only the last member's name is kept, so o =&gt; o.A.B yields
        /// "B", and the getter and setter then work on TObj.B.
        /// </summary>
        private static Tuple<string, Func<TObj, T>, Action<TObj, T>> GetProperty<T>(
            System.Linq.Expressions.Expression<Func<TObj, T>> exp)
        {
            var name = (exp.Body as System.Linq.Expressions.MemberExpression).Member.Name;
            var get = GetPropertyGet<T>(name);
            var set = GetPropertySet<T>(name);
            return Tuple.Create(name, get, set);
        }

        /// <summary>
        /// Read columns, keyed by property name, which is also the column name. Add throws if the
        /// same property is mapped twice.
        /// </summary>
        private IDictionary<string, IPole> _slownik = new Dictionary<string, IPole>();

        /// <summary>
        /// Overload resolution on the lambda's return type picks the field class. For example, o
        /// =&gt; o.ID with a long property creates a PoleLiczboweCalk.
        /// </summary>
        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, long>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweCalk(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, long?>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweCalk_N(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, Nieokreslony<long>>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweCalk_NO(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, decimal>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweDzies(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, decimal?>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweDzies_N(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, Nieokreslony<decimal>>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleLiczboweDzies_NO(prop)); }

        public void Mapuj(System.Linq.Expressions.Expression<Func<TObj, string>> exp)
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleTekstowe(prop)); }

        /// <summary>
        /// Enum properties convert to none of the other overloads' types, so they land here.
        /// </summary>
        public void Mapuj<TWyliczenie>(System.Linq.Expressions.Expression<Func<TObj, TWyliczenie>> exp) where TWyliczenie : struct, Enum
        { var prop = GetProperty(exp); _slownik.Add(prop.Item1, new PoleWyliczeniowe<TWyliczenie>(prop)); }




        /// <summary>
        /// Write columns: column name mapped to a getter that returns the value boxed for a
        /// parameter or a DataRow cell.
        /// </summary>
        private IDictionary<string, Func<TObj, object>> _slownik_WY = new Dictionary<string, Func<TObj, object>>();

        /// <summary>
        /// This compiles the whole lambda, so a nested path reads its real value, but only the last
        /// member name becomes the column. conv transforms the value before boxing, for instance
        /// into a UDT.
        /// </summary>
        public void Dodaj<T, TC>(System.Linq.Expressions.Expression<Func<TObj, T>> exp, Func<T, TC> conv)
        {
            var name = (exp.Body as System.Linq.Expressions.MemberExpression).Member.Name;
            var get = exp.Compile();
            _slownik_WY.Add(name, obj => conv(get(obj)));
        }

        /// <summary>
        /// Passes the property value through unchanged, only boxed.
        /// </summary>
        public void Dodaj<T>(System.Linq.Expressions.Expression<Func<TObj, T>> exp)
        { Dodaj(exp, o => (object)o); }

        /// <summary>
        /// Registers two columns. For a property X, column X holds Wartosc, and column X_NO holds
        /// the reason as an int, or null when no reason is set.
        /// </summary>
        public void Dodaj_NO<T>(System.Linq.Expressions.Expression<Func<TObj, Nieokreslony<T>>> exp)
        {
            var member = exp.Body as System.Linq.Expressions.MemberExpression;
            var get = exp.Compile();
            _slownik_WY.Add(member.Member.Name, obj => get(obj).Wartosc);
            _slownik_WY.Add(member.Member.Name + "_NO", obj => { PrzyczynaNieokreslonosci? przyczyna = get(obj).Przyczyna; return przyczyna.HasValue ? (int)przyczyna.Value : (int?)null; });
        }

        /// <summary>
        /// This is the same as the overload above, except that conv is applied to Wartosc; the _NO
        /// column is built the same way.
        /// </summary>
        public void Dodaj_NO<T, TC>(System.Linq.Expressions.Expression<Func<TObj, Nieokreslony<T>>> exp, Func<T, TC> conv)
        {
            var member = exp.Body as System.Linq.Expressions.MemberExpression;
            var get = exp.Compile();
            _slownik_WY.Add(member.Member.Name, obj => conv(get(obj).Wartosc));
            _slownik_WY.Add(member.Member.Name + "_NO", obj => { PrzyczynaNieokreslonosci? przyczyna = get(obj).Przyczyna; return przyczyna.HasValue ? (int)przyczyna.Value : (int?)null; });
        }

        /// <summary>
        /// Writes every write column into the row; indexing by name throws if the row's table lacks
        /// one of them.
        /// </summary>
        public void Zapisz(TObj obiekt, System.Data.DataRow wiersz)
        {
            foreach (var kvp in _slownik_WY)
                wiersz[kvp.Key] = kvp.Value(obiekt);
        }




        /// <summary>
        /// Table and column names are put into the text as they are. For example, with table T,
        /// read keys ID and NAZWA, and o =&gt; o.ID, this gives "SELECT ID,NAZWA FROM T WHERE ID =
        /// :P0".
        /// </summary>
        public string UtworzZapytanie_SQL_SELECT<T>(string tabela, System.Linq.Expressions.Expression<Func<TObj, T>> exp)
        {
            var member = exp.Body as System.Linq.Expressions.MemberExpression;
            var ks = string.Join(",", _slownik.Keys);
            var sql = string.Format("SELECT {1} FROM {0} WHERE {2} = :P0", tabela, ks, member.Member.Name);
            return sql;
        }

        /// <summary>
        /// Yields one parameter named after the member, while the SQL text names its placeholder
        /// :P0. The lambda is inspected only when the sequence is enumerated.
        /// </summary>
        public IEnumerable<Oracle.DataAccess.Client.OracleParameter> UtworzParametry_SQL_SELECT<T>(System.Linq.Expressions.Expression<Func<TObj, T>> exp, T wartosc)
        {
            var member = exp.Body as System.Linq.Expressions.MemberExpression;
            yield return new Oracle.DataAccess.Client.OracleParameter(member.Member.Name, wartosc);
        }

        /// <summary>
        /// Reads only the first row, returns false when there is none, and ignores any further
        /// rows. GetOrdinal throws if a mapped column is absent from the result.
        /// </summary>
        public bool ObsluzWyniki_SQL_SELECT(TObj obj, Oracle.DataAccess.Client.OracleDataReader dr)
        {
            if (!dr.Read())
                return false;

            foreach (var kvp in _slownik)
            {
                var i = dr.GetOrdinal(kvp.Key);
                kvp.Value.ZachowajWartosc(obj, dr, i);
            }

            return true;
        }

        /// <summary>
        /// Placeholders are numbered from 1 in key order. For example, three write columns give
        /// VALUES(:P1,:P2,:P3). The parameters carry the key names instead, so the two match only
        /// by order of the same enumeration.
        /// </summary>
        public string UtworzZapytanie_SQL_INSERT(string tabela)
        {
            var kolumny = string.Join(",", _slownik_WY.Keys);
            var vals = string.Join(",", Enumerable.Range(1, _slownik_WY.Count).Select(i => string.Format(":P{0}", i)));
            var result = string.Format("INSERT INTO {0}({1})VALUES({2})", tabela, kolumny, vals);
            return result;
        }

        /// <summary>
        /// Select is lazy, so the getters read obj only when the parameters are enumerated, not
        /// when this method returns.
        /// </summary>
        public IEnumerable<Oracle.DataAccess.Client.OracleParameter> UtworzParametry_SQL_INSERT(TObj obj)
        {
            return _slownik_WY.Select(p =>
            {
                var key = p.Key;
                var val = p.Value(obj);
                // IUDT values are bound as Oracle object parameters under their own type name;
                // every other value goes through the plain name/value constructor.
                var udt = val as JALLANIA.Wspolne.BazaDanych.Klient.UDT.IUDT;
                if (udt != null)
                {
                    return new Oracle.DataAccess.Client.OracleParameter()
                    {
                        OracleDbType = Oracle.DataAccess.Client.OracleDbType.Object,
                        UdtTypeName = udt.TypeName,
                        Direction = System.Data.ParameterDirection.Input,
                        Value = val,
                        ParameterName = key
                    };
                }
                return new Oracle.DataAccess.Client.OracleParameter(key, val);
            });
        }
    }
}
