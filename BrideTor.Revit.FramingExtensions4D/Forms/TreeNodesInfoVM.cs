/*
 * Builds the icon, caption, preview key and visibility defaults for the sections of a framing
 * settings tree, with one TreeNodeInfoVM per section, and then applies them to a live tab
 * collection. The static Get*Info factories start from a fresh instance and overwrite values in
 * layers. GetBattenInfo and GetVerticalSidingInfo start from GetSidingInfo, which starts from
 * GetLogInfo, which starts from a wall-frame instance, so each later assignment wins. Floor and
 * roof defaults come in through the host-type constructor, which takes over the node references of
 * GetFloorInfo or GetRoofInfo. An instance then feeds the UI: SetTo(treeTabs) copies node values
 * onto tabs matched by TAG, GetPreviewImage turns a tag and stud type into a preview key, and
 * SetTabNames renames the items inside the tabs.
 */
using System.Linq;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Revit.FramingExtensions4D.Forms.RP;
using BrideTor.Revit.FramingExtensions4D.Helpers;
using BrideTor.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using Config = BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace BrideTor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per settings section, plus the host type (Ft) and configuration
    /// type (Ct) the nodes were prepared for. Each instance starts with its own freshly built
    /// nodes. Nodes become shared between instances only through SetTo(TreeNodesInfoVM).
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame, so an instance made with the parameterless constructor reports a
        /// floor host until a factory or caller assigns Ft.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Wall, Floor or Roof
        /// </summary>
        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }

        /// <summary>
        /// GetPreviewImage reads this value to choose a preview-key prefix, and SetTabNames passes
        /// it to StudTypeUtilities. The parameterless constructor never sets it, so it holds the
        /// enum's default until a factory or caller assigns it.
        /// </summary>
        private Config.ConfigurationType ct;
        public Config.ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// Each node initializer runs per instance, before any constructor body, and looks up its
        /// caption through FramingLocalizationUtils at that moment. Captions therefore follow the
        /// language active when the instance is created. The constructors and factories below
        /// overwrite image, preview key, caption and visibility afterwards.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");

        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        /// <summary>
        /// Starts with a fixed English caption. The parameterless constructor always replaces it
        /// with a caption based on the global host state.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new("Wall Framing", "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        /// <summary>
        /// A pack URI names an image compiled as a resource into this assembly. The factories swap
        /// in host- or configuration-specific folders under the same Tree path.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png");

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        private TreeNodeInfoVM _doorFraming = new(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        private TreeNodeInfoVM _openingFraming = new(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        private TreeNodeInfoVM _lConnection = new(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }

        private TreeNodeInfoVM _tConnection = new(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        /// <summary>
        /// The caption is looked up here with one key, but the parameterless constructor replaces
        /// it using the globalCaptionFConnection key. The constructor's lookup is the caption that
        /// remains.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        private TreeNodeInfoVM _vConnection = new(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        private TreeNodeInfoVM _ridge = new(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        /// <summary>
        /// Nogging and Nogging2 are the two nodes the host-type constructor rewrites for steel and
        /// for non-wall hosts. SetTo(treeTabs) also feeds the Bridging and Bridging2 tabs from
        /// these two nodes.
        /// </summary>
        private TreeNodeInfoVM _nogging = new(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        private TreeNodeInfoVM _nogging2 = new(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        private TreeNodeInfoVM _verticalNogging = new(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        /// <summary>
        /// The floor, roof and non-wall siding presets replace this caption or icon with
        /// floor-specific or host-folder values.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }

        private TreeNodeInfoVM _horAdditionalElements = new(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        private TreeNodeInfoVM _vertHolesElements = new(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        private TreeNodeInfoVM _detailsOnStud = new(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }

        private TreeNodeInfoVM _detailsOnHorElements = new(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        private TreeNodeInfoVM _verAdditionalElements = new(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        /// <summary>
        /// Its visibility in the siding, vertical siding and batten presets comes from
        /// IsBraceVisible. The log and nailer presets hide it.
        /// </summary>
        private TreeNodeInfoVM _brace = new(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }

        /// <summary>
        /// Builds the node set for a host type and material. It chains to the parameterless
        /// constructor first, so the global-state wall caption and the connection captions are
        /// already set when this body runs.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            // Set first so the wall case keeps it. For any other host, the SetTo call below
            // overwrites it with the factory's Ft, so every host other than WallFrame and
            // RoofFrame ends with Ft = FloorFrame and the floor defaults.
            Ft = ft;

            if (ft != FrameHostType.WallFrame)
            {
                // GetFloorInfo and GetRoofInfo build through the parameterless constructor, which
                // keeps this call from recursing. If they used this constructor with a non-wall
                // host, construction would loop until the stack overflows. SetTo replaces this
                // instance's Ct (now Wood), Ft and every node reference with the factory's values,
                // and the temporary factory instance is then dropped.
                if (ft == FrameHostType.RoofFrame) GetRoofInfo().SetTo(this);
                else GetFloorInfo().SetTo(this);
            }
            // Steel switches both nogging nodes to the Bridging icon and sets their TAG to
            // Nogging. These writes go to the nodes the fields hold now, so for floor and roof
            // hosts they change the nodes taken over from the factory.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every host and material. For floor and roof hosts it replaces the Floor- or
            // Roof-prefixed Nogging2 key that GetFloorInfo or GetRoofInfo stored with the plain
            // Bridging key.
            _nogging2.PreviewResourceImage = "Bridging";

            // Runs after the steel branch. For non-wall hosts the host-folder icons therefore
            // replace the Bridging icon even for steel, and only a steel wall keeps Bridging.png.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name is used as the folder name. For example, RoofFrame gives
                // ...\\Tree\\RoofFrame\\Noging.png for Nogging and
                // ...\\Tree\\RoofFrame\\ContinuousNoging.png for Nogging2.
                var hostFolder = ft.ToString();
                _nogging.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostFolder}\\Noging.png";
                _nogging2.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostFolder}\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Builds a node set from the field initializers and fixes the captions that depend on
        /// global state. Every factory starts here, directly or through the wall-frame constructor,
        /// so these captions apply to every result unless a factory overwrites them.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The host word comes from GLOBAL_STATE, not from Ft. The caption therefore reflects
            // the host active when the instance is created, not the host a factory later assigns
            // to Ft.
            _wallFraming.DisplayName = $"{GLOBAL_STATE.GetFrameHostString()} " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            // In a roof context, a dedicated roof caption replaces the combined host-plus-Framing
            // caption.
            if (GLOBAL_STATE.IsRoof())
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");

            // These four captions are looked up again after the initializers ran. FConnection uses
            // a different key from its initializer, and the value set here is the one that stays.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Returns the floor preset: Ct Wood, Ft FloorFrame, icons from the FloorFrame folder,
        /// floor-specific captions, and preview keys prefixed with Floor. The host-type constructor
        /// copies from it for every host other than WallFrame and RoofFrame.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Must use the parameterless constructor, because the host-type constructor calls this
            // method for floor hosts.
            var defaultInfo = new TreeNodesInfoVM();
            defaultInfo.Ft = FrameHostType.FloorFrame;
            defaultInfo.Ct = Config.ConfigurationType.Wood;
            defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            defaultInfo.WallFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            defaultInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            defaultInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            defaultInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            defaultInfo.LConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            defaultInfo.TConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            defaultInfo.FConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            defaultInfo.VConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            defaultInfo.Ridge.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            defaultInfo.Brace.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            defaultInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            defaultInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            defaultInfo.CutOpenings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            defaultInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            defaultInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            defaultInfo.VertHolesElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            // Set outright rather than prefixed, unlike the block of preview keys at the end of
            // the method.
            defaultInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // The detail and service-hole captions switch to their floor-specific localization
            // keys.
            defaultInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            defaultInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            defaultInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            defaultInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            defaultInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Window framing and ridge are shown. Door framing and the L, T and V connections are
            // hidden. Every other node keeps the visibility it had after construction.
            defaultInfo.WindowFraming.IsVisible = true;
            defaultInfo.DoorFraming.IsVisible = false;
            defaultInfo.Ridge.IsVisible = true;
            defaultInfo.LConnection.IsVisible = false;
            defaultInfo.TConnection.IsVisible = false;
            defaultInfo.VConnection.IsVisible = false;

            defaultInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prefixes each listed node's current preview key, so a node holding key K leaves with
            // FloorK. The result depends on the key already stored. Brace and the
            // additional-element, hole and detail nodes keep their keys unchanged.
            var prefix = "Floor";
            defaultInfo.WallFraming.PreviewResourceImage = prefix + defaultInfo.WallFraming.PreviewResourceImage;
            defaultInfo.WindowFraming.PreviewResourceImage = prefix + defaultInfo.WindowFraming.PreviewResourceImage;
            defaultInfo.DoorFraming.PreviewResourceImage = prefix + defaultInfo.DoorFraming.PreviewResourceImage;
            defaultInfo.OpeningFraming.PreviewResourceImage = prefix + defaultInfo.OpeningFraming.PreviewResourceImage;
            defaultInfo.LConnection.PreviewResourceImage = prefix + defaultInfo.LConnection.PreviewResourceImage;
            defaultInfo.TConnection.PreviewResourceImage = prefix + defaultInfo.TConnection.PreviewResourceImage;
            defaultInfo.FConnection.PreviewResourceImage = prefix + defaultInfo.FConnection.PreviewResourceImage;
            defaultInfo.VConnection.PreviewResourceImage = prefix + defaultInfo.VConnection.PreviewResourceImage;
            defaultInfo.Ridge.PreviewResourceImage = prefix + defaultInfo.Ridge.PreviewResourceImage;
            defaultInfo.Nogging.PreviewResourceImage = prefix + defaultInfo.Nogging.PreviewResourceImage;
            defaultInfo.Nogging2.PreviewResourceImage = prefix + defaultInfo.Nogging2.PreviewResourceImage;
            defaultInfo.VerticalNogging.PreviewResourceImage = prefix + defaultInfo.VerticalNogging.PreviewResourceImage;
            defaultInfo.Brace.PreviewResourceImage = defaultInfo.Brace.PreviewResourceImage;

            return defaultInfo;
        }

        /// <summary>
        /// Same preset as GetFloorInfo, but with Ft RoofFrame, the RoofFrame icon folder and the
        /// Roof preview prefix. The host-type constructor copies from it for roof hosts.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Uses the parameterless constructor for the same reason as GetFloorInfo: the
            // host-type constructor calls this method.
            var defaultInfo = new TreeNodesInfoVM();
            defaultInfo.Ft = FrameHostType.RoofFrame;
            defaultInfo.Ct = Config.ConfigurationType.Wood;
            defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            defaultInfo.WallFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            defaultInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            defaultInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            defaultInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            defaultInfo.LConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            defaultInfo.TConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            defaultInfo.FConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            defaultInfo.VConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            defaultInfo.Ridge.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            defaultInfo.Brace.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            defaultInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            defaultInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            defaultInfo.CutOpenings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            defaultInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            defaultInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            defaultInfo.VertHolesElements.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            defaultInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            defaultInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            // The detail and service-hole captions reuse the Floor-suffixed localization keys, so
            // roofs and floors show the same captions for these nodes.
            defaultInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            defaultInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            defaultInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            defaultInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            defaultInfo.WindowFraming.IsVisible = true;
            defaultInfo.DoorFraming.IsVisible = false;
            defaultInfo.Ridge.IsVisible = true;
            defaultInfo.LConnection.IsVisible = false;
            defaultInfo.TConnection.IsVisible = false;
            defaultInfo.VConnection.IsVisible = false;

            // The ridge caption also shares the floor ridge key.
            defaultInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Worked example: a node holding preview key K leaves this method with RoofK.
            var prefix = "Roof";
            defaultInfo.WallFraming.PreviewResourceImage = prefix + defaultInfo.WallFraming.PreviewResourceImage;
            defaultInfo.WindowFraming.PreviewResourceImage = prefix + defaultInfo.WindowFraming.PreviewResourceImage;
            defaultInfo.DoorFraming.PreviewResourceImage = prefix + defaultInfo.DoorFraming.PreviewResourceImage;
            defaultInfo.OpeningFraming.PreviewResourceImage = prefix + defaultInfo.OpeningFraming.PreviewResourceImage;
            defaultInfo.LConnection.PreviewResourceImage = prefix + defaultInfo.LConnection.PreviewResourceImage;
            defaultInfo.TConnection.PreviewResourceImage = prefix + defaultInfo.TConnection.PreviewResourceImage;
            defaultInfo.FConnection.PreviewResourceImage = prefix + defaultInfo.FConnection.PreviewResourceImage;
            defaultInfo.VConnection.PreviewResourceImage = prefix + defaultInfo.VConnection.PreviewResourceImage;
            defaultInfo.Ridge.PreviewResourceImage = prefix + defaultInfo.Ridge.PreviewResourceImage;
            defaultInfo.Nogging.PreviewResourceImage = prefix + defaultInfo.Nogging.PreviewResourceImage;
            defaultInfo.Nogging2.PreviewResourceImage = prefix + defaultInfo.Nogging2.PreviewResourceImage;
            defaultInfo.VerticalNogging.PreviewResourceImage = prefix + defaultInfo.VerticalNogging.PreviewResourceImage;
            defaultInfo.Brace.PreviewResourceImage = defaultInfo.Brace.PreviewResourceImage;

            return defaultInfo;
        }

        /// <summary>
        /// Returns the wood-log preset on a wall-frame base. It shows all four connection nodes and
        /// hides brace, ridge, cut openings and the hole and detail nodes. GetSidingInfo builds on
        /// this result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Because the host is WallFrame, the constructor skips the floor/roof takeover and the
            // non-wall nogging icon rewrite, and Ft stays WallFrame.
            var defaultInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            defaultInfo.Ct = Config.ConfigurationType.WoodLog;
            // Log icons come from the Tree\\Log folder, and CommonSettings previews the
            // LogWallFrame key.
            defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            defaultInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";

            defaultInfo.WallFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            defaultInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            defaultInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

            defaultInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            defaultInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

            defaultInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            defaultInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

            defaultInfo.LConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            defaultInfo.TConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            defaultInfo.FConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            defaultInfo.VConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            defaultInfo.Ridge.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            // The three nogging nodes all preview the shared LogOpeningFrame key; their icons are
            // set separately.
            defaultInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            defaultInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            defaultInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed, non-localized caption. GetSidingInfo replaces it with a localized one.
            defaultInfo.Nogging.DisplayName = "Wood Log";
            defaultInfo.Brace.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // Visibility here is fixed. Unlike the siding and batten presets, this method does not
            // consult IsConcreteVisible.
            defaultInfo.Brace.IsVisible = false;
            defaultInfo.Ridge.IsVisible = false;
            defaultInfo.LConnection.IsVisible = true;
            defaultInfo.TConnection.IsVisible = true;
            defaultInfo.VConnection.IsVisible = true;
            defaultInfo.FConnection.IsVisible = true;

            defaultInfo.CutOpenings.IsVisible = false;
            defaultInfo.HorAdditionalElements.IsVisible = true;
            defaultInfo.DetailsOnStud.IsVisible = false;
            defaultInfo.VerAdditionalElements.IsVisible = true;
            defaultInfo.VertHolesElements.IsVisible = false;
            defaultInfo.DetailsOnHorElements.IsVisible = false;

            // Overwrites the LogOpeningFrame key assigned to DoorFraming above; this later value
            // is the one the preset returns.
            defaultInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            defaultInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Replaces the Log-folder Nogging2 icon set above with the shared Tree\\Noging.png
            // icon; this later assignment is the one kept.
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return defaultInfo;
        }

        /// <summary>
        /// Returns a nailer preset on a wall-frame base, with Ct set to the given configuration
        /// type and icons from the Nail folder. Apart from CommonSettings, the preview keys stay as
        /// the constructor produced them.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType ct)
        {
            var defaultInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            defaultInfo.Ct = ct;

            defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            defaultInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            defaultInfo.WallFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            defaultInfo.WindowFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";

            defaultInfo.DoorFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";

            defaultInfo.OpeningFraming.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";

            defaultInfo.LConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            defaultInfo.TConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            defaultInfo.FConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            defaultInfo.VConnection.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            defaultInfo.Ridge.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            defaultInfo.Brace.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            defaultInfo.Brace.IsVisible = false;

            // Horizontal nogging visibility comes from IsConcreteVisible, so it depends on global
            // state and not on the configuration passed in.
            defaultInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(defaultInfo.Ct);
            defaultInfo.Nogging2.IsVisible = true;
            defaultInfo.TConnection.IsVisible = false;
            defaultInfo.DetailsOnStud.IsVisible = false;

            defaultInfo.CutOpenings.IsVisible = false;
            defaultInfo.HorAdditionalElements.IsVisible = true;
            defaultInfo.VerAdditionalElements.IsVisible = true;
            defaultInfo.VertHolesElements.IsVisible = false;
            defaultInfo.DetailsOnHorElements.IsVisible = false;
            // Reverses the hide applied to TConnection a few lines up, so the nailer preset shows
            // it.
            defaultInfo.TConnection.IsVisible = true;
            return defaultInfo;
        }

        /// <summary>
        /// Returns the vertical-siding preset: the full siding preset for the host, with Ct
        /// VerticalSiding and VerticalSiding preview keys and icons on top. Visibility is inherited
        /// from GetSidingInfo unchanged.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // GetSidingInfo itself starts from GetLogInfo, so this result carries the log, siding
            // and vertical-siding layers in that order.
            var defaultInfo = GetSidingInfo(ft);
            defaultInfo.Ct = Config.ConfigurationType.VerticalSiding;
            defaultInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            defaultInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            defaultInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            defaultInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            defaultInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            defaultInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // Replaces whatever Nogging2 icon GetSidingInfo chose, including the Flooring-folder
            // icon for floor and roof hosts.
            defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            defaultInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            defaultInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            // Two assignments in a row; VerticalNoging.png from the next line is the icon kept.
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings reuses the vertical nogging icon.
            defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return defaultInfo;
        }

        /// <summary>
        /// Returns the siding preset on top of GetLogInfo. Floor and roof hosts switch to a
        /// flooring layout with Flooring icon folders, longitudinal and transverse captions, and
        /// most connections hidden. Walls get vertical siding icons and log preview keys. After the
        /// branch, shared visibility for the hole, detail, ridge and brace nodes is applied to both
        /// cases.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var defaultInfo = GetLogInfo(ft);
            defaultInfo.Ct = Config.ConfigurationType.Siding;
            defaultInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            defaultInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");

            defaultInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Every host other than WallFrame takes this branch. RoofFrame picks the Roof prefix,
            // and every other non-wall host falls back to Floor.
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prefix = "Roof";

                // Icons come from the {prefix}_Flooring folder, for example
                // Roof_Flooring\\Common_Settings.png for a roof host.
                defaultInfo.CommonSettings.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                defaultInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                defaultInfo.WallFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Wall_Framing.png";
                defaultInfo.WindowFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Window_Framing.png";
                defaultInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                defaultInfo.DoorFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Door_Framing.png";
                defaultInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                defaultInfo.OpeningFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Opening_Framing.png";
                defaultInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

                defaultInfo.LConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\L_Connections.png";
                defaultInfo.TConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\T_Connections.png";
                defaultInfo.FConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Free_End_Connection.png";
                defaultInfo.VConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\V_Connections.png";
                defaultInfo.Ridge.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Ridge.png";

                defaultInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring CommonSettings icon.
                defaultInfo.Nogging.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                defaultInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                defaultInfo.Nogging2.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                defaultInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                defaultInfo.VerticalNogging.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\FLFlooring.png";
                // A fixed, non-localized caption, unlike the two flooring captions set below.
                defaultInfo.Nogging2.DisplayName = "Flooring";
                defaultInfo.Brace.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Bracing.png";
                defaultInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                defaultInfo.WallFraming.IsVisible = true;
                defaultInfo.WindowFraming.IsVisible = true;
                // In the flooring layout, ridge and horizontal nogging visibility depend on
                // IsConcreteVisible. Brace is set false here but recomputed after the branch.
                defaultInfo.DoorFraming.IsVisible = false;
                defaultInfo.LConnection.IsVisible = false;
                defaultInfo.FConnection.IsVisible = true;
                defaultInfo.Ridge.IsVisible = IsRidgeVisible(defaultInfo.Ct);

                defaultInfo.VConnection.IsVisible = false;
                defaultInfo.TConnection.IsVisible = false;
                defaultInfo.Nogging2.IsVisible = true;
                defaultInfo.Brace.IsVisible = false;
                defaultInfo.VerticalNogging.IsVisible = true;
                defaultInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(defaultInfo.Ct);

                defaultInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                defaultInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // These three icons come from the plain {prefix}Frame folder (for example
                // FloorFrame\\AddVer.png), the same folder GetFloorInfo and GetRoofInfo use, and
                // not from the Flooring folder.
                defaultInfo.VerAdditionalElements.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\AddVer.png";
                defaultInfo.HorAdditionalElements.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\AddHor.png";
                defaultInfo.CutOpenings.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\CutOpenings.png";
            }
            else
            {
                // For wall siding, vertical nogging uses the VerticalSiding icons and previews,
                // and the connection previews take the log keys.
                defaultInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                defaultInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";

                defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                // Overwrites the VerticalSiding\\Noging.png icon assigned a few lines up; this one
                // is kept.
                defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                defaultInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                defaultInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                defaultInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                defaultInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                defaultInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

                defaultInfo.LConnection.IsVisible = true;
                defaultInfo.FConnection.IsVisible = true;
                defaultInfo.Ridge.IsVisible = IsRidgeVisible(defaultInfo.Ct);
                defaultInfo.TConnection.IsVisible = true;
            }
            // Applied to both branches after the host-specific settings, so these values win over
            // anything set inside the branches.
            defaultInfo.CutOpenings.IsVisible = true;
            // Recomputes the value each branch already set; both use the same IsConcreteVisible
            // result.
            defaultInfo.Ridge.IsVisible = IsRidgeVisible(defaultInfo.Ct);
            defaultInfo.HorAdditionalElements.IsVisible = true;
            defaultInfo.VerAdditionalElements.IsVisible = true;
            // For floor and roof hosts this replaces the false set in the flooring branch, so the
            // brace node is shown whenever IsConcreteVisible is true.
            defaultInfo.Brace.IsVisible = IsBraceVisible(defaultInfo.Ct);
            defaultInfo.DetailsOnStud.IsVisible = false;
            defaultInfo.VertHolesElements.IsVisible = false;
            defaultInfo.DetailsOnHorElements.IsVisible = false;

            return defaultInfo;
        }

        /// <summary>
        /// Each of these three helpers takes a configuration type but returns only
        /// IsConcreteVisible(). Ridge, brace and horizontal nogging visibility therefore all follow
        /// the same global state.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct) => IsConcreteVisible();

        private static bool IsBraceVisible(Config.ConfigurationType ct) => IsConcreteVisible();

        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct) => IsConcreteVisible();

        /// <summary>
        /// Returns false only when the concrete tool is active and OPEN_ALL_TREE is off; every
        /// other combination returns true. The state is read at call time, so a factory's result
        /// reflects the global state at the moment it ran.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Returns the batten preset: the siding preset for the host with Ct Batting and Batten
        /// preview keys. Floor and roof hosts get {prefix}_Batten icons, a Horizontal Nailer
        /// caption and most connections hidden. Walls get the HorizontalNailer icons and localized
        /// nailer captions. The VerticalNogging caption is set last for both cases.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Any visibility not changed below comes from GetSidingInfo unchanged, including cut
            // openings, additional elements, brace and details.
            var defaultInfo = GetSidingInfo(ft);
            defaultInfo.Ct = Config.ConfigurationType.Batting;
            defaultInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            defaultInfo.Nogging.DisplayName = "Horizontal Siding";

            // Every framing, nogging and connection node previews the same BattenOpeningFrame key.
            // The non-wall branch then moves the L, T and F connections to BattenFreeEnd.
            defaultInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            defaultInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Same host rule as GetSidingInfo: RoofFrame uses Roof, and any other non-wall host
            // uses Floor.
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prefix = "Roof";

                // For example, a floor host reads Floor_Batten\\Common_Settings.png.
                defaultInfo.CommonSettings.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Common_Settings.png";
                defaultInfo.WallFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Wall_Framing.png";
                defaultInfo.WindowFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Window_Framing.png";
                defaultInfo.DoorFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Door_Framing.png";
                defaultInfo.OpeningFraming.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Opening_Framing.png";
                defaultInfo.LConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\L_Connections.png";
                defaultInfo.TConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\T_Connections.png";
                defaultInfo.FConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Free_End_Connection.png";
                defaultInfo.VConnection.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\V_Connections.png";
                defaultInfo.Ridge.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Ridge.png";
                defaultInfo.Nogging.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                defaultInfo.Nogging2.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                // VerticalNogging is the one icon here taken from {prefix}Frame (for example
                // RoofFrame\\ContinuousNoging.png) rather than from the Batten folder.
                defaultInfo.VerticalNogging.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\ContinuousNoging.png";
                defaultInfo.Brace.ResourceImage = $"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Bracing.png";
                defaultInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                // A fixed caption; the wall branch uses localized nailer captions instead.
                defaultInfo.Nogging.DisplayName = "Horizontal Nailer";
                defaultInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                defaultInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                defaultInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
                defaultInfo.WallFraming.IsVisible = true;
                defaultInfo.LConnection.IsVisible = false;
                defaultInfo.FConnection.IsVisible = true;
                defaultInfo.Ridge.IsVisible = IsRidgeVisible(defaultInfo.Ct);

                defaultInfo.TConnection.IsVisible = false;
                // Hides Nogging2, which the flooring branch of GetSidingInfo had shown.
                defaultInfo.Nogging2.IsVisible = false;
                defaultInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // For wall battens, vertical nogging uses the log secondary-nogging icon.
                defaultInfo.VerticalNogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                defaultInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                defaultInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                // Nogging's icon is assigned twice in a row. The HorizontalNailer icon on the next
                // line is the one kept, and CommonSettings reuses it.
                defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                defaultInfo.Nogging.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                defaultInfo.CommonSettings.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                defaultInfo.Nogging2.ResourceImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                defaultInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                defaultInfo.LConnection.IsVisible = true;
                defaultInfo.FConnection.IsVisible = true;
                defaultInfo.Ridge.IsVisible = IsRidgeVisible(defaultInfo.Ct);
            }
            // Overwrites both the siding caption and the flooring longitudinal caption with the
            // vertical-nogging caption.
            defaultInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return defaultInfo;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference onto treeInfo. The nodes are shared rather than
        /// cloned, so a later change through either instance shows in both. A null target is
        /// ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM treeInfo)
        {
            if (treeInfo != null)
            {
                // In the host-type constructor, this is how the floor or roof preset takes over:
                // the target's fields then hold the factory's nodes.
                treeInfo.Ct = this.Ct;
                treeInfo.Ft = this.Ft;
                treeInfo.CommonSettings = this.CommonSettings;
                treeInfo.WallFraming = this.WallFraming;
                treeInfo.WindowFraming = this.WindowFraming;
                treeInfo.DoorFraming = this.DoorFraming;
                treeInfo.OpeningFraming = this.OpeningFraming;
                treeInfo.LConnection = this.LConnection;
                treeInfo.TConnection = this.TConnection;
                treeInfo.FConnection = this.FConnection;
                treeInfo.VConnection = this.VConnection;
                treeInfo.Ridge = this.Ridge;
                treeInfo.Nogging = this.Nogging;
                treeInfo.Nogging2 = this.Nogging2;
                treeInfo.VerticalNogging = this.VerticalNogging;
                treeInfo.Brace = this.Brace;
                treeInfo.CutOpenings = this.CutOpenings;
                treeInfo.HorAdditionalElements = this.HorAdditionalElements;
                treeInfo.VerAdditionalElements = this.VerAdditionalElements;
                treeInfo.VertHolesElements = this.VertHolesElements;
                treeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                treeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Copies each node's caption and icon, and its visibility unless OPEN_ALL_TREE is set,
        /// onto the tab whose TAG matches. Each lookup has its own try, so one failure does not
        /// skip the rest. A null collection makes every FirstOrDefault throw, so nothing changes. A
        /// TAG with no tab gives null, which the private overload ignores. When two tabs share a
        /// TAG, only the first is updated.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs)
        {
            try
            {
                // The lambda compares TAG with string ==, which is ordinal and case-sensitive, so
                // a tab's tag must match exactly.
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            try
            {
                // The Bridging and Bridging2 tabs take their values from the same Nogging and
                // Nogging2 nodes as the Nogging tabs, so both pairs get identical caption, icon
                // and visibility.
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab tag here is VerHoleElements, which differs from the property name
                // VertHolesElements; a tab must carry this exact tag to be updated.
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Copies one node onto one tab. A null tab is ignored. A null node throws on its first
        /// read, which is caught before anything is written.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE on, the tab's visibility is left as it is, whatever the
                    // node says.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview-image key: a prefix chosen from Ct (and from
        /// Ft for Wood) followed by a fixed key name. Window, opening and door tags have their own
        /// stud tables and fall back to the node's stored key for unlisted stud types. All other
        /// tags share one table.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // The prefix stays empty for Wood on a wall and for any configuration not listed,
            // which gives the bare key names.
            var prefix = "";
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;

                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;

                case Config.ConfigurationType.Batting:
                    // This prefix contains a space. For example, KingStud on a window tag gives
                    // "Horizontal NailerWindowFraming_King_Studs".
                    prefix = "Horizontal Nailer";
                    break;

                // Wood on any non-wall host, roof included, gets the Floor prefix. For example, Ct
                // Wood, Ft RoofFrame, tag WindowFraming and KingStud return
                // FloorWindowFraming_King_Studs.
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                        prefix = "Floor";
                    break;
            }
            try
            {
                // Every path inside this switch returns, so the final return below is reached only
                // when something in the try throws, for example a null node property.
                switch (tag)
                {
                    case "WindowFraming":
                    case "OpeningFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";

                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";

                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";

                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";

                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";

                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";

                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";

                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                        }

                        // Unlisted stud types, including VerticalStud and NoggingStud, return the
                        // window node's stored key without adding the Ct prefix. This also applies
                        // to OpeningFraming tags.
                        return WindowFraming.PreviewResourceImage;

                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";

                            // The door table reuses the window sill key. It has no bottom cripple
                            // or bottom trimmer entries, so those stud types fall through to the
                            // door node's key.
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";

                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";

                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";

                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";

                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                        }

                        return DoorFraming.PreviewResourceImage;

                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";

                            // Bottom plates are split again by the tag itself: Bottom_Plate_Cut
                            // and Bottom_Plate__Not_Cut (with a double underscore) select their
                            // own keys, and any other tag selects the plain bottom plate key.
                            case StudType.BottomStud:

                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }

                            // The tag itself becomes the key name; for example, Ct WoodLog with
                            // tag Nogging gives LogNogging.
                            case StudType.NoggingStud:
                                return prefix + tag;

                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";

                            // WallEndFEnd and every unlisted stud type fall to prefix +
                            // OpeningFrame, which is plain OpeningFrame for Wood on a wall.
                            case StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch { }

            // Reached only after an exception above; OpeningFraming's stored key is the fallback.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the items in each tab from their stud type, appending a nogging numeral or block
        /// index, and walks one level into double-tab opening providers to rename their nested
        /// providers. Errors are swallowed at three levels: the whole call, each tab, and each
        /// double-tab walk. A failure partway through a tab leaves the earlier items renamed and
        /// moves on to the next tab.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            // Tabs with a null provider collection, or with one of these detail
                            // and additional-element tags, keep all their item names.
                            if (tab?.RuleParamProvider != null
                                && tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements"
                                && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails"
                                && tab.TAG != "HorAdditionalElements")
                                foreach (var item in tab.RuleParamProvider)
                                {
                                    // Items tagged CustomDisplayName are skipped entirely,
                                    // including the double-tab walk below.
                                    if (item.TAG == "CustomDisplayName")
                                        continue;
                                    // Items with these three tags keep their own names, but they
                                    // still go through the double-tab check below.
                                    if (item.TAG != "CustomHeaderSill" && item.TAG != "JoinedOpeningBottomTrimmer" && item.TAG != "JoinedTrimmerCustomType")
                                    {
                                        string tabName = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);

                                        // Nogging items get the GetRomanNumberFromIndexSkipFirst
                                        // suffix for their Index, and block items get their
                                        // GetIndexString suffix, both appended to the base name.
                                        if (item is NoggingInfoVM nogging)
                                            item.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                        else if (item is NoggingBlockVm block) item.DisplayName = tabName + block.GetIndexString();
                                        else item.DisplayName = tabName;
                                    }

                                    if (item is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                    {
                                        try
                                        {
                                            foreach (var parameter in doubleTabProvider.RuleParameters)
                                            {
                                                // Only parameters whose value is an
                                                // ObservableCollectionEx of
                                                // IRuleParameterExtendedProvider are walked; other
                                                // parameter values are ignored.
                                                if (parameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> providers)
                                                {
                                                    foreach (var provider in providers)
                                                    {
                                                        if (provider == null)
                                                            continue;
                                                        // The nested walk skips only these two tags. Nested
                                                        // providers tagged JoinedOpeningBottomTrimmer or
                                                        // JoinedTrimmerCustomType are therefore renamed,
                                                        // unlike at the outer level.
                                                        if (provider.TAG == "CustomHeaderSill" || provider.TAG == "CustomDisplayName")
                                                            continue;
                                                        string nestedTabName = GetTabName(Ct, provider.TAG, provider.GroupName, provider.StudsType, mt);

                                                        if (provider is NoggingInfoVM nestedNogging)
                                                            provider.DisplayName = nestedTabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nestedNogging.Index);
                                                        else if (provider is NoggingBlockVm block) provider.DisplayName = nestedTabName + block.GetIndexString();
                                                        else provider.DisplayName = nestedTabName;
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Resolves an item's display name. For a stud type other than INVALID it asks
        /// StudTypeUtilities.GetEnumName with the configuration, material and tag. A blank result,
        /// an INVALID stud type or an exception all fall back to defaultValue, which both callers
        /// pass as the item's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    var tabName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(tabName))
                        return tabName;
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
