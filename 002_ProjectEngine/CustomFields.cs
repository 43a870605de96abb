/*
 * Holds user-defined data for an object in fixed slots: ten each of text, value strings, decimals,
 * dates and yes/no flags. It also defines a separate name, value and default record used as one
 * drop-down entry.
 */
using System;
using ObroBex.ProjectEngine;

namespace ObroBex.ProjectEngine
{
    public class CustomFileds
    {
        #region Text

        public string Text1;
        public string Text2;
        public string Text3;
        public string Text4;
        public string Text5;
        public string Text6;
        
        public string Text7;
        public string Text8;
        public string Text9;
        public string Text10;
        #endregion

        #region Value
        public string Value1;
        public string Value2;
        public string Value3;
        public string Value4;
        public string Value5;
        public string Value6;
        public string Value7;
        public string Value8;
        public string Value9;
        public string Value10;

        #endregion

        #region Nummber
        /// <summary>
        /// Number slots start at -999999 rather than zero; date slots start at DateTime.MinValue
        /// and text and value slots at null, because they have no initialisers.
        /// </summary>
        public decimal Number1 = -999999;
        public decimal Number2 = -999999;
        public decimal Number3 = -999999;
        public decimal Number4 = -999999;
        public decimal Number5 = -999999;
        public decimal Number6 = -999999;
        public decimal Number7 = -999999;
        public decimal Number8 = -999999;
        public decimal Number9 = -999999;
        public decimal Number10 = -999999;



        #endregion

        #region Date
        public DateTime Date1;
        public DateTime Date2;
        public DateTime Date3;
        public DateTime Date4;
        public DateTime Date5;
        public DateTime Date6;
        public DateTime Date7;
        public DateTime Date8;
        public DateTime Date9;
        public DateTime Date10;

        #endregion

        #region YesNo
        /// <summary>
        /// The false initialisers match the bool default, so flags read false until assigned.
        /// </summary>
        public bool YesNo1 = false;
        public bool YesNo2 = false;
        public bool YesNo3 = false;
        public bool YesNo4 = false;
        public bool YesNo5 = false;
        public bool YesNo6 = false;
        public bool YesNo7 = false;
        public bool YesNo8 = false;
        public bool YesNo9 = false;
        public bool YesNo10 = false;
        #endregion
    }

    /// <summary>
    /// One drop-down choice: Name and Value are free strings and IsDefault is a plain flag; nothing
    /// in this class limits a list to a single default.
    /// </summary>
    public class CustomFiledsDropDown
    {

        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsDefault { get; set; }

    }

}
