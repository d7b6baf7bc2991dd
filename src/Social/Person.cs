/*
 * Describes a social network user, with each field bound to a JSON key by an attribute. The loaded
 * picture texture is left out of JSON. Create builds a profile from raw values, and
 * SocialPlatformType lists the networks.
 */
using UnityEngine;

namespace Social
{
    public class Person
    {
        [JSON.JsonName("social_platform")]
        public SocialPlatformType platform;

        [JSON.JsonName("social_id")]
        public string socialId;

        [JSON.JsonName("name")]
        public string name;

        [JSON.JsonName("first_name")]
        public string firstName;

        [JSON.JsonName("picture")]
        public string pictureUrl;

        /// <summary>
        /// Runtime-only texture. Create never sets it, so it stays null until assigned elsewhere.
        /// </summary>
        [JSON.JsonIgnore]
        public Texture2D picture;

        public static Person Create(SocialPlatformType platform, string socialId, string name, string firstName, string picture)
        {
            return new Person
            {
                platform = platform,
                socialId = socialId,
                name = name,
                firstName = firstName,
                pictureUrl = picture
            };
        }
    }

    public enum SocialPlatformType
    {
        Facebook,
        Weibo
    }
}
