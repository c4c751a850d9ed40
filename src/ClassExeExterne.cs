using System;
using System.Collections.Generic;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
    /// <summary>
    /// Both members throw on every call, so this action reports failure through an exception rather
    /// than a return code.
    /// </summary>
    public class ClassExeExterne :ClassITraitementsClick
    {
        #region ClassITraitementsClick Membres

        public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
        {
            throw new Exception( "The method or operation is not implemented." );
        }

        public List<ClassArgumentsTraitement> Results()
        {
            throw new Exception( "The method or operation is not implemented." );
        }

        #endregion
    }
}
