/*
 * Base for social network integrations. Subclasses set User on login and fill friends with IDs.
 * LoggedIn and FriendCount are derived from that state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Social
{
    public abstract class SocialPlatform
    {
        public Person User { get; protected set; }
        /// <summary>
        /// Starts empty so Friends is never null unless a subclass assigns null, a case FriendCount
        /// guards.
        /// </summary>
        protected string[] friends = new string[0];
        public IEnumerable<string> Friends { get { return friends; } }
        public int FriendCount { get { return friends == null ? 0 : friends.Length; } }
        public bool LoggedIn { get { return User != null; } }

        public abstract bool IsSupported { get; }
        public abstract void AutoLogin(Action<bool, Person> callback = null);
        public abstract void Login(Action<bool, Person> callback = null);
        public abstract void Logout();
        public abstract void LoadFriends(Action<bool, IEnumerable<string>> callback = null);

        protected void Log(string message)
        {
            // A subclass named TestPlatform would log "[TESTPLATFORM] message".
            Debug.Log(string.Format("[{0}] {1}", GetType().Name.ToUpper(), message));
        }
    }
}
