/*
 * Empty model type that cut collectors return in lists.
 */
namespace BrideTor.GeometryAnalyzer.Models;

public class CutInfo
{
}
