/*
 * Adds one to each integer parameter and writes it to the result at the same position, skipping
 * parameters that have no matching result slot. Results returns the list last filled.
 */
using System;
using System.Collections.Generic;
using InterfacesTraitements;
using System.Windows.Forms;

namespace ClassTraitementsClick
{
	public class ClassValidMultiEntreesSorties : ClassITraitementsClick
	{
		List<ClassArgumentsTraitement> _Results;
		List<ClassArgumentsTraitement> _Args;

		#region ClassITraitementsClick Membres
		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			int valeurPlusUn = 0;
			_Results = Resultats;
			_Args = Params;
			try
			{
				foreach( ClassArgumentsTraitement arg in _Args )
				{
					// IndexOf returns the first matching position, so an argument that appears
					// twice in the list is written twice to that first slot.
					if( _Args.IndexOf( arg ) < _Results.Count )
					{
						// A non-numeric value throws and returns -1, and results written before it
						// stay in place.
						valeurPlusUn = Convert.ToInt32( arg.Value ) + 1;
						_Results[ _Args.IndexOf( arg ) ].Value = valeurPlusUn.ToString();
					}
				}
				return 0;
			}
			catch( Exception e )
			{
				string msg = e.Message.ToString();
				return -1;
			}
		}

        List<ClassArgumentsTraitement> ClassITraitementsClick.Results()
		{
			return _Results;
		}

		#endregion
	}
}
