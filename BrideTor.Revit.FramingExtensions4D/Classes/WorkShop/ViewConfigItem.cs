/*
 * Gives a Revit view a name with an optional prefix and reports whether the view ended up with it,
 * optionally retrying with numbered variants and logging a warning on failure.
 */
using Autodesk.Revit.DB;

using BrideTor.ElementUtils;
using BrideTor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using BrideTor.Revit.FramingExtensions4D.Resources.ML;
using BrideTor.WorkshopDrawings.Assembly.Log;
using static BrideTor.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML;

namespace BrideTor.Revit.FramingExtensions4D.Classes.WorkShop;

public class ViewConfigItem
{
  /// <summary>
  /// Returns false only when the final name check fails; a null view, a blank combined name or an
  /// exception outside the inner catches all return true.
  /// </summary>
  public bool SetViewName( View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true )
  {
    try
    {
      if( view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name) )
      {
        string candidateName = name;
        if( tryToSetOtherNameIfFailedToSetPassedOne == true )
        {
          string baseName = candidateName;
          // For example "Plan12" becomes "Plan"; the length bound keeps one character, so reading
          // the last character below stays in range.
          while( baseName.Length > 1 && char.IsDigit(baseName[baseName.Length - 1]) == true )
          {
            baseName = baseName.Substring(0, baseName.Length - 1);
          }

          // At most 50 names are tried; if none sticks, the check after the loop returns false.
          for( int attempt = 1; attempt <= 50; attempt++ )
          {
            try
            {
              view.SetViewName(viewNamePrefix + candidateName);

              /// Если такого имени не существует.
              if( view.GetViewName() == viewNamePrefix + candidateName )
              {
                break;
              }
              else
              {
                /// если уже существует, пробуем добавить пробел к имени
                if( baseName[baseName.Length - 1] != ' ' )
                {
                  baseName += " ";
                }

                // "Plan" turns into "Plan ", so the following tries are "Plan 1", "Plan 2" and so
                // on.
                candidateName = baseName + attempt;
              }
            }
            /// Не удалось задать имя из за недопустимых символов.
            catch
            {
              // Falls back to the unstripped name, so "Plan12" on attempt 1 gives "Plan121".
              candidateName = name + attempt;
            }
          }
        }
        else
        {
          try
          {
            // Here candidateName still equals name, so the check below compares against the
            // requested name.
            view.SetViewName(viewNamePrefix + name);
          }
          // A refused name is reported by the check below.
          catch
          {
          }
        }

        /// Если имя вида не записано в параметр, значит произошла ошибка
        if( view.GetViewName() != viewNamePrefix + candidateName )
        {
          if( addErrorsToLog == true )
          {
            // The message shows the requested name, not the last candidate tried.
            AssemblyErrorLoger.Log(ReportItemType.Warning, view, string.Format(GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
          }
          return false;
        }
      }
    }
    catch
    {
    }

    return true;
  }
}
