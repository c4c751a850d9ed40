/*
 * Checks an entered code against its entered key, which must equal the code modulo 97. On a match
 * it writes the code, key and two zero flags into four results; otherwise it shows the first error
 * message and returns -1.
 */
using System;
using System.Collections.Generic;
using InterfacesTraitements;
using System.Windows.Forms;

namespace ClassTraitementsClick
{
	public class ClassTraitementCodeLuge : ClassITraitementsClick
	{
		private int _Code = 0;
		private int _Clef = 0;
		private List<ClassArgumentsTraitement> _Results;

		#region ClassITraitementsClick Membres

		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			_Results = Resultats;
			int nClef;
			try
			{
				// Exactly two parameters are needed; non-numeric text throws and returns -1
				// without a message box.
				if( Params.Count != 2 )return -1;
				_Code = Convert.ToInt32( Params[ 0 ].Value );	// Reçoit la valeur du code saisit
				_Clef = Convert.ToInt32( Params[ 1 ].Value );	// Reçoit la valeur de la clef saisit
				// Codes from 1 to 99998 are accepted; 0, negatives and 99999 or more show the
				// error.
				if( (_Code > 0) && (_Code < 99999) )
				{
					// Calcule de la clef
					nClef = _Code % 97;
					// For example, code 1000 gives 1000 % 97 = 30, so only key 30 passes.
					if( nClef == _Clef )
					{ // la clef est O.K.
						_Results[ 0 ].Value = "" + _Code;
						_Results[ 1 ].Value = "" + nClef;
						_Results[ 2 ].Value = "0";	// PB = 0 ' Pas d'erreur
						_Results[ 3 ].Value = "0";	// MA = 0   ' Pas de marche annarcique.
					}
					else
					{
						MessageBox.Show( ErrorMessages[ 0 ], ErrorMessages[ 0 ], MessageBoxButtons.OK, MessageBoxIcon.Error );
						return -1;
					}
				}
				else
				{
					MessageBox.Show( ErrorMessages[ 0 ], ErrorMessages[ 0 ], MessageBoxButtons.OK, MessageBoxIcon.Error );
					return -1;
				}

				return 0;
			}
			catch( Exception e )
			{
				string msg = e.Message.ToString();
				return -1;
			}
		}

		/// <summary>
		/// Returns the list from the most recent call, or null before any call.
		/// </summary>
		List<ClassArgumentsTraitement> ClassITraitementsClick.Results()
		{
			return _Results;
		}

		#endregion
	}
}
