// Stand-in for ODP.NET's value types in Oracle.DataAccess.Types that the code uses: OracleDecimal,
// OracleDate, OracleClob and OracleTimeStampTZ (see stubs/Oracle.DataAccess, README.md).
using System;
using System.Globalization;

namespace Oracle.DataAccess.Types
{
    /// <summary>A NUMBER value or NULL, as an output parameter hands it back.</summary>
    public struct OracleDecimal : INullable
    {
        private readonly decimal? _value;

        public OracleDecimal(decimal value)
        {
            _value = value;
        }

        public static readonly OracleDecimal Null = new OracleDecimal();

        public bool IsNull { get { return !_value.HasValue; } }

        /// <summary>Throws when NULL, as the driver does.</summary>
        public long ToInt64()
        {
            if (IsNull) throw new InvalidOperationException("OracleDecimal is null.");
            return decimal.ToInt64(decimal.Truncate(_value.Value));
        }

        public override string ToString()
        {
            return IsNull ? "null" : _value.Value.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A DATE value (to the second) or NULL.</summary>
    public struct OracleDate : INullable
    {
        private readonly DateTime? _value;

        public OracleDate(DateTime dt)
        {
            // DATE keeps no fractions of a second.
            _value = new DateTime(dt.Ticks - dt.Ticks % TimeSpan.TicksPerSecond, dt.Kind);
        }

        public static readonly OracleDate Null = new OracleDate();

        public bool IsNull { get { return !_value.HasValue; } }

        public DateTime Value
        {
            get
            {
                if (IsNull) throw new InvalidOperationException("OracleDate is null.");
                return _value.Value;
            }
        }

        public override string ToString()
        {
            return IsNull ? "null" : Value.ToString("s", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A CLOB read from a row; the text is held whole.</summary>
    public sealed class OracleClob : INullable
    {
        internal OracleClob(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public bool IsNull { get { return Value == null; } }
    }

    /// <summary>A TIMESTAMP WITH TIME ZONE: a local date and time with its zone offset (e.g. "02:00:00", "-05:00", "+01:00").</summary>
    public struct OracleTimeStampTZ : INullable
    {
        private readonly DateTimeOffset? _value;

        public OracleTimeStampTZ(DateTime dt, string timeZone)
        {
            var offset = TimeSpan.Parse(timeZone.TrimStart('+'), CultureInfo.InvariantCulture);
            _value = new DateTimeOffset(DateTime.SpecifyKind(dt, DateTimeKind.Unspecified), offset);
        }

        public bool IsNull { get { return !_value.HasValue; } }

        internal DateTimeOffset ToDateTimeOffset()
        {
            if (IsNull) throw new InvalidOperationException("OracleTimeStampTZ is null.");
            return _value.Value;
        }

        public override string ToString()
        {
            return IsNull ? "null" : ToDateTimeOffset().ToString("o", CultureInfo.InvariantCulture);
        }
    }
}
