/*
 * Font families a typography style can name; Roboto is the default.
 */
namespace DralaTix.MaterialDesign.Typography
{
    public enum MaterialTypographyFont
    {
        Roboto=0,
        Noto=1
    }
}
