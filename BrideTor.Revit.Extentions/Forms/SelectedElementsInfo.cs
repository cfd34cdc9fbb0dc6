namespace BrideTor.Revit.Extentions.Forms {
    using Autodesk.Revit.DB;

    /// <summary>
    /// Класс информации выделенных элементов
    /// </summary>
    public class SelectedElementsInfo {
        /// <summary>
        /// Идентификатор элемента
        /// </summary>
        private ElementId _id;

        /// <summary>
        /// Точка вставки
        /// </summary>
        private XYZ _insertionPoint;

        /// <summary>
        /// Основа для элемента
        /// </summary>
        private Element _host;

        /// <summary>
        /// Ориентация воздуховода
        /// </summary>
        private XYZ _facingOrientation;

        /// <summary>
        /// Ориентация относительно основы семейства
        /// </summary>
        private XYZ _handOrientation;

        /// <summary>
        /// Угол поворота элемента в проекте
        /// </summary>
        private double _rotation;
        /// <summary>
        /// Ориентация относительно основы семейства
        /// </summary>
        public XYZ HandOrientation {
            get => _handOrientation;
            // Any value is accepted, including null, and it is not normalised.
            set => _handOrientation = value;
        }

        /// <summary>
        /// Ориентация воздуховода
        /// </summary>
        public XYZ FacingOrientation {
            get => _facingOrientation;
            set => _facingOrientation = value;
        }

        /// <summary>
        /// Угол поворота элемента в проекте
        /// </summary>
        public double Rotation {
            get => _rotation;
            set => _rotation = value;
        }

        /// <summary>
        /// Основа для элемента
        /// </summary>
        public Element Host {
            get => _host;
            // The element object itself is kept, not its id, so this value belongs to the document
            // it was taken from.
            set => _host = value;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">Идентификатор элемента</param>
        /// <param name="insertionPoint">Точка вставки элемента</param>
        /// <param name="host">Основа для элемента</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host) {
            // This constructor sets only the id, the point and the host. FacingOrientation and
            // HandOrientation stay null and Rotation stays 0 until they are set, so callers must
            // check for null and cannot tell an unset rotation from a real zero.
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">Идентификатор элемента</param>
        /// <param name="insertionPoint">Точка вставки элемента</param>
        /// <param name="host">Основа для элемента</param>
        /// <param name="facing">Ориентация воздуховода</param>
        /// <param name="rotation">Угол поворота элемента в проекте</param>
        /// <param name="handOrientation">Ориентация относительно основы семейства</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation) {
            // Values are stored as given, with no null or range checks. The order is facing,
            // rotation, then handOrientation, so swapping the two XYZ arguments still compiles.
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        /// <summary>
        /// Точка вставки
        /// </summary>
        public XYZ InsertionPoint {
            get => _insertionPoint;
            set => _insertionPoint = value;
        }

        /// <summary>
        /// Идентификатор элемента
        /// </summary>
        public ElementId Id {
            get => _id;
            // Id can be replaced after construction, and nothing keeps it in step with Host or
            // InsertionPoint.
            set => _id = value;
        }
    }
}
