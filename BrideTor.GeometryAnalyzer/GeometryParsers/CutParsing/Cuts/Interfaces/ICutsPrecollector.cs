/*
 * Declares a cut collector that turns a parsed element and its faces into possible cuts and
 * exposes a settable Cuts list.
 */
using BrideTor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrideTor.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace BrideTor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.Interfaces;

public interface ICutsPrecollector
{
    List<CutInfo> Cuts { get; set; }

    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
