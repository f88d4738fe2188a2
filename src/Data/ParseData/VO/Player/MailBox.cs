/*
 * Describes a mailbox by accountName, name, MyLong playerId and groupId, an integer size, and
 * mails kept as an untyped object.
 */
using GameAssist.Data.ParseData.datastruct;

namespace GameAssist.Data.ParseData.VO.Player
{
    public class MailBox
    {
        public string accountName { get; set; }
        public MyLong groupId { get; set; }
        public object mails { get; set; }
        public string name { get; set; }
        public MyLong playerId { get; set; }
        public int size { get; set; }
    }
}
