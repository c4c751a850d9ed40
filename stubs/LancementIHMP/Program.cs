// Stand-in for the console's launcher LancementIHMP.exe: it does nothing. Only its file version,
// set in LancementIHMP.csproj, is read by ClassGestionVersionLanceurMOP and ClassGestionVersionLanceurSOP.
namespace LancementIHMP
{
	static class Program
	{
		static void Main()
		{
		}
	}
}
