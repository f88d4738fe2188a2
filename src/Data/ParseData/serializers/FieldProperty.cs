/*
 * Describes one field for the serializers: its name, its class name and, for arrays, the element
 * class name, which ArraySerializer.readObject uses to choose the element serializer.
 */
namespace GameAssist.Data.ParseData.serializers
{
    public class FieldProperty
    {
        public string propName { get; set; }

        public string propClass { get; set; }

        public string arrayType { get; set; }

        public FieldProperty(string arg1, string arg2, string arg3)
        {
            propName = arg1;
            propClass = arg2;
            arrayType = arg3;
        }
    }
}
