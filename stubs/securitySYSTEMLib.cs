// Stand-in for the commerce system's securitySYSTEMLib COM library. Its sign-in service is not
// rebuilt here: Login lets the user through.
namespace securitySYSTEMLib
{
    public class SecuritySystemController
    {
        public void Login(string user, string password)
        {
        }
    }
}
