/*
 * The program's embedded resources: messageCode is the wire's class table,
 * Resources/messageCode.json.
 */
using System.IO;

namespace GameAssist.Properties
{
    internal class Resources
    {
        /// <summary>
        /// The class table's bytes, read from the assembly each time they are asked for.
        /// </summary>
        internal static byte[] messageCode
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("GameAssist.Resources.messageCode.json"))
                using (MemoryStream copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    return copy.ToArray();
                }
            }
        }
    }
}
