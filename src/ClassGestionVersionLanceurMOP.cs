/*
 * Reads the file version of the launcher executable at a fixed path on drive C and writes it into
 * the first result, returning 0, or -1 on any exception.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
	public class ClassGestionVersionLanceurMOP : ClassITraitementsClick
	{
		#region ClassITraitementsClick Membres

		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			string VersionLanceurRef = "";
			try
			{
				// An empty parameter list throws here, so the call returns -1 before the file is
				// read.
				VersionLanceurRef = Params[ 0 ].Value;
				FileVersionInfo infoFile = FileVersionInfo.GetVersionInfo( "c:\\PupitreIhmp\\LancementIHMP.exe" );
				// FileVersion can be null when the file has no version resource.
				Resultats[ 0 ].Value = infoFile.FileVersion;
				return 0;
			}
			catch( Exception e )
			{
				string msg = e.Message.ToString();
				return -1;
			}
		}

		public List<ClassArgumentsTraitement> Results()
		{
			return null;
		}

		#endregion
	}
}
