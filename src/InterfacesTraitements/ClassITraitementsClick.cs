using System;
using System.Collections.Generic;

namespace InterfacesTraitements
{
	/// <summary>
	/// A click treatment: the console calls fTraitementClick when its button is clicked.
	/// </summary>
	public interface ClassITraitementsClick
	{
		int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages );

		List<ClassArgumentsTraitement> Results();
	}
}
