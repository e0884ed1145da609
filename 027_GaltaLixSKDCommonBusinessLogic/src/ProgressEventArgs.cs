using System;

namespace GaltaLix.SKD.Common.BusinessLogic
{
	/// <summary>
	/// Informacje o stanie przetwarzania
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Name stays null when the two-argument constructor is used.
		/// </summary>
		private int index;
		private int count;
		private string name;

		/// <summary>
		/// Inicjalizuje instancję klasy ProgressEventArgs
		/// </summary>
		/// <param name="index">Indeks przetwarzania</param>
		/// <param name="count">Liczba wszystkich elementów</param>
		public ProgressEventArgs(int index, int count)
		{
			this.index = index;
			this.count = count;
		}

		/// <summary>
		/// Inicjalizuje instancję klasy ProgressEventArgs
		/// </summary>
		/// <param name="index">Indeks elementu przetwarzania</param>
		/// <param name="count">Liczba wszystkich elementów</param>
		/// <param name="name">Nazwa elementu przetwarzania</param>
		public ProgressEventArgs(int index, int count, string name)
		{
			this.index = index;
			this.count = count;
			this.name = name;
		}

		/// <summary>
		/// Indeks przetwarzania
		/// </summary>
		public int Index
		{
			get { return index; }
		}

		/// <summary>
		/// Liczba wszystkich elementów
		/// </summary>
		public int Count
		{
			get { return count; }
		}

		/// <summary>
		/// Nazwa elementu przetwarzania
		/// </summary>
		public string Name
		{
			get { return name; }
		}
	}
}
