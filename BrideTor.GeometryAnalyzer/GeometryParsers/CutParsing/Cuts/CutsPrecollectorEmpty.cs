/*
 * Implements ICutsPrecollector by ignoring the parsed element and faces and handing back whatever
 * cut list the Cuts property holds.
 */
using BrideTor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrideTor.GeometryAnalyzer.Models;
using BrideTor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.Interfaces;
using System.Collections.Generic;

namespace BrideTor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the list held in Cuts itself, not a copy, so it is empty unless someone filled
        // or replaced it.
        return Cuts;
    }
}
