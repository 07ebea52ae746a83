/*
 * Script standards for typography; the constructors default to EnglishAndEnglishLike.
 */
namespace DralaTix.MaterialDesign.Typography
{
    public enum MaterialTypographyStandard
    {
        EnglishAndEnglishLike = 0,
        Tall= 1,
        Dense =2
    }
}
