/*
 * Converts the first two parameters to integers and writes their product to the first result and
 * their sum to the second. The result list is kept so Results can return it afterwards.
 */
using System;
using System.Collections.Generic;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
	public class ClassMultiplication : ClassITraitementsClick
	{
		private int _Val1 = 0;
		private int _Val2 = 0;
		private List<ClassArgumentsTraitement> _Results;


		#region ClassITraitementsClick Membres

		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			int iRes = 0;
			_Results = Resultats;

			try
			{
				// Parameters beyond the first two are ignored.
				if( Params.Count < 2 ) return -1;
				_Val1 = Convert.ToInt32( Params[ 0 ].Value );
				_Val2 = Convert.ToInt32( Params[ 1 ].Value );

				iRes = _Val1 * _Val2;
				// At least two result slots are required; with only one, the product is written
				// before the sum throws and -1 is returned.
				_Results[ 0 ].Value = iRes.ToString();
				iRes = _Val1 + _Val2;
				_Results[ 1 ].Value = iRes.ToString();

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
