/*
 * Builds the view model for a settings window that shows a tree of nodes, each holding tabs whose
 * pictures reflect the current smart-assembly settings. The constructor subscribes one handler to
 * change events from the settings object and several of its parts, then builds four top-level
 * nodes and refreshes every tab once. On each change, SettingsChangeed finds a public
 * RefreshTabImages method on each tab by reflection and calls it with the settings. Each tab
 * provider then builds an image file name from a fixed base name plus suffix letters chosen by the
 * settings, and stores it as its inner or outer tab image.
 */
namespace BrideTor.Revit.FramingExtensions4D.Forms;

using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using Autodesk.Revit.DB;
using FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Prism.Events;
using Wpf.Extensions.ObservableCollections;

/// <summary>
/// Plain holder for a tree entry's name, image, optional preview image, tag and visibility; its
/// setters raise no change notification, and IsVisible starts as true.
/// </summary>
public class TreeNodeInfoVM
{
    private string _displayName;
    private string _resourceImage;
    public string? PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
    private string? _previewResourceImage;
    public bool IsVisible { get => _isVisible; set => _isVisible = value; }
    private bool _isVisible = true;
    public string DisplayName { get => _displayName; set => _displayName = value; }
    public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }
    /// <summary>
    /// A public field rather than a property, set only through the constructor in the shown code.
    /// </summary>
    public string TAG = string.Empty;
    public TreeNodeInfoVM(string name, string imageResource, string tag, string? previewImageResource)
    {
        _displayName = name;
        _resourceImage = imageResource;
        _previewResourceImage = previewImageResource;
        TAG = tag;
    }
}

/// <summary>
/// Owns the settings object and the node tree, and keeps the tab images in step with the settings
/// by re-running every tab's refresh on any watched change.
/// </summary>
public class SmartAssembliesTreeWindowVM : TreeWindowVM
{
    public Document ProjectDocument { get; set; }

    public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }
    /// <summary>
    /// The new instance made here is replaced by the constructor's argument, so it only matters if
    /// the constructor throws before assignment.
    /// </summary>
    private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

    /// <summary>
    /// The event aggregator is stored on the settings before any subscription; its default of null
    /// is passed through unchanged.
    /// </summary>
    public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
    {
        sas._eventAggregator = eventAggregator;
        _sas = sas;
        this._sas.PropertyChanged += this.SettingsChangeed;
        // If reading MainElementPriorities or its Priorities throws, the exception is discarded
        // and construction goes on without that subscription.
        try
        {
            _sas.MainElementPriorities.Priorities.ItemPropertyChanged += this.SettingsChangeed;
        }
        catch
        {
        }

        // Handlers run in subscription order, so the settings part's own SettingsChangeed runs
        // before this window's refresh on the same event.
        _sas.VisibilityMainElement.PropertyChanged += this._sas.VisibilityMainElement.SettingsChangeed;
        _sas.VisibilityMainElement.PropertyChanged += this.SettingsChangeed;
        _sas.MainElementSplitOnEquality.PropertyChanged += this.SettingsChangeed;
        // Subscribes only the items present now; items added to Priority later raise nothing here.
        _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += this.SettingsChangeed);
        _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += this.SettingsChangeed;
        // Runs after all subscriptions, and ends with an initial refresh so the first tab images
        // match the loaded settings.
        this.BuildTree();
    }

    /// <summary>
    /// Adds nodes without clearing TreeNodes, so it is meant to run once, from the constructor.
    /// Nodes are added in this order: Main Element Geometry with six tabs, Smart Dimensions,
    /// Dimensioning Priority &amp; Notes, then Note Positioning.
    /// </summary>
    void BuildTree()
    {
        var smartCommonDimensioningTab = new CommonDimensioningInViewTabProvider();
        var smartDimensioningRulesTab = new DimensioningRulesTabProvider();
        var smartNonStandartCutsTab = new NonStandartCutsTabProvider();
        var smartStandartCutsTab = new StandartCutsTabProvider();
        var smartOpeningsTab = new OpeningsTabProvider();
        var smartSplitOnEqualityTab = new MeSlitOnEqualityTabProvider();
        // Each node takes a display name, its tab collection and a tag string; the node image is
        // set through the object initializer.
        var smartDimensioningMainNode = new TreeViewNodeProvider(
            "Main Element Geometry",
            new ObservableCollectionEx<ITreeViewTabProvider>() {
                smartCommonDimensioningTab,
                smartDimensioningRulesTab,
                smartNonStandartCutsTab,
                smartStandartCutsTab,
                smartOpeningsTab,
                smartSplitOnEqualityTab
            }, "MainElementGeometry")
        {
            ImageResourceName = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png"
        };
        var smartDimensionsTab = new SmartDimensioningTabProvider();
        var smartDimensionsNode = new TreeViewNodeProvider(
            "Smart Dimensions",
            new ObservableCollectionEx<ITreeViewTabProvider>() { smartDimensionsTab }, "SmartDimensions") { ImageResourceName = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png" };
        TreeNodes.Add(smartDimensioningMainNode);
        TreeNodes.Add(smartDimensionsNode);
        var smartDimensioningPriorityTab = new DimensionPriorityTabProvider();
        var smartDimensioningPriorityNode = new TreeViewNodeProvider(
            "Dimensioning Priority & Notes",
        new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                smartDimensioningPriorityTab
            }, "DimPriority")
        {
            ImageResourceName = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png"
        };
        TreeNodes.Add(smartDimensioningPriorityNode);
        var smartNotePositioningTab = new NotePositioningTabProvider();
        var smartNotePositioningNode = new TreeViewNodeProvider(
            "Note Positioning",
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                smartNotePositioningTab
            }, "DimPriority")
        {
            ImageResourceName = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png"
        };
        TreeNodes.Add(smartNotePositioningNode);
        // Sender and event arguments are ignored by the handler, so passing null is enough to
        // force a full refresh.
        SettingsChangeed(null, null);
    }

    /// <summary>
    /// Refreshes every tab of every node on any change, whichever property changed. GetMethod looks
    /// the method up by name on each tab's runtime type; tabs without it are skipped by the
    /// null-conditional call. The inner try keeps one failing tab, including an exception Invoke
    /// wraps from the called method, from stopping the rest.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            foreach (var node in this.TreeNodes)
            {
                foreach (var tab in node.TabsProvider)
                {
                    try
                    {
                        var type = tab.GetType();
                        var method = type.GetMethod("RefreshTabImages");
                        // SAS returns the same object stored in _sas, so every tab sees the
                        // settings the constructor subscribed to.
                        method?.Invoke(tab, new object[] { SAS });
                    }
                    catch { }
                }
            }
        }
        catch
        {

        }
    }
}
/// <summary>
/// Its inner image stays fixed from the constructor; only the outer side image follows the
/// settings.
/// </summary>
public class DimensionPriorityTabProvider : TreeViewTabProviderBase
{
    public DimensionPriorityTabProvider()
    {
        TAG = "DimensioningPriority";
        DisplayName = "Dimensioning Priority and Notes";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
        TabInnerImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
    }
    /// <summary>
    /// Uses only the first selected priority entry (List.Find returns the first match). For
    /// example, a selected HatchEdge gives DimensionPrioritySideHE.png. No selection, None, or an
    /// unlisted value leaves the plain DimensionPrioritySide.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "DimensionPrioritySide";
            try
            {
                var first = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                if (first != null)
                    switch (first.Item)
                    {
                        case DimensionableItemType.None:
                            break;
                        case DimensionableItemType.HatchEdge:
                            result += "HE";
                            break;
                        case DimensionableItemType.OpeninOval:
                            result += "OO";
                            break;
                        case DimensionableItemType.HorisontalEdges:
                            result += "HH";
                            break;
                        case DimensionableItemType.TopPlateDimensions:
                            result += "TD";
                            break;
                        case DimensionableItemType.StandartCuts:
                            result += "SC";
                            break;
                        case DimensionableItemType.NonStandartCuts:
                            result += "NC";
                            break;
                        case DimensionableItemType.PointedStud:
                            result += "PC";
                            break;
                        case DimensionableItemType.RectBolck:
                            result += "RB";
                            break;
                        case DimensionableItemType.WallHeightSide:
                            result += "WS";
                            break;
                        default:
                            break;
                    }
            }
            catch { }
            // If the selection lookup threw, result is still the base name here, so the side image
            // falls back to the plain one rather than keeping the old value.
            this.TabOutterImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{result}.png";
        }
        catch
        {
            return;
        }
    }
}
public class NotePositioningTabProvider : TreeViewTabProviderBase
{
    public NotePositioningTabProvider()
    {
        TAG = "NotesPositioning";
        DisplayName = "Note Positioning";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
    }
    /// <summary>
    /// Suffix letters are always appended in the order T, B, L, R, then C. The four underline flags
    /// count only when PutNoteUnderlines is true. Example: underlines on with top and right set and
    /// corners joined gives NotePositioningTRC.png. With underlines off, only C can be added.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "NotePositioning";
            if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
            {
                if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    result += "T";
                if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    result += "B";
                if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    result += "L";
                if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    result += "R";
            }
            if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                result += "C";

            result += ".png";
            // Unlike the outer images, this is a relative path string, not a pack URI.
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class OpeningsSettings
{
    string CurrentNode = "Main";
    string CurrentTab = "InView";

    public OpeningsSettings()
    {
    }
}

public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
{
    public CommonDimensioningInViewTabProvider()
    {
        TAG = "CommonDimensioningInView";
        DisplayName = "Common Dimensioning in View";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
    }
    /// <summary>
    /// Appends F, S and B in that fixed order for each view check that returns true. With all three
    /// true the result is CommonDimensioningFSB.png; with none it is CommonDimensioning.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "CommonDimensioning";
            if (settings.MainElementPriorities.Front())
                result += "F";
            if (settings.MainElementPriorities.Side())
                result += "S";
            if (settings.MainElementPriorities.Back())
                result += "B";

            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class DimensioningRulesTabProvider : TreeViewTabProviderBase
{
    public DimensioningRulesTabProvider()
    {
        TAG = "DimensioningRules";
        DisplayName = "Dimensioning Rules";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
    }
    /// <summary>
    /// Both checks compare the same property, so at most one suffix is added. Any other positioning
    /// rule gives DimensioningRules.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "DimensioningRules";
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TogetherWithLogicalPositioning)
                result += "TL";
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.SplitByElements)
                result += "NS";
            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class NonStandartCutsTabProvider : TreeViewTabProviderBase
{
    public NonStandartCutsTabProvider()
    {
        TAG = "NonStandartCuts";
        DisplayName = "NonStandardCuts";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
    }
    /// <summary>
    /// The positioning suffix comes first, then J for joined cuts. Example:
    /// TogetherWithLogicalPositioning with joining on gives NonStandartCutsTLJ.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "NonStandartCuts";
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TogetherWithLogicalPositioning)
                result += "TL";
            else
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.SplitByElements)
                result += "NS";
            if (settings.JoinNonStandartCuts)
                result += "J";
            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class StandartCutsTabProvider : TreeViewTabProviderBase
{
    public StandartCutsTabProvider()
    {
        TAG = "StandartCuts";
        DisplayName = "StandardCuts";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
    }
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "StandartCuts";
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TogetherWithLogicalPositioning)
                result += "TL";
            else
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.SplitByElements)
                result += "NS";
            // Joining standard and non-standard cuts takes precedence. When it is set,
            // JoinStandartCuts is not consulted and only JALL is appended.
            if (settings.JoinStandartAndNonStandartCuts)
                result += "JALL";
            else if (settings.JoinStandartCuts)
                result += "J";
            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class OpeningsTabProvider : TreeViewTabProviderBase
{
    public OpeningsTabProvider()
    {
        TAG = "Openings";
        DisplayName = "Openings";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
    }
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
        try
        {
            var result = "Openings";
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TogetherWithLogicalPositioning)
                result += "TL";
            else
            if (settings.PositioningRule == BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.SplitByElements)
                result += "NS";
            if (settings.JoinOpeningsInOneLine)
                result += "J";
            // The comparison is strict: a value of 4 gives DC and 5 gives DO. Example:
            // SplitByElements, joined, value 6 gives OpeningsNSJDO.png.
            if (settings.CutIsOpeningIfBiggerThen > 4)
                result += "DO";
            else
                result += "DC";
            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
{
    public MeSlitOnEqualityTabProvider()
    {
        TAG = "MESlitOnEquality";
        DisplayName = "Split Dimensions on Equality";
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
    }
    /// <summary>
    /// Adds J when splitting on equality is on, giving JointDimensionsJ.png; otherwise
    /// JointDimensions.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {

        try
        {
            var result = "JointDimensions";

            if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                result += "J";
            result += ".png";
            this.TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{result}";
        }
        catch
        {
            return;
        }
    }
}
/// <summary>
/// Both images are fixed at construction and the display name comes from the localization table.
/// </summary>
public class SmartDimensioningTabProvider : TreeViewTabProviderBase
{
    public SmartDimensioningTabProvider()
    {
        TAG = "SmartDimensioningTabTemplate";
        DisplayName = Localization.GetString("globalCaptionSmartDimensions");
        TabOutterImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
        TabInnerImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
    }
    /// <summary>
    /// Empty on purpose of the shown code's behaviour: reflection still finds and calls it, and
    /// nothing changes.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
    }
}
