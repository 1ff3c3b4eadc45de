/*
 * Names the two serialization formats, binary or document.
 */
namespace LanleTro.Serializer
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
