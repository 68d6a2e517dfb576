namespace CS.Base.RobotDesign
{
    /// <summary>
    /// The part types. Init and GetCategory test ranges on this order: joints lie from
    /// Chassis_HingJoint to Chassis_SlideJoint1D, wheels from CasterWheel to WheelZtoSteer; up to
    /// OpenCamera is InOut.None, after it and before Volume is Out, Volume and after is In.
    /// </summary>
    public enum COMPONENT_ENUM
    {
        NONE,
        Chassis,
        Chassis_HingJoint,
        Chassis_SlideJoint1D,
        CasterWheel,
        WheelZtoSteer,
        OpenCamera,
        LED_Team,
        Volume
    }

    public enum InOut
    {
        None,
        Out,
        In
    }

    public enum PIN_ENUM
    {
        NONE
    }

    public enum RobotType
    {
        NONE
    }

    public enum ComponentCategory
    {
        Sensor,
        Wheel,
        Linker
    }
}
