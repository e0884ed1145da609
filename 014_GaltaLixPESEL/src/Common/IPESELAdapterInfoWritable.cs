namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Interface implemented by classes representing an Adapter
	/// which is to be recognized by PESEL Manager.
	/// Acts similiarly to the <see cref="IPESELAdapterInfo"/>, but
	/// the accessors must support writes.
	/// </summary>
	internal interface IPESELAdapterInfoWritable
	{
		/// <summary>
		/// Gets or sets a user friendly name to be displayed in the
		/// adapter configuration editor.
		/// </summary>
		string Name
		{
			// Name is the only field the manager leaves as the adapter set it.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a unique identifier accessed by
		/// <see cref="GaltaLix.PESEL.BusinessLogic.IPESELManager"/>.
		/// </summary>
		uint Id
		{
			// The manager overwrites Id, ClassName and AssemblyPath right after loading, so values
			// the adapter put there are lost.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of a class which implements
		/// the <see cref="IPESELAdapter"/>.
		/// </summary>
		string ClassName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of a file/library/assembly in which
		/// the adapter class is located.
		/// </summary>
		string AssemblyPath
		{
			get;
			set;
		}
	}
}
