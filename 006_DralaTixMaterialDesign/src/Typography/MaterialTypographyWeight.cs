/*
 * Font weights from lightest to heaviest, in ascending numeric order.
 */
namespace DralaTix.MaterialDesign.Typography
{
    public enum MaterialTypographyWeight
    {
        Thin = 0,
        Light=1,
        DemiLight=2,
        Regular=3,
        Medium=4,
        Bold=5,
        Black=6
    }
}
