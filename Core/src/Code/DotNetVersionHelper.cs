using System;

namespace Core.Code
{
    public static class DotNetVersionHelper
    {
        /// <summary>
        /// ReflectionContext first shipped with 4.5, so it tells 4.5 and later from 4.0.
        /// </summary>
        public static bool IsDotNetVersion4_5()
        {
            return Environment.Version.Major == 4 && Type.GetType("System.Reflection.ReflectionContext", false) != null;
        }
    }
}
