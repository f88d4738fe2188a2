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
        public virtual void initialize(int id, string cls)
        {
        }

        public virtual object readObject(GameByteArray bytes, string className, serializers.FieldProperty property)
        {
            return null;
        }

        public virtual void writeObject(GameByteArray bytes, object value, int classId)
        {
        }

        public virtual bool isFinal()
        {
            return true;
        }
    }
}
