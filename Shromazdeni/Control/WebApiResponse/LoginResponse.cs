/*
 * Holds the fields of a login reply: the Svj list, id_svj and a super-admin flag.
 */
using System.Collections.Generic;

namespace Shromazdeni.Control.WebApiResponse
{
    class LoginResponse
    {
        public List<Svj> svjs;
        public int id_svj;
        public bool isSuperAdmin;
    }
}
