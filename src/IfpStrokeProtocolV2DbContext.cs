/*
 * Callers get IQueryable rather than a set, so they can add further LINQ before the query runs,
 * but they find no Add or Remove here.
 */
using System.Linq;

namespace StrokeProtocolV2
{
    /// <summary>
    /// The plug-in's tables as read-only queries.
    /// </summary>
    public interface IfpStrokeProtocolV2DbContext
    {
        IQueryable<StrokeProtocolV2> StrokeProtocolV2s { get; }
        IQueryable<Examination> Examinations { get; }
        IQueryable<MedicalHisotry> MedicalHisotries { get; }
        IQueryable<LabsAndInvestigation> LabsAndInvestigations { get; }
        IQueryable<Contraindication> Contraindications { get; }
        IQueryable<NIHSScale> NIHSScales { get; }
        IQueryable<Registration> Registrations { get; }
        IQueryable<Thrombolysis> Thrombolyses { get; }
    }
}
