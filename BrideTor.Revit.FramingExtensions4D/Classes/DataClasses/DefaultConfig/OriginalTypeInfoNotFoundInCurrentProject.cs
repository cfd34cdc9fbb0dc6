/*
 * Records the name, family name, UID, width and depth of a type that was not found in the current
 * project. It can be copied from a CommonTypeInfoBase or a SerializedType, or built from raw
 * values. The IsEqaulTo overloads then match candidate types against it by identity only.
 */
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig {
public class OriginalTypeInfoNotFoundInCurrentProject {

    public string TypeName { get; set; }
    /// <summary>
    /// Has no setter, so the family name is fixed by whichever constructor ran, while the other
    /// identity fields stay writable.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }

    public double Width { get; set; }
    public double Depth { get; set; }

    #region Constructors

    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo) {
      TypeName       = commonTypeInfo.TypeName;
      TypeFamilyName = commonTypeInfo.TypeFamilyName;
      TypeUID        = commonTypeInfo.TypeUID;

      Width = commonTypeInfo.Width;
      Depth = commonTypeInfo.Depth;
    }


    public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo) {
      TypeName       = commonTypeInfo.TypeName;
      TypeFamilyName = commonTypeInfo.TypeFamilyName;
      TypeUID        = commonTypeInfo.TypeUID;

      Width = commonTypeInfo.Width;
      Depth = commonTypeInfo.Depth;
    }


    /// <summary>
    /// The family name comes before the type name here, which is not the order the properties are
    /// declared in.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject(
      string typeFamilyName,
      string typeName,
      string typeUid,
      double width,
      double depth
    ) {
      TypeFamilyName = typeFamilyName;
      TypeName       = typeName;
      TypeUID        = typeUid;

      Width = width;
      Depth = depth;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Compares name, family name and UID with case-sensitive ordinal string equality. Width and
    /// Depth are ignored, so a resized type with the same identity still matches. A null argument
    /// gives false.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo) {
      return commonTypeInfo != null
             && ( commonTypeInfo.TypeName == TypeName
                  && commonTypeInfo.TypeFamilyName == TypeFamilyName
                  && commonTypeInfo.TypeUID == TypeUID );
    }


    /// <summary>
    /// Runs the same identity-only test as the overload above, against a serialized type record.
    /// </summary>
    public bool IsEqaulTo(SerializedType commonTypeInfo) {
      return commonTypeInfo is not null
             && ( commonTypeInfo.TypeName == TypeName
                  && commonTypeInfo.TypeFamilyName == TypeFamilyName
                  && commonTypeInfo.TypeUID == TypeUID );
    }

    #endregion

}
}
