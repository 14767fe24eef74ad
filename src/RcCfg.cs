using System;

namespace ecfg
{
    /// <summary>
    /// The logger settings kept in an .ecfg file (DataElt.codeingEcfg/decodeEcfg): filled from the
    /// setup screen or from the file, and put back on the screen.
    /// </summary>
    public class RcCfg
    {
        public string TravelID, TravelDSC, Interval, Password, StartDelay, TimeZone, TemeratureUnit, Regulate;
        public int ProbeType, PasswordAllow, StartMode, MultipleStartAllow, PauseAllow, TemporaryPDF, DisplayTime, PdfLanguage, ProductAttr, BufferRing, AlarmMode;
        public DateTime StartTime;

        /// <summary>Stop modes, one digit each, in the order of RCParameter.StopModeSet.</summary>
        public int[] StopSet;

        public string AlarmValueUp1, AlarmValueUp2, AlarmValueUp3, AlarmValueDown1, AlarmValueDown2, AlarmValueUp1H, AlarmValueDown1H;
        public string AlarmDelayUp1, AlarmDelayUp2, AlarmDelayUp3, AlarmDelayDown1, AlarmDelayDown2, AlarmDelayUp1H, AlarmDelayDown1H;
        public int AlarmTypeUp1, AlarmTypeUp2, AlarmTypeUp3, AlarmTypeDown1, AlarmTypeDown2, AlarmTypeUp1H, AlarmTypeDown1H;
        public string AlarmCheckH1, AlarmCheckH2, AlarmCheckH3, AlarmCheckL1, AlarmCheckL2, AlarmCheckHH, AlarmCheckLH;

        public RcCfg()
        {
            StopSet = new int[3];
        }
    }
}
