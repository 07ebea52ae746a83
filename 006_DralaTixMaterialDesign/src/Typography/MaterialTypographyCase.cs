/*
 * Letter case a typography style applies; Button uses AllCaps.
 */
namespace DralaTix.MaterialDesign.Typography
{
    public enum MaterialTypographyCase
    {
        Sentence=0,
        AllCaps=1,
    }
}
