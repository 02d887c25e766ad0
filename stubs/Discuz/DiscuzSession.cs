// Stand-in for DiscuzSession of the outside library Discuz.Toolkit: the client of a forum's sign-in API
// (015_PelraVio keeps member accounts in step with the forum through it). A sign-in service is not
// rebuilt here: this plain stand-in lets the project's code run. It knows no forum account, so GetUserID
// answers 0 and the callers skip the forum sign-in; the other calls change nothing.
namespace Discuz.Toolkit
{
    public class DiscuzSession
    {
        public DiscuzSession(string apiKey, string secret, string url)
        {
        }

        /// <summary>The forum session that Login opened; OutLogin clears it.</summary>
        public object session_info { get; set; }

        /// <summary>The forum's id of a user name; 0 when the forum has no such account.</summary>
        public int GetUserID(string userName)
        {
            return 0;
        }

        public void Login(int uid, string password, bool isMD5Password, int expires, string cookieDomain)
        {
        }

        public void Logout(string cookieDomain)
        {
            session_info = null;
        }

        public void Register(string userName, string password, string email, bool isMD5Password)
        {
        }

        public void ChangeUserPassword(int uid, string originalPassword, string newPassword, string confirmPassword, string questionAnswer)
        {
        }
    }
}
