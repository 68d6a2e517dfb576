/*
 * Holds a robot's type, part counts, feature flags, an identifier and its component list, which
 * XML serialization writes as an "Interface" element of "RE_Component" items.
 */
using System;
using System.Collections.Generic;

namespace CS.Base.RobotDesign
{
    public class RE_Interface
    {
        public RobotType type;
        /// <summary>
        /// Counts start at zero and flags at false until set.
        /// </summary>
        public int color_sensor_number = 0;
        public int ultra_sonic_number = 0;
        public int led_number = 0;
        public int brightness_sensor_number = 0;
        public int linker_number = 0;
        public bool bTilt = false;
        public bool bGyro = false;
        public bool bTime = false;
        public bool bCompass = false;
        public Guid InterfaceID;

        [System.Xml.Serialization.XmlArray("Interface")]
        [System.Xml.Serialization.XmlArrayItem("RE_Component", typeof(RE_Component))]
        public List<RE_Component> Components = new List<RE_Component>();
    }
}
