namespace CS.Base.RobotDesign
{
    /// <summary>
    /// The wheel shape design of a part.
    /// </summary>
    public class WheelDesign
    {
        public WheelDesign Clone()
        {
            return (WheelDesign)MemberwiseClone();
        }
    }

    /// <summary>
    /// The joint design of a part.
    /// </summary>
    public class LinkerDesign
    {
        public LinkerDesign Clone()
        {
            return (LinkerDesign)MemberwiseClone();
        }
    }

    /// <summary>
    /// The sensor design of a part.
    /// </summary>
    public class SensorDesign
    {
        public SensorDesign Clone()
        {
            return (SensorDesign)MemberwiseClone();
        }
    }
}
