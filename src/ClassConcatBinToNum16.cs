/*
 * Packs sixteen parameter values into a signed 16-bit number, reading them as bits with the first
 * parameter as the least significant, and writes the number as text into the first result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
	public class ClassConcatBinToNum16 : ClassITraitementsClick
	{
		#region ClassITraitementsClick Membres

		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			int iRes = 0;
			try
			{
				// Exactly sixteen parameters are needed; any other count returns -1 and leaves the
				// results untouched.
				if( Params.Count == 16 )
				{
					iRes = ConvertBitToMot16( Params );
					Resultats[ 0 ].Value = iRes.ToString();
				}
				else
				{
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

		private Int32 ConvertBitToMot16( List<ClassArgumentsTraitement> Bits )
		{
			Double dRes = 0;

			ArrayList bitsptr = new ArrayList();
			try
			{
				foreach( ClassArgumentsTraitement casTrm in Bits )
				{
					bool boolbit = false;
					// Only the texts "1", "true", "True" and "-1" count as a set bit; any other
					// value is a clear bit.
					if( casTrm.Value == "1" || casTrm.Value == "true" || casTrm.Value == "True" || casTrm.Value == "-1" )
					{
						boolbit = true;
					}

					bitsptr.Add( boolbit );
				}

				long l = 0;
				foreach( bool bit in bitsptr )
				{
					if( bit )
					{
						dRes += Math.Pow( 2, l );
					}
					l++;
				}

				// A partir de la du moment que l'on depasse 65535 soit 16 '1'
				// on revient à 0... au moins biant même valeur en hexa.
				if( dRes > 32767 )
				{
					// Sums above 32767 are mapped to negative two's-complement values. For
					// example, all sixteen bits set gives 65535, minus 32768 is 32767, and (32768
					// - 32767) * -1 = -1.
					dRes = dRes - 32768;
					dRes = ( 32768 - dRes ) * -1;
				}
				return Convert.ToInt16( dRes );
			}
			catch( Exception e )
			{
				string msg = e.Message.ToString();
				// A failed conversion yields 0, which the caller still writes out and reports as
				// success.
				return 0;
			}
		}

		public List<ClassArgumentsTraitement> Results()
		{
			return null;
		}
		#endregion
	}
}
