/*
 * Base class for type serializers: readObject decodes one value from a GameByteArray and
 * writeObject encodes one. The defaults read null, write nothing and report isFinal as true.
 * Subclasses override only the directions they support.
 */
using GameAssist.Helper;


namespace GameAssist.Data.ParseData.serializing
{
    public class Serializer
    {
        public virtual void initialize(int arg1, string arg2)
        {
        }

        public virtual object readObject(GameByteArray arg1, string arg2, serializers.FieldProperty arg3)
        {
            return null;
        }

        public virtual void writeObject(GameByteArray arg1, object arg2, int arg3)
        {
        }

        public virtual bool isFinal()
        {
            return true;
        }
    }
}
