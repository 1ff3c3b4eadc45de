using LanleTro.Log;
using System;

namespace LanleTro.Math
{
    /// <summary>
    /// this class realize the unitconversion from metric system to imperial system
    /// 304.8 is calculate for 12 inch
    /// 0,3048 is calculate for 12 inch
    /// </summary>
    public static class UnitConversion
    {
        #region members

        /// <summary>
        /// 0,00328084
        /// </summary>
        private const double m_mmToFeet = 0.00328084;

        /// <summary>
        /// 304.8 is calculate for 12 inch
        /// </summary>
        private const double m_feetToMM = 304.8;
        
        /// <summary>
        /// 0,3048 is calculate for 12 inch
        /// </summary>
        private const double m_feetToM = 0.3048;

        #endregion        

        #region methods

        /// <summary>
        /// convert from mm to feet
        /// </summary>
        public static double ConvertFromMMToFeet(double inputMM)
        {
          
                    // This factor is rounded from 1/304.8, so a round trip drifts slightly. 1000
                    // mm gives 3.28084 ft, which converts back to 1000.000032 mm.
                    return (inputMM * m_mmToFeet);
          
            
        }

        /// <summary>
        /// convert from feet to mm
        /// </summary>
        public static double ConvertFromFeetToMM(double inputFeet)
        {           
                    // One foot is exactly 304.8 mm, e.g. 10 ft gives 3048 mm.
                    return (inputFeet * m_feetToMM);
        }

        public static double ConvertFromFeetToM(double inputFeet)
        {
            // For example, 2 ft gives 0.6096 m.
            return (inputFeet * m_feetToM);
        }

        #endregion       
    }
}
