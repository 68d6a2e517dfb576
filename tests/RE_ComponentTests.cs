/*
 * Tests how RE_Component sets defaults from its part type, how its copies get their own design
 * objects, how its category follows the enum ranges, and how RE_Interface makes a round trip
 * through XmlSerializer. Parts are built through Make, so Init runs before any assertion. The grid
 * test reads attributes through TypeDescriptor, not through instances.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using CS.Base.RobotDesign;
using Xunit;

public class RE_ComponentTests
{
    /// <summary>
    /// The constructor runs first, then Init with the type, so Parent, InOut and the design objects
    /// are set before a test reads them.
    /// </summary>
    static RE_Component Make(COMPONENT_ENUM ce)
    {
        RE_Component c = new RE_Component();
        c.Init(ce);
        return c;
    }

    [Fact]
    public void InitSetsDefaultsForTheType()
    {
        // The chassis is the root: Parent stays NONE, it carries a Linker design but no Wheel, and
        // Name1 takes the enum name.
        RE_Component chassis = Make(COMPONENT_ENUM.Chassis);
        Assert.Equal(COMPONENT_ENUM.NONE, chassis.Parent);
        Assert.NotNull(chassis.Linker);
        Assert.Null(chassis.Wheel);
        Assert.Equal(InOut.None, chassis.InOut);
        Assert.Equal("Chassis", chassis.Name1);

        // These probe the range edges: SlideJoint1D is the last joint, WheelZtoSteer the last
        // wheel, LED_Team falls after OpenCamera and so is Out, and Volume starts the In range.
        Assert.NotNull(Make(COMPONENT_ENUM.Chassis_SlideJoint1D).Linker);
        Assert.NotNull(Make(COMPONENT_ENUM.WheelZtoSteer).Wheel);
        Assert.Equal(InOut.Out, Make(COMPONENT_ENUM.LED_Team).InOut);
        RE_Component volume = Make(COMPONENT_ENUM.Volume);
        Assert.Equal(InOut.In, volume.InOut);
        Assert.Equal(COMPONENT_ENUM.Chassis, volume.Parent);
        Assert.NotNull(volume.Sensor);

        // A second Init on the same object switches its design: the Linker is cleared, a Wheel
        // appears, and Parent now reads Chassis.
        chassis.Init(COMPONENT_ENUM.CasterWheel);
        Assert.Null(chassis.Linker);
        Assert.NotNull(chassis.Wheel);
        Assert.Equal(COMPONENT_ENUM.Chassis, chassis.Parent);
    }

    [Fact]
    public void CloneKeepsTheTypeAndCopiesTheDesigns()
    {
        RE_Component joint = Make(COMPONENT_ENUM.Chassis_HingJoint);
        joint.bExisting = true;
        RE_Component copy = joint.Clone();
        Assert.Equal(COMPONENT_ENUM.Chassis_HingJoint, copy.Component);
        Assert.Equal("Chassis_HingJoint", copy.Name1);
        Assert.True(copy.bExisting);
        Assert.Equal(ComponentCategory.Linker, copy.GetCategory());
        Assert.NotNull(copy.Linker);
        // Clone must copy each design object instead of sharing it, so changing the copy's designs
        // leaves the source untouched.
        Assert.NotSame(joint.Linker, copy.Linker);
        Assert.NotSame(joint.Sensor, copy.Sensor);
        RE_Component wheel = Make(COMPONENT_ENUM.CasterWheel);
        Assert.NotSame(wheel.Wheel, wheel.Clone().Wheel);

        // A part that never ran Init has no designs, and its clone keeps all three null.
        RE_Component bare = new RE_Component().Clone();
        Assert.Null(bare.Linker);
        Assert.Null(bare.Wheel);
        Assert.Null(bare.Sensor);
    }

    [Theory]
    [InlineData(COMPONENT_ENUM.LED_Team, ComponentCategory.Sensor)]
    [InlineData(COMPONENT_ENUM.CasterWheel, ComponentCategory.Wheel)]
    [InlineData(COMPONENT_ENUM.Chassis, ComponentCategory.Linker)]
    [InlineData(COMPONENT_ENUM.Chassis_HingJoint, ComponentCategory.Linker)]
    [InlineData(COMPONENT_ENUM.WheelZtoSteer, ComponentCategory.Wheel)]
    [InlineData(COMPONENT_ENUM.Volume, ComponentCategory.Sensor)]
    public void GetCategoryFollowsTheType(COMPONENT_ENUM ce, ComponentCategory expected)
    {
        Assert.Equal(expected, Make(ce).GetCategory());
    }

    [Fact]
    public void InterfaceSavesAndLoadsAsXml()
    {
        RE_Interface robot = new RE_Interface();
        robot.Components.Add(Make(COMPONENT_ENUM.Chassis));
        robot.Components.Add(Make(COMPONENT_ENUM.CasterWheel));
        RE_Component led = Make(COMPONENT_ENUM.LED_Team);
        led.Text = "front";
        led.Max = 7;
        robot.Components.Add(led);
        robot.led_number = 1;

        XmlSerializer xs = new XmlSerializer(typeof(RE_Interface));
        StringWriter sw = new StringWriter();
        xs.Serialize(sw, robot);
        string xml = sw.ToString();
        Assert.Contains("<Interface>", xml);
        // Splitting on the tag and subtracting one counts the matches: three elements give four
        // pieces.
        Assert.Equal(3, xml.Split(new[] { "<RE_Component>" }, System.StringSplitOptions.None).Length - 1);

        RE_Interface back = (RE_Interface)xs.Deserialize(new StringReader(xml));
        Assert.Equal(1, back.led_number);
        Assert.Equal(3, back.Components.Count);
        Assert.Equal(COMPONENT_ENUM.Chassis, back.Components[0].Component);
        // The design objects and the values Init derives, such as InOut and Name1, must survive
        // the round trip.
        Assert.NotNull(back.Components[0].Linker);
        Assert.Null(back.Components[0].Wheel);
        Assert.NotNull(back.Components[1].Wheel);
        Assert.Equal(COMPONENT_ENUM.LED_Team, back.Components[2].Component);
        Assert.Equal(InOut.Out, back.Components[2].InOut);
        Assert.Equal("front", back.Components[2].Text);
        Assert.Equal(7, back.Components[2].Max);
        Assert.Equal("LED_Team", back.Components[2].Name1);
    }

    [Fact]
    public void GridSeesAttributes()
    {
        PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(RE_Component));
        // bExisting is read-only in the grid even though code can set it, while Name1 stays
        // editable.
        Assert.True(props["Parent"].IsReadOnly);
        Assert.True(props["bExisting"].IsReadOnly);
        Assert.False(props["Name1"].IsReadOnly);
        Assert.Equal("Display", props["PictureFile"].Category);
        // Editing PictureFile in the grid opens the WinForms file-name picker.
        Assert.IsAssignableFrom<FileNameEditor>(props["PictureFile"].GetEditor(typeof(UITypeEditor)));
        Assert.Equal("Volume", Make(COMPONENT_ENUM.Volume).ToString());
    }
}
