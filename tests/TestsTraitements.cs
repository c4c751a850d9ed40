/*
 * Runs each click treatment through the same interface call the console makes, then checks the
 * return code and the values written into result slots that were created beforehand. Cliquer turns
 * plain strings into parameters, Slots supplies the empty result objects the treatments fill, and
 * Valeurs reads them back for comparison. The timer in Cliquer feeds _Boites, so a test can assert
 * how many boxes a treatment showed. Launcher tests copy LanceurStub from the build folder to a
 * fixed path and delete it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassTraitementsClick;
using InterfacesTraitements;
using Xunit;

namespace TestsTraitements
{
	// One class, so that the tests that show boxes or touch the launcher file never run in parallel.
	public class TestsTraitements
	{
		const string LanceurStub = "LancementIHMP.exe";
		/// <summary>
		/// Counts the boxes closed during the current test; xUnit creates a new instance for each
		/// test, so the count starts at zero every time.
		/// </summary>
		int _Boites;

		// Clicks the treatment as the console does; a timer closes and counts each box it shows.
		int Cliquer( ClassITraitementsClick traitement, List<ClassArgumentsTraitement> Resultats, params string[] valeurs )
		{
			// A Windows Forms timer ticks only while a message loop runs, such as the one a shown
			// box runs, so a treatment that shows nothing is never touched.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += ( s, e ) => { if( Application.OpenForms.Count > 0 ) { Application.OpenForms[ 0 ].Close(); _Boites++; } };
			timer.Start();
			try
			{
				List<ClassArgumentsTraitement> Params = valeurs.Select( v => new ClassArgumentsTraitement { Value = v } ).ToList();
				return traitement.fTraitementClick( null, Params, Resultats, new List<string> { "Clef incorrecte" } );
			}
			finally
			{
				// Disposing stops the timer, so it cannot close a form after the click has
				// returned.
				timer.Dispose();
			}
		}

		static List<ClassArgumentsTraitement> Slots( int n )
		{
			return Enumerable.Range( 0, n ).Select( i => new ClassArgumentsTraitement() ).ToList();
		}

		static string[] Valeurs( List<ClassArgumentsTraitement> Resultats )
		{
			return Resultats.Select( r => r.Value ).ToArray();
		}

		[Fact]
		public void ConcatBinToNum16_MotSigneDeSeizeBits()
		{
			var res = Slots( 1 );
			// The expected 5 means the first value is bit 0 and "True" reads as 1: 1 + 0×2 + 1×4 =
			// 5. Sixteen ones give -1 as a signed 16-bit word, and only fifteen values give return
			// code -1.
			Assert.Equal( 0, Cliquer( new ClassConcatBinToNum16(), res, new[] { "1", "0", "True" }.Concat( Enumerable.Repeat( "0", 13 ) ).ToArray() ) );
			Assert.Equal( "5", res[ 0 ].Value );
			Assert.Equal( 0, Cliquer( new ClassConcatBinToNum16(), res, Enumerable.Repeat( "1", 16 ).ToArray() ) );
			Assert.Equal( "-1", res[ 0 ].Value );
			Assert.Equal( -1, Cliquer( new ClassConcatBinToNum16(), res, Enumerable.Repeat( "1", 15 ).ToArray() ) );
		}

		[Fact]
		public void ExeExterne_LanceLeProgramme()
		{
			string fichier = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			Assert.Equal( 0, Cliquer( new ClassExeExterne(), Slots( 1 ), "/bin/touch", fichier ) );
			// The started program runs on its own, so this waits up to 100 × 100 ms for the file
			// to appear.
			for( int i = 0; i < 100 && !File.Exists( fichier ); i++ ) Thread.Sleep( 100 );
			Assert.True( File.Exists( fichier ) );
			File.Delete( fichier );
			Assert.Equal( -1, Cliquer( new ClassExeExterne(), Slots( 1 ), "/programme/inconnu" ) );
		}

		[Fact]
		public void VersionLanceurMOP_LitLaVersion()
		{
			const string lanceur = "c:\\PupitreIhmp\\LancementIHMP.exe";
			var res = Slots( 1 );
			// Removing any leftover copy makes the first click find no launcher and return -1.
			File.Delete( lanceur );
			Assert.Equal( -1, Cliquer( new ClassGestionVersionLanceurMOP(), res, "" ) );
			File.Copy( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, LanceurStub ), lanceur );
			try
			{
				Assert.Equal( 0, Cliquer( new ClassGestionVersionLanceurMOP(), res, "" ) );
				Assert.Equal( "2.5.1.0", res[ 0 ].Value );
			}
			finally
			{
				File.Delete( lanceur );
			}
		}

		[Fact]
		public void VersionLanceurSOP_CompareAvecLaReference()
		{
			const string lanceur = "D:\\PupitreIhmp\\LancementIHMP.exe";
			var res = Slots( 1 );
			File.Copy( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, LanceurStub ), lanceur, true );
			try
			{
				// A reference equal to the launcher's version gives "0" and an older one gives
				// "1"; the two clicks together are expected to show two boxes.
				Assert.Equal( 0, Cliquer( new ClassGestionVersionLanceurSOP(), res, "2.5.1.0" ) );
				Assert.Equal( "0", res[ 0 ].Value );
				Assert.Equal( 0, Cliquer( new ClassGestionVersionLanceurSOP(), res, "2.4.0.0" ) );
				Assert.Equal( "1", res[ 0 ].Value );
				Assert.Equal( 2, _Boites );
			}
			finally
			{
				File.Delete( lanceur );
			}
		}

		[Fact]
		public void Multiplication_ProduitEtSomme()
		{
			var res = Slots( 2 );
			Assert.Equal( 0, Cliquer( new ClassMultiplication(), res, "3", "4" ) );
			Assert.Equal( new[] { "12", "7" }, Valeurs( res ) );
			Assert.Equal( -1, Cliquer( new ClassMultiplication(), res, "3" ) );
		}

		[Fact]
		public void CodeLuge_VerifieLaClef()
		{
			var res = Slots( 4 );
			Assert.Equal( 0, Cliquer( new ClassTraitementCodeLuge(), res, "100", "3" ) );
			Assert.Equal( new[] { "100", "3", "0", "0" }, Valeurs( res ) );
			Assert.Equal( 0, _Boites );
			// Each rejected key shows one box, hence the count of 2 below; a missing second value
			// also returns -1.
			Assert.Equal( -1, Cliquer( new ClassTraitementCodeLuge(), res, "100", "4" ) );
			Assert.Equal( -1, Cliquer( new ClassTraitementCodeLuge(), res, "99999", "89" ) );
			Assert.Equal( 2, _Boites );
			Assert.Equal( -1, Cliquer( new ClassTraitementCodeLuge(), res, "100" ) );
		}

		[Fact]
		public void ValidMultiEntreesSorties_AjouteUn()
		{
			var res = Slots( 2 );
			Assert.Equal( 0, Cliquer( new ClassValidMultiEntreesSorties(), res, "4", "9" ) );
			Assert.Equal( new[] { "5", "10" }, Valeurs( res ) );
			Assert.Equal( -1, Cliquer( new ClassValidMultiEntreesSorties(), res, "4", "neuf" ) );
		}
	}
}
