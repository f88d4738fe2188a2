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

        public FieldProperty(string propName, string propClass, string arrayType)
        {
            this.propName = propName;
            this.propClass = propClass;
            this.arrayType = arrayType;
        }
    }
}
