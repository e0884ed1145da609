namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	/// <summary>
	/// Obiekty z odniesieniami do zmian.
	/// </summary>
	public interface IObiektZmiany
	{
		long ZMIANA_WER_ID { get; }
		/// <summary>
		/// ZMIANA_WER_ID always has a value, while ZMIANA_ARCH_ID may be null.
		/// </summary>
		long? ZMIANA_ARCH_ID { get; }
	}

	/// <summary>
	/// Obiekty z odniesieniami do zmian.
	/// </summary>
	public interface IObiektZmiany_ : IObiektZmiany
	{
		new long ZMIANA_WER_ID { get; set; }
		new long? ZMIANA_ARCH_ID { get; set; }
	}
}
