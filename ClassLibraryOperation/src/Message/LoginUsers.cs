/*
 * Pairs one logged-in user's UserInfo with an online flag that starts false.
 */
using System;

namespace ClassLibraryOperation.Message
{
    // 登录用户
    public class LoginUsers
    {
        public UserInfo currentUser;
        public Boolean IsOnline;

        public LoginUsers()
        {
            IsOnline = false;
        }
    }
}
