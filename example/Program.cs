using System;
using System.Collections.Generic;
using InterfacesTraitements;

namespace PupitreExemple
{
	/// <summary>
	/// Plays the console's part: creates the treatment named on the command line, clicks it with
	/// the other arguments as its parameters, and prints the return code and the results.
	/// </summary>
	static class Program
	{
		static void Main( string[] args )
		{
			ClassITraitementsClick traitement = (ClassITraitementsClick)Activator.CreateInstance( typeof( ClassITraitementsClick ).Assembly.GetType( "ClassTraitementsClick." + args[ 0 ], true ) );
			List<ClassArgumentsTraitement> Params = new List<ClassArgumentsTraitement>();
			List<ClassArgumentsTraitement> Resultats = new List<ClassArgumentsTraitement>();
			for( int i = 1; i < args.Length; i++ )
			{
				Params.Add( new ClassArgumentsTraitement { Value = args[ i ] } );
			}
			while( Resultats.Count < Math.Max( Params.Count, 4 ) )
			{
				Resultats.Add( new ClassArgumentsTraitement() );
			}

			int iRes = traitement.fTraitementClick( null, Params, Resultats, new List<string> { "Code ou clef incorrect" } );
			Console.WriteLine( "Code retour : " + iRes );
			for( int i = 0; i < Resultats.Count; i++ )
			{
				Console.WriteLine( "Resultat " + i + " : " + Resultats[ i ].Value );
			}
		}
	}
}
