/*
 * Holds the scheduling, work and cost state of one plan item and derives rolled-up values from it.
 * Most getters start from a local field and replace it with an aggregate over the children that
 * are not empty, then with an aggregate over the assignments when there are any. The earned-value
 * metrics (PV, EV, AC, ETC, EAC and the ratios) are built on those rolled-up values and recurse
 * the same way through the tree. The Change* methods write a backing field, record which value
 * changed, and then call the active project's CalcTask. Custom fields are read and written by
 * reflection using field names built from the caller's string. All of this relies on the static
 * Project.ActiveProject for titles, calendar, status date and working hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ObroBex.ProjectEngine
{
    /// <summary>
    /// Common base for plan items. Where TypeName is Tasks, members cast this to Task, so TypeName
    /// must match the runtime type or the cast throws InvalidCastException. Instances are marked
    /// serializable, so every field, including the baseline slots and custom field values, takes
    /// part in binary serialization.
    /// </summary>
    [Serializable()]
    public abstract class ProjectBase
    {
        //שמירת השינוי שנכנס לתכונה
        private Object valueChanged;
        /// <summary>
        /// MinValue marks an unset date. Start reads it as DateTime.Now, but Finish returns it
        /// unchanged.
        /// </summary>
        internal DateTime start = DateTime.MinValue;
        internal DateTime finish = DateTime.MinValue; 
        /// <summary>
        /// Only read by ActualWork when TypeName is Assignment, and it must be non-null in that
        /// case.
        /// </summary>
        protected internal Assignments AssignmentObject = null;
       

        //Syntax trans
        private SynatxTranslater syntaxTrans = new SynatxTranslater();

        /// <summary>
        /// Gives other engine classes access to the translator instance that each item creates for
        /// itself.
        /// </summary>
        internal SynatxTranslater SyntaxTrans
        {
            get { return syntaxTrans; }
        }

        /// <summary>
        /// Short code for the last edited value, set by the Change* methods: "W", "RW", "AW", "D",
        /// "Start", "Unit" or "FinishDate".
        /// </summary>
        protected internal String valuename = "";
        /// <summary>
        /// Backing value for Work. It is used only when the item has no assignments and no
        /// non-empty children, and ChangeWorkPercent scales from it.
        /// </summary>
        protected internal decimal localwork = 0;

        /// <summary>
        /// Fallback baseline for WorkBaseline. A numbered baseline replaces it only when its
        /// BaseLineDate is later.
        /// </summary>
        protected internal BaseLine localWorkBaseline = new BaseLine();

        /// <summary>
        /// For assignments, the ActualWork getter overwrites this field from the time-scale data on
        /// every read.
        /// </summary>
        protected internal decimal actualwork = 0;

        /// <summary>
        /// Added directly to ActualWork in the WorkPercent numerator, without going through the
        /// ActualOTWork rollup.
        /// </summary>
        protected internal decimal actualOvertimework = 0;//Overtime

        /// <summary>
        /// Backing values for RemainingWork and Duration. Both are ignored once the item has
        /// non-empty children or assignments.
        /// </summary>
        protected internal decimal remainingWork = 0;
        protected internal decimal duration = 0;

        /// <summary>
        /// Cache for WorkPercent. The getter recomputes it on every read, so any value written
        /// through the setter only lasts until the next get.
        /// </summary>
        private decimal workPercent = 0;//ActualWork/Work

        /// <summary>
        /// Syntom
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// InternalID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// ID for User
        /// </summary>
        public int EUID { get; set; }


        /// <summary>
        /// A value of zero in these three fields means "not set". Their getters then fall back to
        /// the sum over non-empty children.
        /// </summary>
        private decimal budget = 0;
        private decimal fixedPrice = 0;
        private decimal paidPrice = 0;//הוצאות בפועל

        

        /// <summary>
        /// unit of task
        /// </summary>
        public decimal Unit { get; set; }

        /// <summary>
        /// Holds the last value handed to a Change* method, boxed as an object: a decimal for work
        /// values, a DateTime for dates.
        /// </summary>
        protected internal object ValueChanged { get { return valueChanged; } set { valueChanged = value; } }


        #region Baseline

        /// <summary>
        /// Save Task BaseLine 1
        /// </summary>
        public BaseLine BaseLine1 { get; set; }
        /// <summary>
        /// Save Task BaseLine 2
        /// </summary>
        public BaseLine BaseLine2 { get; set; }
        /// <summary>
        /// Save Task BaseLine 3
        /// </summary>
        public BaseLine BaseLine3 { get; set; }
        /// <summary>
        /// Save Task BaseLine 4
        /// </summary>
        public BaseLine BaseLine4 { get; set; }
        /// <summary>
        /// Save Task BaseLine 5
        /// </summary>
        public BaseLine BaseLine5 { get; set; }
        /// <summary>
        /// Save Task BaseLine 6
        /// </summary>
        public BaseLine BaseLine6 { get; set; }
        /// <summary>
        /// Save Task BaseLine 7
        /// </summary>
        public BaseLine BaseLine7 { get; set; }
        /// <summary>
        /// Save Task BaseLine 8
        /// </summary>
        public BaseLine BaseLine8 { get; set; }
        /// <summary>
        /// Save Task BaseLine 9
        /// </summary>
        public BaseLine BaseLine9 { get; set; }
        /// <summary>
        /// Save Task BaseLine 10
        /// </summary>
        public BaseLine BaseLine10 { get; set; }
        #endregion

        /// <summary>
        /// Child tasks. Every rollup skips children whose IsEmpty is true, while HasChildren counts
        /// all of them.
        /// </summary>
        private List<Task> children = new List<Task>();

        /// <summary>
        /// Assignments list is a tasks users 
        /// </summary>
        private List<Assignments> assignemtsList = new List<Assignments>();

        /// <summary>
        /// Custom Fields Values
        /// </summary>
        public CustomFileds CustomFields { get; set; }

        /// <summary>
        /// To Diagram
        /// </summary>
        public double posX { get; set; }

        /// <summary>
        /// To diagram
        /// </summary>
        public double posY { get; set; }

        /// <summary>
        /// WorkPercent precent calculation of actual work Variable. 
        /// </summary>
        public decimal WorkPercent
        {
            get
            {
                // Percent complete, counting overtime as done work. For example, Work 40 with
                // ActualWork 10 and overtime 2 gives (10+2)/40*100 = 30. A Work of zero returns 0
                // instead of dividing.
                workPercent = Work > 0 ? (ActualWork + actualOvertimework) / Work * 100 : 0;
                return workPercent;
            }
            set
            {
                // Overwritten by the next read of the getter.
                workPercent = value;
            }
        }

       


        /// <summary>
        /// Task Note
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Price of task of time
        /// </summary>
        public decimal TimePrice { get; set; }
        /// <summary>
        /// Estimate Cost Calculation
        /// </summary>
        public virtual decimal EstimateCost
        {
            get
            {
                // A non-zero FixedPrice, which is itself rolled up, takes priority. Otherwise the
                // cost is Work times TimePrice, for example 8 × 50 = 400.
                decimal cost = FixedPrice;
                if (cost == 0)
                {
                    cost = Work * TimePrice;

                    // Assignments are checked after children, so when both exist the assignment
                    // sum is the one that is returned.
                    if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                        cost = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.EstimateCost);
                    if (assignemtsList.Count() > 0)
                        cost = assignemtsList.Sum(ie => ie.EstimateCost);
                }
                return cost;
            }
        }
        /// <summary>
        /// Set The calulation rule for Custom Field, Rule Name by Naming Variable
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetNumberRule(string name)
        {
            // Looks up a public field named name on the task custom-field titles object and
            // returns its value as text. It returns an empty string when no such field exists. The
            // task titles are used even for project items.
            System.Type titlesType = Project.ActiveProject.TaskCustomFieldsTitle.GetType();
            System.Reflection.FieldInfo ruleField = titlesType.GetField(name);
            return ruleField == null ? "" : ruleField.GetValue(Project.ActiveProject.TaskCustomFieldsTitle).ToString();
        }
        /// <summary>
        /// Set Value to Custom Field, name of tranlsation to class
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Newvalue"></param>
        public void SetCustomValue(string Name, object Newvalue)
        {
            String type = "";

            // Reduces a display label to a field name by keeping the text inside the first
            // parenthesis, for example "Cost (Number1)" becomes "(Number1)" and then "Number1". A
            // "(" at position 0 is left as it is, because the test is > 0.
            if (Name.IndexOf("(") > 0) 
            {
                Name =  Name.Substring(Name.IndexOf("("),Name.Length-Name.IndexOf("("));
                Name = Name.Replace("(", "").Replace(")", "").Trim();
            }

            

            // The kind is taken from the first matching substring, in the order Number, YesNo,
            // Text, Date. A name that contains none of these leaves type empty and is handled by
            // the text branch below.
            if (Name.IndexOf("Number") > -1) type = "Number";
            else if (Name.IndexOf("YesNo") > -1) type = "YesNo";
            else if (Name.IndexOf("Text") > -1) type = "Text";
            else if (Name.IndexOf("Date") > -1) type = "Date";

            System.Type customFieldsType = CustomFields.GetType();
            // The field name must exist exactly on CustomFileds. Otherwise field is null and the
            // SetValue below throws.
            System.Reflection.FieldInfo field = customFieldsType.GetField(Name);

            if (type.Equals("Date"))
            {
                // Input that is not a date is replaced with the current time, so a bad entry
                // stores "now" rather than failing.
                if (!Helper.IsDate(Newvalue)) Newvalue = DateTime.Now;
                DateTime val = Convert.ToDateTime(Newvalue);
                field.SetValue(CustomFields, val);
            }
            else if (type.Equals("Number"))
            {
                // Input that is not numeric is stored as 0.
                if (!Helper.IsNumeric(Newvalue)) Newvalue = "0";
                decimal val = Convert.ToDecimal(Newvalue);
                field.SetValue(CustomFields, val);
            }
            else if (type.Equals("YesNo"))
            {

                // A Boolean is stored as it is. Any other value is true only when its text is
                // exactly "Yes", so "yes" or "True" store false.
                Boolean val = Newvalue.GetType().ToString().EndsWith("Boolean") ? (Boolean)Newvalue : Newvalue.ToString().Equals("Yes");

                field.SetValue(CustomFields, val);
            }
            else
            {
                // Derives the drop-down list field from the text field name, for example "Text3"
                // becomes "TextList3". It reads that field from the project titles for project
                // items and from the task titles otherwise.
                String TextListName = Name.Replace("Text", "TextList");

                CustomFiledsTitles ts = Project.ActiveProject.TaskCustomFieldsTitle;
                if (TypeName == ObroBex.ProjectEngine.TransationType.Project)
                    ts = Project.ActiveProject.ProjectCustomFieldsTitle;

                System.Type titlesType = ts.GetType();
                System.Reflection.FieldInfo textListField = titlesType.GetField(TextListName);

                // The titles field must hold a List<CustomFiledsDropDown> or null. Any other type
                // makes this cast throw.
                List<CustomFiledsDropDown> dropDownItems = (List<CustomFiledsDropDown>)textListField.GetValue(ts);

                // The raw text is stored first. When a drop-down entry has the same Name, its
                // Value is also stored in the matching Value field, for example "Text3" writes
                // "Value3".
                field.SetValue(CustomFields, Newvalue);

                if (dropDownItems != null && dropDownItems.Count > 0)
                {
                    TextListName = Name.Replace("Text", "Value");
                    CustomFiledsDropDown dropDownItem = dropDownItems.FirstOrDefault(tsj => tsj.Name.Equals(Newvalue));

                    if (dropDownItem != null)
                    {
                        field = customFieldsType.GetField(TextListName);
                        field.SetValue(CustomFields, dropDownItem.Value);
                    }


                }
            }
        }
        /// <summary>
        /// Get numbertic values from custom Fields
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public object GetCustomValue(string Name)
        {
            // Returns the stored raw values: text is not translated and YesNo stays a bool.
            return GetCustomValue(Name, false);
        }
        /// <summary>
        /// Get numbertic value from custom fields
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public object GetCustomValue(string Name, Boolean Value)
        {
            // Uses the same label-to-field-name reduction as SetCustomValue, so both methods
            // accept the same display strings.
            if (Name.IndexOf("(") > 0)
            {
                Name = Name.Substring(Name.IndexOf("("), Name.Length - Name.IndexOf("("));
                Name = Name.Replace("(", "").Replace(")", "").Trim();
            }

            String type = "";

            if (Name.IndexOf("Number") > -1) type = "Number";
            else if (Name.IndexOf("YesNo") > -1) type = "YesNo";
            else if (Name.IndexOf("Text") > -1) type = "Text";
            else if (Name.IndexOf("Date") > -1) type = "Date";


            // The title set is chosen by TypeName. The numeric default, the text default and the
            // text translation below all read from it.
            CustomFiledsTitles ts = Project.ActiveProject.TaskCustomFieldsTitle;
            if (TypeName == ObroBex.ProjectEngine.TransationType.Project)
                ts = Project.ActiveProject.ProjectCustomFieldsTitle;

            System.Type customFieldsType = CustomFields.GetType();
            System.Reflection.FieldInfo field = customFieldsType.GetField(Name);

            // Reads the stored field value. The name must match a field, or field is null and this
            // call throws.
            object value = field.GetValue(CustomFields);

            // When a number field holds the marker -999999, the value is replaced with the text of
            // the matching NumberValue field on the titles, for example "Number2" reads
            // "NumberValue2". It becomes an empty string when no such field exists.
            if (type == "Number" && (decimal)value == -999999)
            {
                value = "";
                System.Type titlesType = ts.GetType();
                String numberValueName = Name.Replace("Number", "NumberValue");

                System.Reflection.FieldInfo numberValueField = titlesType.GetField(numberValueName);

                if (numberValueField != null)
                {
                    object numberValue = numberValueField.GetValue(ts);
                    value = numberValue.ToString();
                }
            }
            else if (type == "Text" && value == null)
            {
                // An empty text field falls back to the Name of the drop-down entry marked
                // IsDefault. If more than one entry is marked default, Single throws
                // InvalidOperationException.
                String TextListName = Name.Replace("Text", "TextList");

                System.Type titlesType = ts.GetType();
                System.Reflection.FieldInfo textListField = titlesType.GetField(TextListName);

                if (textListField != null)
                {

                    object textList = textListField.GetValue(ts);

                    if (textList != null)
                    {

                        List<CustomFiledsDropDown> dropDownItems = textList as List<CustomFiledsDropDown>;

                        if (dropDownItems.Any(ls => ls.IsDefault)) value = dropDownItems.Single(ls => ls.IsDefault).Name;

                    }

                }
            }

            // With Value set, text is passed through the titles' GetTextValue and YesNo becomes
            // the string "Yes" or "No".
            if (Value && type == "Text")
            {

                value = ts.GetTextValue(Name, (string)value);
            }
            else if (Value && type == "YesNo")
            {
                if ((bool)value == true)
                    value = "Yes";
                else
                    value = "No";
            }



            // Builds the name of the rollup rule, for example "Number2" becomes "NumberSettings2".
            // The rule is looked up on the task titles.
            String CalcRule = GetNumberRule(Name.Replace(type, type + "Settings"));

            // Only items with non-empty children aggregate, and the aggregate replaces the item's
            // own value. Each child is asked for its raw value through the one-argument overload.
            // An unrecognised rule leaves the value unchanged.
            if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
            {
                switch (CalcRule)
                {
                    case "SUM()":

                        // For children with values 2.5, 4 and 1, SUM gives 7.5, MAX gives 4, MIN
                        // gives 1 and AVG gives 2.5. Every child value must convert to decimal.
                        value = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => Convert.ToDecimal(ie.GetCustomValue(Name)));

                        break;
                    case "MAX()":

                        value = children.Where(tsk => tsk.IsEmpty == false).Max(ie => Convert.ToDecimal(ie.GetCustomValue(Name)));

                        break;
                    case "MIN()":

                        value = children.Where(tsk => tsk.IsEmpty == false).Min(ie => Convert.ToDecimal(ie.GetCustomValue(Name)));


                        break;
                    case "AVG()":

                        value = children.Where(tsk => tsk.IsEmpty == false).Average(ie => Convert.ToDecimal(ie.GetCustomValue(Name)));

                        break;

                    case "AND":

                        // AND starts at true and stops at the first false child, and OR below
                        // stops at the first true child. Both cast child values to bool, so they
                        // only suit YesNo fields, and they return a bool even when Value asked for
                        // "Yes"/"No".
                        value = true;

                        foreach (Task tsk in children.Where(tsk => tsk.IsEmpty == false))
                        {
                            value = (bool)value && (bool)tsk.GetCustomValue(Name);

                            if ((bool)value == false)
                                break;
                        }


                        break;
                    case "OR":
                        value = false;

                        foreach (Task tsk in children.Where(tsk => tsk.IsEmpty == false))
                        {
                            value = (bool)value || (bool)tsk.GetCustomValue(Name);

                            if ((bool)value == true)
                                break;
                        }

                        break;

                }
            }

            // Numbers are rounded to two places using the default to-even rule for decimals, so
            // 3.14159 becomes 3.14 and 2.345 becomes 2.34.
            if (type == "Number")
                value = Math.Round(Convert.ToDecimal(value), 2);

            return value;
        }
        /// <summary>
        /// Actual Speed
        /// </summary>
        public decimal ActualSpeed
        {
            get
            {
                // Measures elapsed time up to the project status date, or up to Finish if that is
                // earlier, and counts days inclusively by adding one. For example, ActualWork 20
                // over a span of 4 days gives 20/5 = 4 per day. A span of exactly -1 day makes the
                // divisor zero, which throws DivideByZeroException.
                TimeSpan sp = (Project.ActiveProject.StatusDate < this.Finish ? Project.ActiveProject.StatusDate : Finish) - Start;
                return ActualWork / Convert.ToDecimal(sp.TotalDays + 1);
            }
        }
        /// <summary>
        /// Actal Speed of precent
        /// </summary>
        public decimal ActualDaySpeedPercent
        {
            get
            {
                TimeSpan sp = (Project.ActiveProject.StatusDate < this.Finish ? Project.ActiveProject.StatusDate : Finish) - Start;
                // Uses the same time span as ActualSpeed, but divides the percent complete, for
                // example 30 percent over 5 counted days gives 6 percent per day.
                return WorkPercent / Convert.ToDecimal(sp.TotalDays + 1);
            }
        }
        /// <summary>
        /// Projected Speed - Speed of end of task
        /// </summary>
        public decimal ProjectedSpeed
        {
            get
            {
                // Planned rate over the whole item, for example Work 40 from Start to Finish
                // spanning 4 days gives 40/5 = 8 per day.
                TimeSpan sp = Finish - Start;

                return Work / Convert.ToDecimal(sp.TotalDays + 1);
            }
        }


        /// <summary>
        /// Budged of Task - PV
        /// </summary>
        public decimal Budget
        {
            get
            {
                // A non-zero own budget takes priority over the children's sum. The result is
                // rounded to two places.
                decimal val = budget;
                if (val == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.Budget);
                return Math.Round(val, 2);
            }
            set
            {
                // For a task, setting a budget clears the parent's budget, or the project's if the
                // task is top-level, so the parent then reads the sum of its children. Because the
                // parent's Budget setter runs the same code, every ancestor task is cleared in
                // turn.
                if (TypeName == ObroBex.ProjectEngine.TransationType.Tasks)
                    if (((Task)this).Parent == null)
                        Project.ActiveProject.Budget = 0;
                    else
                        ((Task)this).Parent.Budget = 0;
                budget = value;

            }
        }

        /// <summary>
        /// paid external costs - AC
        /// </summary>
        public decimal PaidCosts
        {
            // Read the same way as Budget: an own value that is not zero wins, otherwise the
            // non-empty children are summed, and the result is rounded to two places.
            get
            {
                decimal val = paidPrice;
                if (val == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.PaidCosts);

                return Math.Round(val, 2);
            }
            set
            {
                // Same upward clearing as Budget. At the top level, though, the project's
                // paidPrice field is written directly instead of going through a property.
                if (TypeName == ObroBex.ProjectEngine.TransationType.Tasks)
                    if (((Task)this).Parent == null)
                        Project.ActiveProject.paidPrice = 0;
                    else
                        ((Task)this).Parent.PaidCosts = 0;

                paidPrice = value;

            }

        }

        /// <summary>
        /// fixed price 
        /// </summary>
        public decimal FixedPrice
        {
            // Same rollup and rounding as Budget. Because the getter already sums children,
            // EstimateCost and ETC see a non-zero fixed price whenever any descendant has one.
            get
            {
                decimal val = fixedPrice;
                if (val == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.FixedPrice);

                return Math.Round(val, 2);
            }
            set
            {
                // Clears the ancestors' fixed prices in the same way as the Budget setter, so
                // their getters fall back to summing the children.
                if (TypeName == ObroBex.ProjectEngine.TransationType.Tasks)
                    if (((Task)this).Parent == null)
                        Project.ActiveProject.FixedPrice = 0;
                    else
                        ((Task)this).Parent.FixedPrice = 0;

                fixedPrice = value;
            }
        }

        //מהי ערך עבודה שבוצעה = BCWP
        //Earned Value productive = EV
        /// <summary>
        /// key's Product 
        /// </summary>
        public virtual decimal EV_BCWP
        {
            get
            {
                // Earned value is planned value times the actual completion ratio, for example PV
                // 1000 × 0.4 = 400. Sums over children, and then over assignments, replace the
                // item's own value.
                decimal val = (PV_BCWS * CompletedActual);

                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.EV_BCWP);


                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.EV_BCWP);
                return val;
            }
        }
        /*
        Schedule variance-SVP / in ratio at both time and cost
        Schedule variance-SV /  in time units
        ,
        */
        /// <summary>
        /// Deviation in time by percent
        /// </summary>
        public virtual decimal SVP
        {
            get
            {
                // Schedule variance as a share of planned value, for example SV -200 over PV 1000
                // gives -0.2. Children's ratios are added together, not averaged.
                decimal val = PV_BCWS > 0 ? SV / PV_BCWS : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.SVP);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.SVP);


                return val;
            }
        }
        /// <summary>
        /// time cycle
        /// </summary>
        public virtual decimal SPI
        {
            get
            {
                // For example, EV 400 over PV 1000 gives 0.4. A PV of zero gives 0. Children's and
                // assignments' indices are summed.
                decimal val = PV_BCWS > 0 ? EV_BCWP / PV_BCWS : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.SPI);

                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.SPI);
                return val;
            }
        }
        /// <summary>
        /// Budget To Completion
        /// </summary>
        public virtual decimal BAC
        {
            get
            {
                // Baseline work priced at the current rate, for example 40 baseline hours × 25 =
                // 1000.
                decimal val = WorkBaselineWork * TimePrice;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.BAC);

                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.BAC);
                return val;
            }
        }
        /// <summary>
        /// Budget variance - $ BAC - EAC
        /// </summary>
        public virtual decimal VAC
        {
            get
            {
                // For example, BAC 1000 minus EAC 1200 gives -200, an expected overrun.
                decimal val = BAC - EAC;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.VAC);

                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.VAC);
                return val;
            }
        }
        /// <summary>
        ///  ETC just cost 
        /// </summary>
        public virtual decimal ETC
        {
            get
            {
                // With a fixed price, the remaining cost is the fixed price minus the actual cost,
                // for example 1000 - 300 = 700, and no rollup is applied. Without a fixed price,
                // it is the remaining work at the current rate.
                decimal val = FixedPrice - AC_ACWP;
                if (FixedPrice == 0)
                {
                    val = RemainingWork * TimePrice;
                    if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                        val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.ETC);
                    if (assignemtsList.Count() > 0)
                        val = assignemtsList.Sum(ie => ie.ETC);
                }
                return val;
            }
        }
        /// <summary>
        /// EAC Esimated Cost - ETC + ACWP
        /// </summary>
        public virtual decimal EAC
        {
            get
            {
                // Actual cost so far plus the estimate to complete, for example 300 + 700 = 1000.
                decimal val = (AC_ACWP + ETC);
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.EAC);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.EAC);

                return val;
            }
        }

        public virtual decimal CompletedPlanned
        {
            get
            {
                // Planned value as a share of the budget at completion, for example 600/1000 =
                // 0.6. A BAC of zero gives 0.
                decimal val = BAC > 0 ? PV_BCWS / BAC : 0;

                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.CompletedPlanned);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.CompletedPlanned);
                return val;
            }
        }
        /// <summary>
        /// percent of job compelted
        /// </summary>
        public virtual decimal CompletedActual
        {
            get
            {
                // Actual cost as a share of the estimate at completion, for example 300/1000 =
                // 0.3. Unlike most ratios here, children and assignments are averaged, so two
                // children at 0.2 and 0.6 give 0.4.
                decimal val = EAC > 0 ? AC_ACWP / EAC : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Average(ie => ie.CompletedActual);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Average(ie => ie.CompletedActual);
                return val;
            }
        }
        /// <summary>
        /// To Send message, to know the performence in job by money
        /// </summary>
        public virtual decimal TSPI
        {
            get
            {

                // Computed only when the budget exceeds planned value. For example, Budget 1000,
                // EV 400 and PV 600 give (1000-400)/(1000-600) = 1.5. Otherwise the result is 0.
                decimal val = Budget - PV_BCWS > 0 ? (Budget - EV_BCWP) / (Budget - PV_BCWS) : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.TSPI);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.TSPI);
                return val;
            }
        }
        /// <summary>
        /// Cose Difference
        /// </summary>
        public virtual decimal SV
        {
            get
            {
                // Earned minus planned value, for example 400 - 600 = -200. It feeds SVP, and
                // children's or assignments' variances are summed.
                decimal val = EV_BCWP - PV_BCWS;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.SV);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.SV);
                return val;
            }
        }

        /// <summary>
        /// Efficecny of Task - CV in  persent
        /// </summary>
        public virtual decimal CVP
        {
            get
            {
                // Cost variance over earned value, for example CV -100 over EV 400 gives -0.25.
                // Children's and assignments' values are averaged.
                decimal val = EV_BCWP > 0 ? CV / EV_BCWP : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Average(ie => ie.CVP);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Average(ie => ie.CVP);
                return val;
            }
        }
        /// <summary>
        /// To Send message, to know the performence in job by money
        /// </summary>
        public virtual decimal TCPI
        {
            get
            {
                // For example, Budget 1000, EV 400 and AC 500 give 600/500 = 1.2. The result is 0
                // when the budget does not exceed the actual cost.
                decimal val = Budget - AC_ACWP > 0 ? (Budget - EV_BCWP) / (Budget - AC_ACWP) : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.TCPI);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.TCPI);
                return val;
            }
        }
        /// <summary>
        ///  Efficiency In Costs
        /// </summary>
        /// <returns></returns>
        public virtual decimal CPI
        {
            get
            {
                // For example, EV 400 over AC 500 gives 0.8. An actual cost of zero gives 0.
                decimal val = AC_ACWP > 0 ? EV_BCWP / AC_ACWP : 0;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.CPI);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.CPI);
                return val;
            }
        }
        /// <summary>
        /// Cost Deference
        /// </summary>
        /// <returns></returns>
        public virtual decimal CV
        {
            get
            {
                // Earned value minus actual cost, for example 400 - 500 = -100. A negative value
                // means the work cost more than it earned.
                decimal val = EV_BCWP - AC_ACWP;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.CV);
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.Sum(ie => ie.CV);
                return val;
            }
        }
        /// <summary>
        /// Planned Costt
        /// </summary>
        /// <returns></returns>
        public virtual decimal PV_BCWS
        {
            get
            {
                // Falls back to current Work when the baseline work is zero, for example a
                // baseline of 0 with Work 40 at rate 25 gives 1000.
                decimal val = (WorkBaselineWork == 0 ? Work : WorkBaselineWork) * TimePrice;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.PV_BCWS);
                if (assignemtsList.Count > 0)
                    val = assignemtsList.Sum(ie => ie.PV_BCWS);
                return val;
            }
        }
        /// <summary>
        /// Actual Value Of Cost
        /// </summary>
        /// <returns></returns>
        public virtual decimal AC_ACWP
        {
            get
            {
                // Recorded paid costs take priority. Otherwise the actual work is priced at the
                // current rate, and children and then assignments replace that value.
                decimal val = PaidCosts;
                if (val == 0)
                {
                    val = (ActualWork * TimePrice);
                    if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                        val = children.Where(tsk => tsk.IsEmpty == false).Sum(ie => ie.AC_ACWP);
                    if (assignemtsList.Count() > 0)
                        val = assignemtsList.Sum(ie => ie.AC_ACWP);
                }
                return val;
            }
        }
        /// <summary>
        /// SummaryAssignflow
        /// </summary>
        public DateTime Start
        {
            get
            {
                // Takes the earliest start among non-empty children, then among assignments. An
                // unset MinValue result is reported as DateTime.Now, so it changes from one read
                // to the next.
                DateTime val = start;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).OrderBy(tsk => tsk.Start).First().Start;

                if (assignemtsList.Count() > 0)
                    val = assignemtsList.OrderBy(tsk => tsk.Start).First().Start;

                if (val == DateTime.MinValue) val = System.DateTime.Now;
                return val;
            }
            set
            {

                start = value;
            }
        }
        /// <summary>
        /// ExpectedTimeLeft Dayes
        /// </summary>
        public decimal ExpectedTimeLeft
        {
            get
            {
                // Counts the days from now to Finish, or to LateFinish when UseLateFinish is set,
                // plus one. For example, 2.5 days ahead gives 3.5. A date already in the past
                // gives 0.
                TimeSpan exp = (UseLateFinish ? BaseLateFinish : Finish) - DateTime.Now;

                decimal days = 0;

                if (exp.TotalDays > 0)
                    days = Convert.ToDecimal(exp.TotalDays + 1);

                return days;
            }
        }

        private bool useLateFinish = false;

        /// <summary>
        /// Switches both ExpectedTimeLeft and ActualTimeLeft to measure against BaseLateFinish
        /// instead of Finish.
        /// </summary>
        public bool UseLateFinish
        {
            get { return useLateFinish; }
            set { useLateFinish = value; }
        }

        private DateTime BaseLateFinish
        {
            get
            {
                // Only tasks have a late finish. Every other item type uses Finish.
                DateTime value = Finish;
                if (TypeName == TransationType.Tasks)
                {
                    value = ((Task)this).LateFinish;
                }
                return value;
            }
        }

        /// <summary>
        /// Actual Time Left
        /// </summary>
        public decimal ActualTimeLeft
        {
            get
            {
                // Measures from the earlier of now and Start. The whole-day part of the span plus
                // one is scaled by the work not yet done, so 9 days at 25 percent gives 10 × 0.75
                // = 7.5.
                DateTime now = DateTime.Now < Start ? DateTime.Now : Start;

                TimeSpan exp = (UseLateFinish ? BaseLateFinish : Finish) - now;

                //Calc by precent

                decimal left = ((exp.Days + 1) * ((100 - WorkPercent) / 100));

                return left;

            }

        }
        /// <summary>
        /// Delay of Task
        /// </summary>
        public decimal Delayed_Percent
        {
            get
            {

                // For example, ActualTimeLeft 7.5 and ExpectedTimeLeft 5 give 2.5/7.5*100 = 33.33.
                // An expected value of 0 with time still needed gives 100, and no delay gives 0.
                decimal val = ActualTimeLeft - ExpectedTimeLeft;

                if (ExpectedTimeLeft == 0 && ActualTimeLeft > 0)
                    val = 100;
                else if (val > 0 && ActualTimeLeft > 0)
                {
                    val = val / ActualTimeLeft * 100;

                }
                else
                    val = 0;

                return val <= 0 ? 0 : Math.Round(val, 2);
            }
        }

        /// <summary>
        /// FinishDate
        /// </summary>
        public DateTime Finish
        {
            get
            {
                // Takes the latest finish among non-empty children, then among assignments. Unlike
                // Start, an unset MinValue is returned as it is.
                DateTime val = finish;
                if (children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    val = children.Where(tsk => tsk.IsEmpty == false).OrderBy(tsk => tsk.Finish).Last().Finish;
                if (assignemtsList.Count() > 0)
                    val = assignemtsList.OrderBy(tsk => tsk.Finish).Last().Finish;


                return val;
            }
            set
            {
                finish = value;
            }
        }
        /// <summary>
        /// RemainingWork
        /// </summary>
        public decimal RemainingWork
        {
            get
            {
                // Children are summed only when there are no assignments. When assignments exist,
                // their sum is used instead.
                decimal rw = remainingWork;
                if (assignemtsList.Count == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    rw = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.RemainingWork);
                else if (assignemtsList.Count > 0)
                    rw = assignemtsList.Sum(tsk => tsk.RemainingWork);


                return rw;
            }
            set
            {

                remainingWork = value;
            }
        }
        /// <summary>
        /// Duration
        /// </summary>
        public decimal Duration
        {
            get
            {
                // Children's durations are added together, not measured as a span, so two parallel
                // 8-hour children give 16.
                decimal d = duration;
                if (assignemtsList.Count == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    d = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.Duration);
                else if (assignemtsList.Count > 0)
                    d = assignemtsList.Sum(tsk => tsk.Duration);


                return d;

            }
            set
            {
                duration = value;
            }
        }

        public decimal DayDuration
        {
            get
            {
                // Converts the duration into working days, for example 20 hours at 8 working hours
                // per day gives 2.5. The result is rounded to two places.
                return Math.Round(Duration / Project.ActiveProject.WorkingHours , 2);
            }

            
        }
        
        /// <summary>
        /// Last Baseline of task
        /// </summary>
        public BaseLine LatestBaseline
        {
            get
            {
                // Returns the highest-numbered filled slot, not the one with the latest
                // BaseLineDate. It returns null when all ten slots are empty.
                BaseLine val = null;

                if (BaseLine10 != null)
                    val = BaseLine10;
                else if (BaseLine9 != null)
                    val = BaseLine9;
                else if (BaseLine8 != null)
                    val = BaseLine8;
                else if (BaseLine7 != null)
                    val = BaseLine7;
                else if (BaseLine6 != null)
                    val = BaseLine6;
                else if (BaseLine5 != null)
                    val = BaseLine5;
                else if (BaseLine4 != null)
                    val = BaseLine4;
                else if (BaseLine3 != null)
                    val = BaseLine3;
                else if (BaseLine2 != null)
                    val = BaseLine2;
                else if (BaseLine1 != null)
                    val = BaseLine1;

                return val;
            }

        }

        /// <summary>
        /// בניח  שקיים תמיד שורת בייזליין אחת לפחות
        /// </summary>
        public BaseLine WorkBaseline
        {
            get
            {

                // Uses the local baseline unless the latest-numbered baseline has a strictly later
                // date. localWorkBaseline must not be null, or the date comparison throws.
                BaseLine val = localWorkBaseline;

                if (LatestBaseline != null)
                {
                    if (val.BaseLineDate < LatestBaseline.BaseLineDate)
                    {
                        val = LatestBaseline;
                    }
                }


                return val;

            }
            set
            {
                localWorkBaseline = value;
            }
        }
        /// <summary>
        /// WorkBaselineWork
        /// </summary>
        public decimal WorkBaselineWork
        {
            get
            {
                // The rollup adds each child's own WorkBaseline.Work, not that child's rolled-up
                // baseline work, so it goes down only one level.
                decimal w = WorkBaseline.Work;
                if (assignemtsList.Count == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    w = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.WorkBaseline.Work);
                else if (assignemtsList.Count > 0)
                    w = assignemtsList.Sum(tsk => tsk.WorkBaseline.Work);
                return w;
            }
        }

        /// <summary>
        /// Work
        /// </summary>
        public decimal Work
        {
            get
            {
                // Own work for a leaf item, the sum over non-empty children when there are no
                // assignments, or the sum over assignments when there are.
                decimal w = localwork;
                if (assignemtsList.Count == 0 && children.Where(ch => ch.IsEmpty == false).Count() > 0)
                    w = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.Work);
                else if (assignemtsList.Count > 0)
                    w = assignemtsList.Sum(tsk => tsk.Work);
                return w;
            }
            set
            {

                localwork = value;
            }
        }

        public decimal ActualOTWork
        {
            get
            {
                // The branch is chosen on the count of all children, but the sum covers only
                // non-empty ones. An item whose children are all empty therefore returns 0, not
                // its own field.
                decimal aw = actualOvertimework;
                if (assignemtsList.Count == 0 && children.Count > 0)
                    aw = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.ActualOTWork);
                else if (assignemtsList.Count > 0)
                    aw = assignemtsList.Sum(tsk => tsk.ActualOTWork);
                return aw;
            }
            set
            {
                actualOvertimework = value;
            }
        }
        /// <summary>
        /// Sprint Data
        /// </summary>
        /// <param name="Work"></param>
        /// <returns></returns>
        public decimal GetSprintData(Boolean Work)
        {
            // The Work parameter hides the Work property. True sums Work, false sums ActualWork,
            // in both cases over direct children with EUID above zero only.
            decimal val = 0;
            if (!Work)
            {
                val = Children.Where(tsk => tsk.EUID > 0).Sum(tsk => tsk.ActualWork);
            }
            else
            {
                val = Children.Where(tsk => tsk.EUID > 0).Sum(tsk => tsk.Work);
            }
            return val;
        }
        /// <summary>
        /// ActualWork
        /// </summary>
        public decimal ActualWork
        {
            get
            {
                // An assignment recomputes its actual work from its time-scale entries on every
                // read, for example hours 8 and 8 plus overtime 2 give 18. The result is written
                // back into actualwork.
                if (TypeName == TransationType.Assignment)
                {
                    Assignments iss = AssignmentObject;
                    actualwork = iss.TimeScaleData.Sum(tsd => tsd.Hours) + iss.TimeScaleData.Sum(tsd => tsd.Overtime);
                }
                decimal w = actualwork;
                // As in ActualOTWork, any child at all selects the child branch, even though only
                // non-empty children are summed.
                if (assignemtsList.Count == 0 && children.Count > 0)
                    w = children.Where(tsk => tsk.IsEmpty == false).Sum(tsk => tsk.ActualWork);
                else if (assignemtsList.Count > 0)
                    w = assignemtsList.Sum(tsk => tsk.ActualWork);

                return w;
            }
            set
            {
                actualwork = value;
            }
        }

        /// <summary>
        /// Return html table which contains for task information about budget & cost
        /// </summary>
        public string EconmyFacts
        {
            get
            {
                // Builds an HTML fragment as one string, with Budget and Costs sections. Amounts
                // use the decimal's default ToString and are followed by the project currency.
                string html = "<html><head><title>Untitled Page</title></head><body bgcolor=#D8D8D8>";


                //הצגת פרוט סטטוסים של פרויקט
                html += "<table width=100% border=0>";

                //שורת תקציב של פרויקט
                html += "<tr>";
                html += "<td Colspan=2 align=center><b> Budget</td>";
                html += "</tr>";
                html += "<tr>";
                html += "<td><font size=-1>Project Budget:</b></td>";

                html += "<td align=right><font size=-1>" + Project.ActiveProject.Budget + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";

                // The task budget row appears only for tasks, while the project budget row is
                // always shown.
                if (TypeName == TransationType.Tasks)
                {
                    //שורת תקציב מתוכנן למשימה
                    html += "<tr>";
                    html += "<td><font size=-1>Task Budget:</b></td>";

                    html += "<td align=right><font size=-1>" + Budget + " " + Project.ActiveProject.Currency + "</td>";
                    html += "</tr>";
                }
                //תיאום בין הכנסות והוצאות
                html += "<tr>";

                // The label is "Fixed Cost" only for a task with a non-zero fixed price, but the
                // amount shown is EstimateCost in every case.
                if (TypeName == TransationType.Tasks)
                    if (FixedPrice == 0)
                        html += "<td><font size=-1>Estimated Cost:</b></td>";
                    else
                        html += "<td><font size=-1>Fixed Cost:</b></td>";
                else
                    html += "<td><font size=-1>Project Estimated Cost:</b></td>";

                html += "<td align=right><font size=-1>" + EstimateCost + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";



                html += "<tr>";

                // Budget minus estimated cost, for example 1000 - 1200 = -200. A negative result
                // is written with Color=red.
                decimal lb = Budget - EstimateCost;

                html += "<td><font size=-1></td>";
                html += "<td align=right><b><font size=-1 " + ((lb < 0) ? "Color=red" : "") + ">" + lb.ToString() + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";



                //הוצאות
                html += "<tr>";
                html += "<td Colspan=2 align=center><b>Costs</td>";
                html += "</tr>";


                html += "<tr>";
                html += "<td><font size=-1>Actual Cost:</td>";
                html += "<td align=right><font size=-1>" + AC_ACWP + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";

                // Estimated cost not yet spent, for example 1200 - 300 = 900, shown in red when
                // negative.
                lb = EstimateCost - AC_ACWP;
                html += "<tr><td><font size=-1>Remaining Cost:</td>";
                html += "<td align=right><b><font size=-1 " + ((lb < 0) ? "Color=red" : "") + ">" + lb.ToString() + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";

                // Budget not yet spent, for example 1000 - 300 = 700, shown in red when negative.
                lb = Budget - AC_ACWP;
                html += "<tr><td><font size=-1>Remaining Budget:</td>";
                html += "<td align=right><b><font size=-1 " + ((lb < 0) ? "Color=red" : "") + ">" + lb.ToString() + " " + Project.ActiveProject.Currency + "</td>";
                html += "</tr>";


                html += "</body></html>";


                return html;
            }
        }

        /// <summary>
        /// Replacing the list changes the source of every assignment rollup above.
        /// </summary>
        public List<Assignments> AssignemtsList { get { return assignemtsList; } set { assignemtsList = value; } }

        /// <summary>
        /// Selects the custom-field title set, the Task casts and the assignment path in
        /// ActualWork.
        /// </summary>
        public TransationType TypeName { get; set; }
        public TaskType TaskType { get; set; }
        public UnitShow UnitShow { get; set; }
        /// <summary>
        /// True whenever the list has any entry, including children that the rollups skip as empty.
        /// </summary>
        public bool HasChildren { get { return Children.Count > 0; } }
        public List<Task> Children { get { return children; } set { children = value; } }



        #region ValueChanges

        /// <summary>
        /// A new item starts at Unit 100 with type FixedUnit, an empty custom-field set and a local
        /// baseline of zero work. All ten numbered baseline slots start out null.
        /// </summary>
        public ProjectBase()
        {
            Unit = 100;
            TaskType = TaskType.FixedUnit;
            CustomFields = new CustomFileds();
            localWorkBaseline.Work = 0;

        }



        /// <summary>
        /// The fields are assigned before CalcTask runs, so the calculation receives the object
        /// already holding the new value and the matching change reason.
        /// </summary>
        internal void ChangeWork(decimal value)
        {
            valuename = "W";
            valueChanged = value;

            localwork = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ObroBex.ProjectEngine.ChangeReason.Task_Work);
        }

        /// <summary>
        /// Records "RW" and the new remaining work, then recalculates with the remaining-work
        /// reason.
        /// </summary>
        internal void ChangeRemaingWork(decimal value)
        {
            valuename = "RW";

            valueChanged = value;

            remainingWork = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_RemainingWork);

        }
        /// <summary>
        ///Change by percent of actual work
        /// </summary>
        /// <param name="value"></param>
        internal void ChangeWorkPercent(decimal value)
        {
            // Converts a percent into actual work using the local work, not the rolled-up Work,
            // for example 40 × 25/100 = 10.
            actualwork = (localwork) * (value / 100);
            valueChanged = actualwork;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_ActualWork);
        }
        /// <summary>
        /// Actual work
        /// </summary>
        /// <param name="value"></param>
        internal void ChangeActualWork(decimal value)
        {
            // Stores the value directly in actualwork, so an assignment's next ActualWork read
            // replaces it with time-scale totals.
            valuename = "AW";
            valueChanged = value;

            actualwork = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_ActualWork);

        }

        internal void ChangeDuration(decimal value)
        {
            // Stores the duration in the local field, which the Duration getter ignores once
            // children or assignments exist.
            valuename = "D";
            valueChanged = value;

            duration = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_Duration);

        }
        internal void ChangeActualOverWork(decimal value)
        {
            // Shares the "AW" code and the Task_ActualWork reason with ChangeActualWork, so the
            // recorded change does not distinguish overtime from regular work.
            valuename = "AW";
            valueChanged = value;

            this.ActualOTWork = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_ActualWork);

        }

        public void ChangeBudget(decimal value)
        {
            // Splits the budget among children with EUID above zero in proportion to their Work,
            // for example 1000 × 10/40 = 250, and each child splits its share again in turn. The
            // budget field is written directly, so ancestors are not cleared as the Budget setter
            // would do.
            budget = value;
            foreach (Task tsk in Children.Where(tsk => tsk.EUID > 0))
            {
                decimal newval = Work == 0 ? 0 : tsk.Work / Work * budget;
                tsk.ChangeBudget(newval);
            }
        }


        public void ChangeTaskRate(decimal value)
        {
            // Only direct children get the new rate. Grandchildren keep their own rate, because
            // TimePrice is set directly instead of calling ChangeTaskRate again.
            TimePrice = value;
            foreach (Task tsk in Children)
            {

                tsk.TimePrice = value;


            }
        }

        internal void ChangeStartDate(DateTime value)
        {

            valuename = "Start";
            // A start at or after the working-day finish hour moves to the next day at the start
            // hour. With WorkStart 8.5, 18:20 becomes next day 08:30. Only whole hours and minutes
            // of WorkStart are kept.
            if (value.Hour >= Project.ActiveProject.WorkFinish && value.Hour <= 24)
            {
                TimeSpan workStart = TimeSpan.FromHours((double)Project.ActiveProject.WorkStart);
                DateTime Next = value.AddDays(1);

                value = new DateTime(Next.Year, Next.Month, Next.Day, workStart.Hours, workStart.Minutes, 0);

            }
            else if (value.Hour < Project.ActiveProject.WorkStart && value.Hour >= 0)
            {
                TimeSpan workStart = TimeSpan.FromHours((double)Project.ActiveProject.WorkStart);
                DateTime Next = value;
                value = new DateTime(Next.Year, Next.Month, Next.Day, workStart.Hours, workStart.Minutes, 0);

            }

            // The adjusted time, not the caller's value, is recorded and stored. Assignments are
            // moved only after the task's own recalculation.
            valueChanged = value;
            start = value;


            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_Start);

            if (AssignemtsList.Count > 0)
                AssignemtsList.ForEach(ass => ass.ChangeStartDate(value));

        }

        internal void ChangeUnit(decimal value)
        {

            // A unit change is recalculated with the Task_Work reason, the same as a work change.
            valuename = "Unit";
            valueChanged = value;

            Unit = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_Work);
        }

        public BaseLine GetBaseLineByDate(DateTime dt)
        {
            // Matches on the calendar date only. The lowest-numbered baseline with that date wins,
            // and null is returned when none matches.
            BaseLine val = null;
            dt = dt.Date;

            if (BaseLine1 != null && BaseLine1.BaseLineDate.Date.Equals(dt))
                val = BaseLine1;
            else if (BaseLine2 != null && BaseLine2.BaseLineDate.Date == dt)
                val = BaseLine2;
            else if (BaseLine3 != null && BaseLine3.BaseLineDate.Date == dt)
                val = BaseLine3;
            else if (BaseLine4 != null && BaseLine4.BaseLineDate.Date == dt)
                val = BaseLine4;
            else if (BaseLine5 != null && BaseLine5.BaseLineDate.Date == dt)
                val = BaseLine5;
            else if (BaseLine6 != null && BaseLine6.BaseLineDate.Date == dt)
                val = BaseLine6;
            else if (BaseLine7 != null && BaseLine7.BaseLineDate.Date == dt)
                val = BaseLine7;
            else if (BaseLine8 != null && BaseLine8.BaseLineDate.Date == dt)
                val = BaseLine8;
            else if (BaseLine9 != null && BaseLine9.BaseLineDate.Date == dt)
                val = BaseLine9;
            else if (BaseLine10 != null && BaseLine10.BaseLineDate.Date == dt)
                val = BaseLine10;
            return val;
        }/// <summary>
        /// יש למצוא את בייזליין הבא שקליה
        /// </summary>
        private BaseLine NextBaseLine
        {
            get
            {
                // Reading this property has a side effect: it creates a baseline in the first
                // empty slot, stores it there and returns it. It returns null once all ten slots
                // are filled.
                BaseLine Next = null;
                if (BaseLine1 == null)
                    Next = BaseLine1 = new BaseLine();
                else if (BaseLine2 == null)
                    Next = BaseLine2 = new BaseLine();
                else if (BaseLine3 == null)
                    Next = BaseLine3 = new BaseLine();
                else if (BaseLine4 == null)
                    Next = BaseLine4 = new BaseLine();
                else if (BaseLine5 == null)
                    Next = BaseLine5 = new BaseLine();
                else if (BaseLine6 == null)
                    Next = BaseLine6 = new BaseLine();
                else if (BaseLine7 == null)
                    Next = BaseLine7 = new BaseLine();
                else if (BaseLine8 == null)
                    Next = BaseLine8 = new BaseLine();
                else if (BaseLine9 == null)
                    Next = BaseLine9 = new BaseLine();
                else if (BaseLine10 == null)
                    Next = BaseLine10 = new BaseLine();
                return Next;
            }
        }

        protected internal Boolean SaveBaseLine(Boolean force)
        {
            Boolean done = false;
            // Without force, the snapshot goes into the first free slot, and false is returned
            // when none is left. With force, NextBaseLine is not read, so no extra slot is
            // allocated.
            BaseLine NextBase = force ? null : NextBaseLine;

            if (force)
            {
                // Shifts every slot down by one through reflection on the property names, so
                // BaseLine1 is dropped and slot 10 is freed for the new snapshot. The shift runs
                // even when some slots are empty.
                for (int i = 1; i <= 10 ; i++)
                {
                    BaseLine b = BaseLineByNumber(i);
                    if (i > 1)
                    {
                        typeof(ProjectBase).GetProperty("BaseLine" + (i - 1)).SetValue(this, b, null);
                    }
                }

                NextBase = BaseLine10 = new BaseLine();
            }


            if (NextBase != null)
            {
                // The snapshot copies the rolled-up values. Its date is today with the time
                // removed, which is the date WorkBaseline and GetBaseLineByDate compare.
                NextBase.ActualWork = ActualWork;
                NextBase.Start = Start;
                NextBase.EUID = EUID;
                NextBase.Finish = Finish;
                NextBase.Duration = Duration;
                NextBase.Work = Work;
                NextBase.WorkProcent = WorkPercent;
                NextBase.RemainingWork = RemainingWork;
                NextBase.BaseLineDate = System.DateTime.Now.Date;
                done = true;
            }
            return done;

        }

        private BaseLine BaseLineByNumber(int i)
        {
            // Any number outside 1 to 10 falls back to BaseLine10.
            BaseLine b = BaseLine10;

            switch (i)
            {
                case 1:
                    b = BaseLine1;
                    break;
                case 2:
                    b = BaseLine2;
                    break;
                case 3:
                    b = BaseLine3;
                    break;
                case 4:
                    b = BaseLine4;
                    break;
                case 5:
                    b = BaseLine5;
                    break;
                case 6:
                    b = BaseLine6;
                    break;
                case 7:
                    b = BaseLine7;
                    break;
                case 8:
                    b = BaseLine8;
                    break;
                case 9:
                    b = BaseLine9;
                    break;
                case 10:
                    b = BaseLine10;
                    break;
            }
            return b;
        }


        internal void ChangeFinishDate(DateTime value)
        {
            // A finish before the local start field is ignored silently, with no recalculation and
            // no record of the change.
            if (start > value)
                return;

            valuename = "FinishDate";
            valueChanged = value;

            finish = value;
            Project.ActiveProject.ProjectCalculation.CalcTask(this, ChangeReason.Task_Finish);

            // Assignments receive the new finish only after the task itself has been recalculated.
            if (AssignemtsList.Count > 0)
                AssignemtsList.ForEach(ass => ass.ChangeFinishDate(value));


        }

        /// <summary>
        /// Returns zero on calendar holidays. A leaf task without assignments reports its average
        /// ActualSpeed for every working day. Summary items and non-task items sum the results of
        /// all their children.
        /// </summary>
        public decimal GetActualPerDay(DateTime dt)
        {
            decimal val = 0;
            if (!Project.ActiveProject.BaseCalander.IsHolliday(dt, 0))
            {
                if (AssignemtsList.Count == 0)
                {
                    if (TypeName == TransationType.Tasks && EUID > 0 && !((Task)this).IsSummary)
                        val += ActualSpeed;
                    else
                    {
                        foreach (Task tsk in Children)
                        {
                            val += tsk.GetActualPerDay(dt);
                        }
                    }
                }
                else
                {
                    // With assignments, the value is the Hours of the first time-scale entry on
                    // that date for each assignment. Overtime is not included.
                    foreach (Assignments ass in AssignemtsList)
                    {
                        TimeScaleData tsd = ass.TimeScaleData.FirstOrDefault(tsd2 => tsd2.WorkingDate.Date == dt.Date);

                        if (tsd != null) val += tsd.Hours;
                    }
                }
            }
            return val;
        }


        #endregion  ValueChanges


    }
}
