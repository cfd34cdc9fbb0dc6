namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// A member type as a saved layered configuration names it.
/// </summary>
public class SerializedType : CommonTypeInfoBase
{
}
