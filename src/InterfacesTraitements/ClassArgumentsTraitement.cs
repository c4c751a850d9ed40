using System;

namespace InterfacesTraitements
{
	/// <summary>
	/// One parameter or result slot of a treatment.
	/// </summary>
	public class ClassArgumentsTraitement
	{
		public string Value { get; set; }
	}
}
