namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Contains information about an implementation of the 
	/// <see cref="IPESELAdapter"/> interface.
	/// </summary>
	public interface IPESELAdapterInfo
	{
		/// <summary>
		/// Gets a friendly name of the adapter.
		/// </summary>
		string Name
		{
			get;
		}

		/// <summary>
		/// Gets a unique identifier for the adapter.
		/// </summary>
		uint Id
		{
			// The manager assigns ids from 1 in file order.
			get;
		}

		/// <summary>
		/// Gets the name of a class which implements
		/// the <see cref="IPESELAdapter"/>.
		/// </summary>
		string ClassName
		{
			// The manager keys and finds adapters by this name, so two adapters with the same
			// class name replace each other.
			get;
		}

		/// <summary>
		/// Gets the name of a file/library/assembly in which
		/// the adapter class is located.
		/// </summary>
		string AssemblyPath
		{
			get;
		}
	}
}
