namespace StrokeProtocolV2
{
    /// <summary>
    /// The host's ambient unit of work over the plug-in's context.
    /// </summary>
    public class UnitOfWorkScope : SecondOpinion.UnitOfWorkScope<fpStrokeProtocolV2DbContext>
    {
    }
}
