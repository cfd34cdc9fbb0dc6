/*
 * Empty marker interface for the parsed elements that cut collectors take.
 */
namespace BrideTor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
