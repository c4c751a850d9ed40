/*
 * Wraps Process.Start as a click treatment. Success returns 0 without waiting for the started
 * program, and any exception, such as an absent first parameter or a program that cannot start,
 * returns -1.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using InterfacesTraitements;

namespace ClassTraitementsClick
{
    public class ClassExeExterne :ClassITraitementsClick
    {
        #region ClassITraitementsClick Membres

        /// <summary>
        /// Starts the program named by parameter 0, with parameter 1 as its arguments when given.
        /// </summary>
        public int fTraitementClick( object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<string> ErrorMessages )
        {
            try
            {
                // The results list is not filled.
                Process.Start( Params[ 0 ].Value, Params.Count > 1 ? Params[ 1 ].Value : "" );
                return 0;
            }
            catch( Exception e )
            {
                string msg = e.Message.ToString();
                return -1;
            }
        }

        /// <summary>
        /// Returns null because this treatment produces no results.
        /// </summary>
        public List<ClassArgumentsTraitement> Results()
        {
            return null;
        }

        #endregion
    }
}
