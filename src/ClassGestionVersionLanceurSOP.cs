/*
 * Compares the file version of the launcher executable on drive D with the reference version given
 * as the first parameter. It shows both in a message box, then writes "1" to the first result when
 * they differ or "0" when they match.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
	public class ClassGestionVersionLanceurSOP : ClassITraitementsClick
	{
		#region ClassITraitementsClick Membres

		public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
		{
			string VersionLanceurRef= "";
			try
			{
				VersionLanceurRef = Params[ 0 ].Value;
				FileVersionInfo infoFile = FileVersionInfo.GetVersionInfo( "D:\\PupitreIhmp\\LancementIHMP.exe" );
				MessageBox.Show( "Version Courante : " +  infoFile.FileVersion + "Version de référence : "+ VersionLanceurRef);
				Resultats[ 0 ].Value = VersionLanceurRef != infoFile.FileVersion ? "1" : "0";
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
