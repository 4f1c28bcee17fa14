/*
 * Stored as its int in Thrombolysis.Treatment: Treat is 1 and DoNotTreat is 2.
 */
namespace StrokeProtocolV2
{
    public enum Treatment
    {
        None,
        Treat,
        DoNotTreat
    }
}
