/*
 * Contract exposing user data as strings: Tipo_s, Contratto_s, two IdMw strings, and the Sogei
 * username, password and PIN.
 */
using System;

namespace Beans
{
   public interface IPdsUserExt
    {
        String Tipo_s { set; get; }
        String SostitutoAttualeIdMw_s { set; get; }
        String IdMw_s { set; get; }
        String SogeiUsr { set; get; }
        String SogeiPwd { set; get; }
        string SogeiPin { set; get; }
        String Contratto_s { set; get; }
    }
}
