/*
 * Copying fields between objects and the saved user setting.
 */
using GameAssist.Common;
using Xunit;

namespace GameAssist.Tests
{
    public class CommonTests
    {
#pragma warning disable 0414, 0649
        /// <summary>
        /// Source gives one value to each kind of member the copy must carry: a public field, a
        /// private field and an auto-property.
        /// </summary>
        private class Source
        {
            public int Count = 4;
            private string secret = "s";
            public string Text { get; set; }
        }

        private class Target
        {
            public int Count;
            private string secret;
            public string Text { get; set; }

            /// <summary>
            /// Secret exposes the private field only so the test can see whether the copy reached
            /// it.
            /// </summary>
            public string Secret
            {
                get { return secret; }
            }
        }
#pragma warning restore 0414, 0649

        [Fact]
        public void SameFields_AreCopiedPublicAndPrivate()
        {
            Target target = CommonClass.ToSameFieldsObject<Target>(new Source { Text = "t" });
            Assert.Equal(4, target.Count);
            Assert.Equal("s", target.Secret);
            Assert.Equal("t", target.Text);
        }

        [Fact]
        public void UserSetting_WrittenIsReadBack()
        {
            // The non-ASCII user name checks that the text survives the write and the read
            // unchanged, and a null setting is refused with false rather than an exception.
            Assert.True(CommonClass.WriteUserSetting(new UserSetting { UserName = "用户", UserKey = "key-1" }));
            UserSetting read = CommonClass.ReadUserSetting();
            Assert.Equal("用户", read.UserName);
            Assert.Equal("key-1", read.UserKey);
            Assert.False(CommonClass.WriteUserSetting(null));
        }
    }
}
