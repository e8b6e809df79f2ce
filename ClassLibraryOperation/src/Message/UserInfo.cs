/*
 * Pairs an online user's name, fixed at construction, with an IPEndPoint that can be reassigned
 * through useripEnd.
 */
using System;
using System.Net;

namespace ClassLibraryOperation.Message
{
    // 在线用户信息
    public class UserInfo
    {
        private IPEndPoint ipe;
        private String name;

        public IPEndPoint useripEnd
        {
            get
            {
                return ipe;
            }
            set
            {
                ipe = value;
            }
        }

        /// <summary>
        /// Read-only; only the constructor sets the name.
        /// </summary>
        public String userName
        {
            get
            {
                return name;
            }
        }

        public UserInfo(IPEndPoint ipe, String name)
        {
            this.ipe = ipe;
            this.name = name;
        }
    }
}
