/*
 * Lets an object supply key, name and description strings for translation.
 */
namespace LanleTro.Language
{
    public interface ITranslatable
    {
        string KeyToTranslation();
        string NameToTranslation();
        string DescriptionToTranslation();

    }
}
