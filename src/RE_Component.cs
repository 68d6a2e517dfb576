/*
 * Describes one robot part as an object for a property grid, where the Category, Description and
 * ReadOnly attributes group and lock its fields. Init resets every field for a chosen
 * COMPONENT_ENUM value, then sets the parent, default name and direction and creates the wheel,
 * linker or sensor design objects. GetCategory applies the same type tests to report which kind of
 * design the part uses. Clone copies every field into a new instance. Several tests compare
 * COMPONENT_ENUM values with < and >, so they depend on the declaration order of that enum.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CS.Base.RobotDesign
{
    public class RE_Component
    {

        /// <summary>
        /// Defaults to Chassis, so a component that never went through Init reports itself as
        /// Chassis through ToString.
        /// </summary>
        COMPONENT_ENUM _Component = COMPONENT_ENUM.Chassis;
        string _Name1 = null;
        InOut _InOut;
        int _Min = 0;
        int _Max = 0;
        string _Text = null;
        string _PictureFile = null;
        PIN_ENUM _Pin1;
        PIN_ENUM _Pin2;
        COMPONENT_ENUM _Parent;
        bool _bExisting = false;
        WheelDesign _Wheel = null;
        LinkerDesign _Linker = null;
        SensorDesign _Sensor = null;
        
        #region Property of This RE_Parameter

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The Pin1's variable name.")]
        public string Name1
        {
            get { return _Name1; }
            set { _Name1 = value; }
        }

        [ReadOnly(true)]
        [Category("Basic")]
        [Description("Whether this component is existing.")]
        public bool bExisting
        {
            get { return _bExisting; }
            set { _bExisting = value; }
        }

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The wheel shape design")]
        public WheelDesign Wheel
        {
            get { return _Wheel; }
            set { _Wheel = value; }
        }

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The joint design")]
        public LinkerDesign Linker
        {
            get { return _Linker; }
            set { _Linker = value; }
        }

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The sensor design")]
        public SensorDesign Sensor
        {
            get { return _Sensor; }
            set { _Sensor = value; }
        }

        /// <summary>
        /// Returns the component type's enum name, which is the text a list or property grid shows
        /// for this item.
        /// </summary>
        public override string ToString()
        {
            return _Component.ToString();
        }

        /// <summary>
        /// Scalar and string fields are assigned directly, while each design object is copied
        /// through its own Clone so the copy does not hold the source's reference; a null design
        /// stays null in the copy.
        /// </summary>
        public RE_Component Clone()
        {
            RE_Component aClone = new RE_Component();
            aClone.Component = _Component;
            aClone.Name1 = _Name1;
            aClone.bExisting = _bExisting;
            aClone.InOut = _InOut;
            aClone.Max = _Max;
            aClone.Min = _Min;
            aClone.PictureFile = _PictureFile;
            aClone.Text = _Text;
            aClone.Pin1 = _Pin1;
            aClone.Pin2 = _Pin2;
            aClone.Parent = _Parent;
            if (_Sensor != null)
                aClone.Sensor = _Sensor.Clone();
            if (_Linker != null)
                aClone.Linker = _Linker.Clone();
            if (_Wheel != null)
                aClone.Wheel = _Wheel.Clone(); 
            return aClone;
        }

        [Category("Basic")]
        [Description("In or Out type of the parameter")]
        public InOut InOut
        {
            set { _InOut = value; }
            get { return _InOut; }
        }

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The PIN that is connected to this componnenet")]
        public PIN_ENUM Pin1
        {
            set { _Pin1 = value; }
            get { return _Pin1; }
        }

        [ReadOnly(false)]
        [Category("Basic")]
        [Description("The PIN that is connected to this componnenet")]
        public PIN_ENUM Pin2
        {
            set { _Pin2 = value; }
            get { return _Pin2; }
        }

        [Category("Basic")]
        [Description("The component type")]
        public COMPONENT_ENUM Component
        {
            set { _Component = value; }
            get { return _Component; }
        }

        [ReadOnly(true)]
        [Category("Basic")]
        [Description("The PIN that is connected to its parent")]
        public COMPONENT_ENUM Parent
        {
            set { _Parent = value; }
            get { return _Parent; }
        }

        /// <summary>
        /// Supplies the open-file dialog used by the PictureFile property's editor, limiting the
        /// list to common image extensions with an all-files fallback.
        /// </summary>
        internal class PictureFileNameEditor : FileNameEditor
        {
            protected override void InitializeDialog(OpenFileDialog openFileDialog)
            {
                base.InitializeDialog(openFileDialog);
                openFileDialog.Filter = "Picture File|*.bmp;*.jpg;*.png;*.gif|All File(*.*)|*.*";
                openFileDialog.Title = "Select Picture File";
                // Only one existing file can be picked, and RestoreDirectory puts the working
                // directory back after the dialog closes.
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;
                openFileDialog.RestoreDirectory = true;
            }
        }

        [Editor(typeof(PictureFileNameEditor), typeof(UITypeEditor))]
        [ReadOnly(true)]
        [Category("Display")]
        [Description("The picture file related to the parameter")]
        public string PictureFile
        {
            set { _PictureFile = value; }
            get { return _PictureFile; }
        }

        [ReadOnly(false)]
        [Category("Display")]
        [Description("The comment of the parameteror")]
        public string Text
        {
            set { _Text = value; }
            get { return _Text; }
        }

        [ReadOnly(true)]
        [Category("Range")]
        [Description("The Range of the parameteror")]
        public int Min
        {
            set { _Min = value; }
            get { return _Min; }
        }

        [ReadOnly(true)]
        [Category("Range")]
        [Description("The Range of the parameteror")]
        public int Max
        {
            set { _Max = value; }
            get { return _Max; }
        }

        /// <summary>
        /// Overwrites every field, so any earlier settings, design objects included, are discarded
        /// and the component gets the defaults for its type.
        /// </summary>
        public void Init(COMPONENT_ENUM ce)
        {
            _Min = 0;
            _Max = 0;
            _InOut = InOut.None;
            _bExisting = false;
            
            
            // Chassis is the root and gets no parent, and every other type is attached to Chassis.
            if (ce != COMPONENT_ENUM.Chassis)
                _Parent = COMPONENT_ENUM.Chassis;
            else
                _Parent = COMPONENT_ENUM.NONE;
            
            _Pin1 = PIN_ENUM.NONE;
            _Pin2 = PIN_ENUM.NONE;
            _Component = ce;
            _Text = null;
            _PictureFile = null;
            _Linker = null;
            _Wheel = null;
            _Sensor = null;

            // The variable name starts as the enum's name, for example "CasterWheel".
            _Name1 = _Component.ToString();
            

            if (_Component == COMPONENT_ENUM.LED_Team)
                _Sensor = new SensorDesign();
            if (_Component == COMPONENT_ENUM.CasterWheel)
                _Wheel = new WheelDesign();
            if (_Component == COMPONENT_ENUM.Chassis)
                _Linker = new LinkerDesign();
            // Range checks use the enum's declaration order, so every type declared from
            // Chassis_HingJoint to Chassis_SlideJoint1D gets a linker; adding an enum member
            // inside a range changes its result here and in GetCategory.
            if (_Component >= COMPONENT_ENUM.Chassis_HingJoint & _Component <= COMPONENT_ENUM.Chassis_SlideJoint1D)
                _Linker = new LinkerDesign();
            if (_Component >= COMPONENT_ENUM.CasterWheel & _Component <= COMPONENT_ENUM.WheelZtoSteer)
                _Wheel = new WheelDesign();

            _Sensor = new SensorDesign();
            
            // Direction also follows declaration order: types up to and including OpenCamera get
            // None, types after OpenCamera but before Volume get Out, and Volume and everything
            // after it get In.
            if (Component <= COMPONENT_ENUM.OpenCamera)
                _InOut = InOut.None;
            else if (Component < COMPONENT_ENUM.Volume)
                _InOut = InOut.Out;
            else
                _InOut = InOut.In;
        }        

        /// <summary>
        /// Tests run in order and the first match wins, so a type in the wheel range returns Wheel
        /// and a type that matches no test falls through to Sensor.
        /// </summary>
        public ComponentCategory GetCategory()
        {
            if (_Component == COMPONENT_ENUM.LED_Team)
                return ComponentCategory.Sensor;
            if (_Component == COMPONENT_ENUM.CasterWheel)
                return ComponentCategory.Wheel;
            if (_Component == COMPONENT_ENUM.Chassis)
                return ComponentCategory.Linker;
            if (_Component >= COMPONENT_ENUM.Chassis_HingJoint & _Component <= COMPONENT_ENUM.Chassis_SlideJoint1D)
                return ComponentCategory.Linker;
            if (_Component >= COMPONENT_ENUM.CasterWheel & _Component <= COMPONENT_ENUM.WheelZtoSteer)
                return ComponentCategory.Wheel;

            // Anything not matched above, LED_Team included, is reported as Sensor.
            return ComponentCategory.Sensor;
        }

        #endregion
    }
}
