using System.ComponentModel;

namespace aQ.Domain.Enums
{
    /// <summary>
    /// These numbers are stored values, so existing members must keep their numbers. None = 0 is
    /// the default value when nothing is set.
    /// </summary>
    public enum ScheduleType
    {
        None = 0,
        /// <summary>
        ///     Default type of schedule like the ones created in the Flex module schedules.
        /// </summary>
        [Description("Default type of schedule like the ones created in the Flex module schedules.")]
        Default = 1,
        /// <summary>
        ///     System type of schedule used for sessions not created with Flex module schedules.
        /// </summary>
        [Description("System type of schedule used for sessions not created with Flex module schedules.")]
        System = 2,
        /// <summary>
        ///     Sso type of schedule used for sessions created through SSO.
        /// </summary>
        [Description("Sso type of schedule used for sessions created through SSO.")]
        Sso = 3
    }
}
