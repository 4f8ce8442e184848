/*
 * Plain data holder pairing a device platform and version string with a limitation operator and
 * kind.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class PlatformLimitation
    {
         public DevicePlatform DevicePlatform { get; set; }

        public string Version { get; set; }

        public LimitationOperator Operator { get; set; }   
        
        public LimitationKind LimitationKind { get; set; }
    }
}
