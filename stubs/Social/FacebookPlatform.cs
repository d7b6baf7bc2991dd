// Stand-in for Facebook sign-in, a service that is not rebuilt: it signs in as this machine's user,
// signs out, and has no friends.
using System;
using System.Collections.Generic;

namespace Social
{
    public class FacebookPlatform : SocialPlatform
    {
        public override bool IsSupported
        {
            get { return true; }
        }

        public override void AutoLogin(Action<bool, Person> callback = null)
        {
            Login(callback);
        }

        public override void Login(Action<bool, Person> callback = null)
        {
            User = Person.Create(SocialPlatformType.Facebook, Environment.UserName, Environment.UserName, Environment.UserName, null);
            if (callback != null)
            {
                callback(true, User);
            }
        }

        public override void Logout()
        {
            User = null;
        }

        public override void LoadFriends(Action<bool, IEnumerable<string>> callback = null)
        {
            if (callback != null)
            {
                callback(true, friends);
            }
        }
    }
}
