/*
 * Holds the titles, enabled flags and drop-down lists for ten text, number, date and yes/no custom
 * fields, and looks them up by field name through reflection. Each lookup method takes a plain
 * field name such as "Text1" or a label like "Client(Text1)" as built by GetTextTitle, and cuts a
 * label down to the name inside the parentheses. IsEnabled reads the matching "<name>Enabled" flag
 * and GetTextList picks the drop-down list. GetTextValue uses both to turn a chosen item name into
 * its stored value. Fields are found by their names at run time, so renaming any of them changes
 * these results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ObroBex.ProjectEngine
{
    public class CustomFiledsTitles
    {
        /// <summary>
        /// The plain-named string fields (Text, Number, Date, YesNo) hold titles; GetTextTitle
        /// prints their value in front of the field name.
        /// </summary>
        public string Text1 = "";
        public string Text2 = "";
        public string Text3 = "";
        public string Text4 = "";
        public string Text5 = "";
        public string Text6 = "";
        public string Text7 = "";
        public string Text8 = "";
        public string Text9 = "";
        public string Text10 = "";

        public string Number1 = "";
        public string Number2 = "";
        public string Number3 = "";
        public string Number4 = "";
        public string Number5 = "";
        public string Number6 = "";
        public string Number7 = "";
        public string Number8 = "";
        public string Number9 = "";
        public string Number10 = "";
        public System.Decimal NumberValue1 = 0;
        public System.Decimal NumberValue2 = 0;
        public System.Decimal NumberValue3 = 0;
        public System.Decimal NumberValue4 = 0;
        public System.Decimal NumberValue5 = 0;
        public System.Decimal NumberValue6 = 0;
        public System.Decimal NumberValue7 = 0;
        public System.Decimal NumberValue8 = 0;
        public System.Decimal NumberValue9 = 0;
        public System.Decimal NumberValue10 = 0;
        public string NumberSettings1 = "";
        public string NumberSettings2 = "";
        public string NumberSettings3 = "";
        public string NumberSettings4 = "";
        public string NumberSettings5 = "";
        public string NumberSettings6 = "";
        public string NumberSettings7 = "";
        public string NumberSettings8 = "";
        public string NumberSettings9 = "";
        public string NumberSettings10 = "";

        public string Date1 = "";
        public string Date2 = "";
        public string Date3 = "";
        public string Date4 = "";
        public string Date5 = "";
        public string Date6 = "";
        public string Date7 = "";
        public string Date8 = "";
        public string Date9 = "";
        public string Date10 = "";

        public string YesNo1 = "";
        public string YesNo2 = "";
        public string YesNo3 = "";
        public string YesNo4 = "";
        public string YesNo5 = "";
        public string YesNo6 = "";
        public string YesNo7 = "";
        public string YesNo8 = "";
        public string YesNo9 = "";
        public string YesNo10 = "";
        public string YesNoSettings1 = "";
        public string YesNoSettings2 = "";
        public string YesNoSettings3 = "";
        public string YesNoSettings4 = "";
        public string YesNoSettings5 = "";
        public string YesNoSettings6 = "";
        public string YesNoSettings7 = "";
        public string YesNoSettings8 = "";
        public string YesNoSettings9 = "";
        public string YesNoSettings10 = "";

        /// <summary>
        /// IsEnabled finds these flags by appending "Enabled" to the field name. Each starts false,
        /// so a field with a flag is disabled until it is set.
        /// </summary>
        public bool Text1Enabled = false;
        public bool Text2Enabled = false;
        public bool Text3Enabled = false;
        public bool Text4Enabled = false;
        public bool Text5Enabled = false;
        public bool Text6Enabled = false;
        public bool Text7Enabled = false;
        public bool Text8Enabled = false;
        public bool Text9Enabled = false;
        public bool Text10Enabled = false;

        public bool Number1Enabled = false;
        public bool Number2Enabled = false;
        public bool Number3Enabled = false;
        public bool Number4Enabled = false;
        public bool Number5Enabled = false;
        public bool Number6Enabled = false;
        public bool Number7Enabled = false;
        public bool Number8Enabled = false;
        public bool Number9Enabled = false;
        public bool Number10Enabled = false;

        public bool Date1Enabled = false;
        public bool Date2Enabled = false;
        public bool Date3Enabled = false;
        public bool Date4Enabled = false;
        public bool Date5Enabled = false;
        public bool Date6Enabled = false;
        public bool Date7Enabled = false;
        public bool Date8Enabled = false;
        public bool Date9Enabled = false;
        public bool Date10Enabled = false;

        public bool YesNo1Enabled = false;
        public bool YesNo2Enabled = false;
        public bool YesNo3Enabled = false;
        public bool YesNo4Enabled = false;
        public bool YesNo5Enabled = false;
        public bool YesNo6Enabled = false;
        public bool YesNo7Enabled = false;
        public bool YesNo8Enabled = false;
        public bool YesNo9Enabled = false;
        public bool YesNo10Enabled = false;

        /// <summary>
        /// Drop-down lists for the text fields, returned by GetTextList; they have no initial
        /// value, so they are null until assigned.
        /// </summary>
        public List<CustomFiledsDropDown> TextList1;
        public List<CustomFiledsDropDown> TextList2;
        public List<CustomFiledsDropDown> TextList3;
        public List<CustomFiledsDropDown> TextList4;
        public List<CustomFiledsDropDown> TextList5;
        public List<CustomFiledsDropDown> TextList6;
        public List<CustomFiledsDropDown> TextList7;
        public List<CustomFiledsDropDown> TextList8;
        public List<CustomFiledsDropDown> TextList9;
        public List<CustomFiledsDropDown> TextList10;

        public bool IsCustomFields(string name)
        {
            bool res = false;
            // A "(" at position 0 does not trigger the cut. For example, "Cost (Number3)" is cut
            // from the "(" and stripped to "Number3".
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")","").Trim();
            }
            Type type = this.GetType();
            // GetField finds any public field, so names such as "Text1Enabled" or "TextList1" also
            // return true.
            FieldInfo fi = type.GetField(name);
            if (fi != null)
            {
                res = true;
            }
            return res;
        }
        public bool IsEnabled(string name)
        {
            // Defaults to true, so a name with no Enabled flag, such as NumberValue1 or an unknown
            // name, counts as enabled.
            bool res = true;
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")", "").Trim();
            }
            Type type = this.GetType();
            FieldInfo fi = type.GetField(name + "Enabled");
            if (fi != null)
            {
                res = (bool)fi.GetValue(this);
            }
            return res;
        }
        public string GetTextValue(string name, string Text)
        {
            string res = "";
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")", "").Trim();
            }
            // An empty string is returned when the field is disabled, has no list, or no item Name
            // equals Text exactly (case-sensitive); for YesNo2, Text "Yes" yields "true".
            if (IsEnabled(name))
            {
                List<CustomFiledsDropDown> l = GetTextList(name);
                CustomFiledsDropDown listitem = l?.FirstOrDefault(lst => lst.Name.Equals(Text));
                if (listitem != null)
                {
                    res = listitem.Value;
                }
            }
            return res;
        }
        public string GetTextTitle(string name)
        {
            string res = "";
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")", "").Trim();
            }
            if (IsEnabled(name))
            {
                Type type = this.GetType();
                FieldInfo fi = type.GetField(name);
                // The result "<title>(<name>)" is the label format that the other methods parse
                // back to the name.
                res = fi.GetValue(this).ToString() + "(" + name + ")";
            }
            return res;
        }
        public Type GetFieldType(string name)
        {
            Type res = null;
            // Only labels are resolved: a bare "Text1" has no "(" and gives null, as does any name
            // not starting with Text, Date, Number or YesNo.
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")", "").Trim();
                if (name.StartsWith("Text"))
                    res = typeof(string);
                else if (name.StartsWith("Date"))
                    res = typeof(DateTime);
                else if (name.StartsWith("Number"))
                {
                    res = typeof(decimal);
                }
                else if (name.StartsWith("YesNo"))
                {
                    res = typeof(bool);
                }
            }
            return res;
        }
        public List<CustomFiledsDropDown> GetTextList(string name)
        {
            // The empty list is the result for names with no list; for Text1 to Text10 it is
            // replaced by the field, which may be null.
            List<CustomFiledsDropDown> res = new List<CustomFiledsDropDown>();
            if (name.IndexOf("(") > 0)
            {
                name = name.Substring(name.IndexOf("("), name.Length - name.IndexOf("("));
                name = name.Replace("(", "").Replace(")", "").Trim();
            }
            switch (name)
            {
                case "Text1":
                    res = TextList1;
                    break;
                case "Text2":
                    res = TextList2;
                    break;
                case "Text3":
                    res = TextList3;
                    break;
                case "Text4":
                    res = TextList4;
                    break;
                case "Text5":
                    res = TextList5;
                    break;
                case "Text6":
                    res = TextList6;
                    break;
                case "Text7":
                    res = TextList7;
                    break;
                case "Text8":
                    res = TextList8;
                    break;
                case "Text9":
                    res = TextList9;
                    break;
                case "Text10":
                    res = TextList10;
                    break;
                default:
                    // Yes/no fields get a new two-item list on each call, mapping Yes to "true"
                    // and No to "false".
                    if (name.StartsWith("YesNo"))
                    {
                        CustomFiledsDropDown item = new CustomFiledsDropDown();
                        item.Value = "true";
                        item.Name = "Yes"; 
                        res.Add(item);
                        item = new CustomFiledsDropDown();
                        item.Value = "false";
                        item.Name = "No";
                        res.Add(item);
                    }
                    break;

            }
            return res;
        }
    }
}
