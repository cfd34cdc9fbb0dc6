/*
 * Empty model type that cut collectors take as input lists.
 */
namespace BrideTor.GeometryAnalyzer.Models;

public class FaceInfo
{
}
