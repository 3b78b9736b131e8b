// Stand-in for the BarcodeLib library, which is not served here: only the members this program calls.
namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED,
        EAN13,
        EAN8,
        CODE128
    }

    public enum AlignmentPositions
    {
        CENTER
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }
}
