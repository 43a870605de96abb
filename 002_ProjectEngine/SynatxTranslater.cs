/*
 * Runs user-defined rules, stored as text in the active project's settings, against one task or
 * project object. ExcecuteRules stores the object in affectedObject, selects the rules whose
 * condition text mentions the changed field, and has ParseCondition evaluate the tab-separated
 * condition rows joined by AND, OR and a closing THEN. Depending on the outcome, ExecuteRule runs
 * the rule's action block or its optional otherwise block. Both read fields through
 * GetObjectValue, which maps display names to properties or custom fields. Actions write through
 * SetObjectValue, mostly via the active project's change methods, and OBJValue parses an action's
 * value text.
 */
using System;
using System.Collections.Generic;
using ObroBex.ProjectEngine;

namespace ObroBex.ProjectEngine
{
    public class SynatxTranslater
    {
        /// <summary>
        /// Set by ExcecuteRules before any evaluation and read by ParseCondition and ExecuteRule,
        /// so one instance works on one object at a time.
        /// </summary>
        ProjectBase affectedObject;

        /// <summary>
        /// Parsed form of an action's value cell: either a plain literal or a call-like list such
        /// as Name(a;b;).
        /// </summary>
        public class OBJValue
        {
            public string Command { get; set; }

            List<string> values = new List<string>();

            public List<string> Values
            {
                get { return values; }
            }
            /// <summary>
            /// Numbers are compared by the sign of their decimal difference, dates by CompareTo,
            /// and anything else as case-insensitive strings. "&lt;&gt;" means not equal, and an
            /// unrecognised comparer leaves the result false. Example: if 3 and 10 both pass
            /// IsNumeric, "&lt;" gives 3 - 10 = -7 &lt; 0, which is true, whereas as strings "3"
            /// sorts after "10".
            /// </summary>
            public bool Compare(object value, object value1, string comparer)
            {
                bool rule = false;

                if (Helper.IsNumeric(value) && Helper.IsNumeric(value1))
                {
                    if (comparer == "<") rule =Convert.ToDecimal(value) - Convert.ToDecimal(value1) < 0;
                    else
                    if (comparer == "<=") rule = Convert.ToDecimal(value) - Convert.ToDecimal(value1) <= 0;
                    else
                    if (comparer == "<>") rule = Convert.ToDecimal(value) - Convert.ToDecimal(value1) != 0;
                    else
                    if (comparer == ">") rule = Convert.ToDecimal(value) - Convert.ToDecimal(value1) > 0;
                    else
                    if (comparer == ">=") rule = Convert.ToDecimal(value) - Convert.ToDecimal(value1) >= 0;
                    else
                    if (comparer == "=") rule = Convert.ToDecimal(value) - Convert.ToDecimal(value1) == 0;
                }
                else
                if (Helper.IsDate(value) && Helper.IsDate(value1))
                {
                    // Boxing the parsed DateTime back into value1 lets DateTime.CompareTo(object)
                    // accept it; given a string instead, that call throws ArgumentException.
                    value1 = Convert.ToDateTime(value1);
                    if (comparer == "<") rule = Convert.ToDateTime(value).CompareTo(value1)<0;
                    else
                    if (comparer == "<=") rule = Convert.ToDateTime(value).CompareTo(value1) <= 0;
                    else
                    if (comparer == "<>") rule = Convert.ToDateTime(value).CompareTo(value1) != 0;
                    else
                    if (comparer == ">") rule = Convert.ToDateTime(value).CompareTo(value1)>0;
                    else
                    if (comparer == ">=") rule = Convert.ToDateTime(value).CompareTo(value1) >= 0;
                    else
                    if (comparer == "=") rule = Convert.ToDateTime(value).CompareTo(value1) == 0;
                }
                else
                {
                    // String.Compare with ignoreCase true uses the current culture, so "abc"
                    // equals "ABC" here.
                    if (comparer == "<") rule = String.Compare(value.ToString(), value1.ToString(), true) < 0;
                    else
                    if (comparer == "<=") rule = String.Compare(value.ToString(), value1.ToString(), true) <= 0;
                    else
                    if (comparer == "<>") rule = String.Compare(value.ToString(), value1.ToString(), true) != 0;
                    else
                    if (comparer == ">") rule = String.Compare(value.ToString(), value1.ToString(), true) > 0;
                    else
                    if (comparer == ">=") rule = String.Compare(value.ToString(), value1.ToString(), true) >= 0;
                    else
                    if (comparer == "=") rule = String.Compare(value.ToString(), value1.ToString(), true) == 0;
                }
                return rule;
            }
            /// <summary>
            /// Parse only appends to values and never clears them, so each OBJValue is meant to be
            /// parsed once.
            /// </summary>
            public void Parse(string value)
            {
                // IndexOf > 0 needs at least one character before the bracket; text that starts
                // with "(" takes the literal branch.
                if (value.IndexOf("(") > 0)
                {
                    Command = value.Substring(0, value.IndexOf("("));
                    // Example: "Sum(Work;Budget;)" sets Command to Sum and leaves "Work;Budget;)".
                    // Splitting that keeps Work and Budget and drops the lone ")" piece.
                    value = value.Replace(Command + "(", "");
                    string[] vals = value.Split(';');

                    for (int i = 0; i < vals.Length; i++)
                    {
                        if (vals[i] != "" && vals[i] != ")")
                        {

                            values.Add(vals[i]);
                        }
                    }
                }
                else
                {
                    // A literal whose rest is numeric loses a trailing h or %, so "40h" becomes
                    // "40" and "25%" becomes "25"; unlike in ParseCondition, "5d" keeps its suffix
                    // here.
                    if ((value.EndsWith("h") || value.EndsWith("%")) && Helper.IsNumeric(value.Substring(0, value.Length - 1))) value = value.Substring(0, value.Length - 1);
                    values.Add(value);
                }
            }
        }
        /// <summary>
        /// Maps a display name to the object's current value. Task-only fields are read only when
        /// the object's ToString ends in "Task" and otherwise give an empty string. "Scrum Status"
        /// on a non-task, and any name that is neither listed nor a custom field title, give null.
        /// </summary>
        public static object GetObjectValue(string Name,ProjectBase TaskObject)
        {
            object obj = null;
            switch (Name)
            {
                case "Work":
                    obj = TaskObject.Work;
                    break;
                case "Predecessor":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).Predecessor;
                    else
                        obj = "";
                    break;
                case "Finish":
                    obj = TaskObject.Finish;
                    break;
                case "WBS":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).WBS;
                    else
                        obj = "";
                    break;
                case "Outline":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).Outline;
                    else
                        obj = "";
                    break;
                case "Planned value":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).PV_BCWS;
                    else
                        obj = "";

                    break;
                case "Earned Value":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).EV_BCWP;
                    else
                        obj = "";
                    break;
                case "Actual Cost":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).AC_ACWP;
                    else
                        obj = "";
                    break;
                case "Delay Percent":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).Delayed_Percent;
                    else
                        obj = "";
                    break;
                case "Resources":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).Resources;
                    else
                        obj = "";
                    break;
                case "Actual Work":
                    obj = TaskObject.ActualWork;
                    break;
                case "Remaining Work":
                    obj = TaskObject.RemainingWork;
                    break;
                case "Work Percent":
                    obj = TaskObject.WorkPercent;
                    break;
                case "Duration":
                    obj = TaskObject.DayDuration;
                    break;
                case "Budget":
                    obj = TaskObject.Budget;
                    break;
                case "EarnedValue":
                    obj = TaskObject.EV_BCWP;
                    break;
                case "EstimatedCost":
                    obj = TaskObject.EstimateCost;
                    break;
                case "Start":
                    obj = TaskObject.Start;
                    break;
                case "BaseLine":
                    obj = TaskObject.WorkBaseline;
                    break;
                case "Scrum Status":
                    if (TaskObject.ToString().EndsWith("Task"))
                        obj = (TaskObject as Task).Status;
                    break;
                default:
                    // Custom fields are found by their title in the active project; the second
                    // argument is true here, while ParseCondition reads the same field again with
                    // false.
                    if (Project.ActiveProject.TaskCustomFieldsTitle.IsCustomFields(Name))
                    {
                        obj =TaskObject.GetCustomValue(Name, true);
                    }
                    break;

            }

            return obj;


        }
        /// <summary>
        /// Writes are keyed by the object's EUID. Work, Finish, Actual Work, Remaining Work, Work
        /// Percent, Duration and Start go through the active project's change methods, Budget is
        /// assigned directly, and any unlisted name goes to SetCustomValue. The Convert calls throw
        /// on text that is not a number or a date.
        /// </summary>
        private static void SetObjectValue(string Name, object Value, ProjectBase objecttoAffect)
        {
            switch (Name)
            {
                case "Work":
                    Project.ActiveProject.ChangeWork(Convert.ToDecimal(Value), objecttoAffect.EUID);
                    break;
                case "Finish":
                    Project.ActiveProject.ChangeFinishDate(Convert.ToDateTime(Value) , objecttoAffect.EUID);
                    break;

                case "Actual Work":
                    Project.ActiveProject.ChangeActualWork(Convert.ToDecimal(Value),objecttoAffect.EUID);
                    break;
                case "Remaining Work":
                    Project.ActiveProject.ChangeRemaingWork(Convert.ToDecimal(Value), objecttoAffect.EUID);
                    break;
                case "Work Percent":
                    Project.ActiveProject.ChangeWorkPercent(Convert.ToDecimal(Value), objecttoAffect.EUID);
                    break;
                case "Duration":
                    Project.ActiveProject.ChangeDuration(Helper.FilterNumber(Value), objecttoAffect.EUID);
                    break;
                case "Budget":
                    objecttoAffect.Budget = Convert.ToDecimal(Value);
                    break;
                case "ResetColor":
                    // Colour actions affect tasks only; ResetColor clears both the colour and
                    // BackColorOverRight.
                    if (objecttoAffect.TypeName == TransationType.Tasks)
                    {
                        (objecttoAffect as Task).BackColor = "";
                        (objecttoAffect as Task).BackColorOverRight = false;
                    }
                    break;
                case "BackColor":
                    if (objecttoAffect.TypeName == TransationType.Tasks)
                    {
                        string color=(string)Value;
                        // A rule colour is stored only while BackColorOverRight is false, as the
                        // ARGB integer of the hex colour written as decimal text.
                        if(!(objecttoAffect as Task).BackColorOverRight)
                            (objecttoAffect as Task).BackColor = Helper.HEXRGBConverter(color).ToArgb().ToString();
                    }
                    break;
                case "Start":
                    Project.ActiveProject.ChangeStartDate(Convert.ToDateTime(Value), objecttoAffect.EUID);
                    break;
                case "Scrum Status":
                    string stat=(string)Value;
                    // Maps the status name onto ScrumStatus; a name that matches no case leaves
                    // the status unchanged.
                    switch (stat)
                    {
                        case "ToDo":
                            (objecttoAffect as Task).Status = ScrumStatus.ToDo;
                            break;
                        case "Doing":
                            (objecttoAffect as Task).Status = ScrumStatus.Doing;
                            break;
                        case "Done":
                            (objecttoAffect as Task).Status = ScrumStatus.Done;
                            break;
                        case "Tested":
                            (objecttoAffect as Task).Status = ScrumStatus.Tested;
                            break;
                            case "SPRINT":
                            (objecttoAffect as Task).Status = ScrumStatus.SPRINT;
                            break;
                        case "Not_Scrum":
                            (objecttoAffect as Task).Status = ScrumStatus.Not_Scrum;
                            break;
                    }
                    break;

                default:
                    objecttoAffect.SetCustomValue(Name, Value);

                    break;

            }
        }
        /// <summary>
        /// Each row holds tab-separated cells: target kind, field name, operator, rule value and
        /// the word joining it to the next row. Rows are combined strictly left to right with no
        /// precedence, so A OR B AND C is evaluated as (A OR B) AND C.
        /// </summary>
        private bool ParseCondition(string Condition)
        {

            string[] ruleParams = Condition.Split('\n');
            string joinRule = "";
            bool result = false;
            foreach (string rule in ruleParams)
            {
                bool currentrule = false;
                if (rule.Length == 0) continue; // a rule whose conditions were all deleted
                string[] ruleProp = rule.Split('\t');
                // Rows marked Task apply only to objects without children, and every other row
                // only to objects with children. A skipped row leaves both result and the pending
                // join untouched.
                if ((ruleProp[0] == "Task" && affectedObject.Children.Count > 0) || (ruleProp[0] != "Task" && affectedObject.Children.Count==0))
                    continue;
                object fieldValue = GetObjectValue(ruleProp[1], affectedObject);
                string ruleValue = ruleProp[3];
                if (Project.ActiveProject.TaskCustomFieldsTitle.IsCustomFields(ruleProp[1]))
                {
                    fieldValue =affectedObject.GetCustomValue(ruleProp[1],false);
                }

                // When the rest is numeric, a unit is removed, so "40h", "5d" or "25%" can be
                // compared as a number with the field value.
                if ((ruleValue.EndsWith("h") || ruleValue.EndsWith("d") || ruleValue.EndsWith("%")) && Helper.IsNumeric(ruleValue.Substring(0, ruleValue.Length - 1)))
                    ruleValue = ruleValue.Substring(0, ruleValue.Length - 1);
                bool bothNumeric = Helper.IsNumeric(ruleValue) && Helper.IsNumeric(fieldValue);
                bool bothDates = Helper.IsDate(ruleValue) && Helper.IsDate(fieldValue);
                switch (ruleProp[2])
                {
                    case "Is Equal to":
                        if (bothNumeric)
                        {
                            if (Convert.ToDecimal(ruleValue) == Convert.ToDecimal(fieldValue))
                                currentrule = true;
                        }
                        else
                         if (bothDates)
                        {
                            if (Convert.ToDateTime(ruleValue) == Convert.ToDateTime(fieldValue))
                                currentrule = true;
                        }
                        else
                        {

                            // Falls back to case-insensitive text, where a null field value never
                            // matches.
                            if (fieldValue != null && ruleValue.ToLower() == fieldValue.ToString().ToLower())
                                currentrule = true;                           

                        }
                        break;
                    case "Is Less Than":
                        // Ordering exists only for numbers and dates; mixed or text values make
                        // the row false.
                        if (bothNumeric && Convert.ToDecimal(fieldValue) < Convert.ToDecimal(ruleValue))
                            currentrule = true;
                        else
                        if (bothDates && Convert.ToDateTime(fieldValue) < Convert.ToDateTime(ruleValue))
                            currentrule = true;
                        break;
                    case "Is Greater Than":
                        if (bothNumeric && Convert.ToDecimal(fieldValue) > Convert.ToDecimal(ruleValue))
                            currentrule = true;
                        else
                        if (bothDates && Convert.ToDateTime(fieldValue) > Convert.ToDateTime(ruleValue))
                            currentrule = true;
                        break;
                    case "Is different from":
                        if (bothNumeric)
                            currentrule = Convert.ToDecimal(ruleValue) != Convert.ToDecimal(fieldValue);
                        else
                        if (bothDates)
                            currentrule = Convert.ToDateTime(ruleValue) != Convert.ToDateTime(fieldValue);
                        else
                        if (fieldValue != null && !ruleValue.ToLower().Equals(fieldValue.ToString().ToLower()))
                     currentrule = true;
                        break;
                    // Always true here, because the only check on which field changed happens in
                    // ExcecuteRules, and with a null field every rule reaches this point.
                    case "Is Changed":
                        currentrule = true;
                        break;

                }

                // The first evaluated row seeds result; each later row combines with it through
                // the join word kept from the row before.
                if (joinRule.Equals(""))
                {
                    result = currentrule;
                }

                if (joinRule.Equals("AND"))
                {
                    result = result && currentrule;
                }
                else
                    if (joinRule.Equals("OR"))
                    {
                        result = result || currentrule;
                    }

                joinRule = ruleProp[4];
            }
            // The last evaluated row must end with THEN; otherwise, including when every row was
            // skipped, the condition fails. Example: Work 50 against "Is Greater Than 40h AND",
            // then Duration 3 against "Is Less Than 5d THEN", gives true && true.
            if (!joinRule.Equals("THEN")) result = false;
            return result;
        }
        /// <summary>
        /// Each action line holds tab-separated cells: action, target (Task, Summary task or
        /// Project), field name and, in the fifth cell, the value expression. Values are read from
        /// affectedObject, while writes go to ObjecttoAffect.
        /// </summary>
        private void ExecuteRule(string actionsText)
        {

            string[] actions = actionsText.Split('\n');


            foreach (string actionString in actions)
            {
                // Blank lines, such as the one left by a trailing newline, are skipped.
                if (actionString.Length > 0)
                {
                    string[] paramString = actionString.Split('\t');
                    string action = paramString[0];
                    ProjectBase ObjecttoAffect = affectedObject;

                    // affectedObject is cast to Task, so these actions expect a task. A Summary
                    // task action is skipped for a task with no parent and otherwise redirected to
                    // the parent. A Task action is skipped on a summary, and a Project action is
                    // redirected to the active project.
                    if (paramString[1] == "Summary task" && (affectedObject as Task).Parent == null)
                        continue;
                    if (paramString[1] == "Task" && (affectedObject as Task).IsSummary)
                        continue;
                    if (paramString[1] == "Summary task" && (affectedObject as Task).Parent != null)
                        ObjecttoAffect = (affectedObject as Task).Parent;
                    else
                        if(paramString[1]=="Project")
                     ObjecttoAffect=Project.ActiveProject;
                    object fieldValue = GetObjectValue(paramString[2], affectedObject);

                    OBJValue vParser = new OBJValue();
                    vParser.Parse(paramString[4]);
                    switch (action)
                    {
                        case "Value":
                            // Writes the first parsed value, for example 40 when Parse has
                            // stripped "40h".
                            SetObjectValue(paramString[2], vParser.Values[0], ObjecttoAffect);
                            break;
                        case "Add":
                            if ((!Helper.IsNumeric(vParser.Values[0])) || (!Helper.IsNumeric(fieldValue)))
                                continue;
                            break;
                        case "Multiply":
                            break;
                        case "Subtract":
                            break;
                        case "Divide":
                            break;
                        case "Sum":
                            // Adds the numeric values of the listed fields and ignores null or
                            // non-numeric ones; with Work 40 and Budget 100, "Sum(Work;Budget;)"
                            // writes 140.
                            decimal sum = 0;
                            foreach (string fieldName in vParser.Values)
                            {
                                object value = GetObjectValue(fieldName, affectedObject);
                                if (value != null && Helper.IsNumeric(value))
                                {
                                    sum += Convert.ToDecimal(value);
                                }

                            }
                            SetObjectValue(paramString[2], sum, ObjecttoAffect);
                            break;
                        case "And":
                            // Every listed field must hold a Boolean true; any other value sets
                            // the result to false and stops the loop, and an empty list leaves it
                            // true.
                            bool allTrue = true;
                            foreach (string fieldName in vParser.Values)
                            {
                                object value = GetObjectValue(fieldName, affectedObject);
                                if (value.GetType().ToString().EndsWith("Boolean"))
                                    allTrue = allTrue && (bool)value;
                                else
                                    allTrue = false;
                                if (!allTrue)
                                {
                                    break;
                                }


                            }
                            SetObjectValue(paramString[2], allTrue, ObjecttoAffect);
                            break;
                        case "Or":
                            // Stops at the first true Boolean; otherwise the result reflects the
                            // last field examined, and an empty list gives false.
                            bool anyTrue = false;
                            foreach (string fieldName in vParser.Values)
                            {
                                object value = GetObjectValue(fieldName, affectedObject);
                                if (value.GetType().ToString().EndsWith("Boolean"))
                                    anyTrue = (bool)value;
                                else
                                    anyTrue = false;
                                if (anyTrue)
                                {
                                    break;
                                }


                            }
                            SetObjectValue(paramString[2], anyTrue, ObjecttoAffect);
                            break;

                    }

                }

            }
        }

        /// <summary>
        /// Each stored rule has the form name_CONDITION_ rows, then \n_ACTION_ lines, optionally
        /// followed by \n_OTHERWISE_ lines. The two placeholder strings skipped first contain no
        /// "_CONDITION_" or "\n_ACTION_" marker, so the Substring calls below would throw on them.
        /// </summary>
        public void ExcecuteRules(ProjectBase Object,string Field)
        {
            affectedObject = Object;

            foreach (string rule in Project.ActiveProject.Settings.Rules)
            {
                if (rule.Equals("_CONDITION__ACTION_") || rule.Equals("_ACTION_")) continue;
                string ruleName = rule.Substring(0, rule.IndexOf("_CONDITION_"));
                // Replace removes every occurrence of the name plus its marker, leaving the
                // condition rows followed by the action markers.
                string ruleBody = rule.Replace(ruleName + "_CONDITION_", "");
                string conditions = ruleBody.Substring(0, ruleBody.IndexOf("\n_ACTION_"));


                // Field names arrive with underscores, so for example "Actual_Work" becomes
                // "Actual Work" to match the condition text.
                if (Field != null)
                    Field = Field.Replace("_", " ");
                
                    // A null Field runs every rule. Otherwise a rule runs when its condition text
                    // contains the field past position 0, and since this is a plain substring
                    // test, "Work" also selects rules that mention "Actual Work".
                    if (Field == null || conditions.IndexOf(Field) > 0)
                    {
                        if (ParseCondition(conditions))
                        {
                            int actionsEnd = ruleBody.Length;
                            // The action block runs from \n_ACTION_ up to \n_OTHERWISE_ when that
                            // marker exists, otherwise to the end; the otherwise block runs from
                            // its marker to the end and is executed only when the condition fails.
                            if (ruleBody.IndexOf("\n_OTHERWISE_") > 0) actionsEnd = ruleBody.IndexOf("\n_OTHERWISE_");
                            string actionsText = ruleBody.Substring(ruleBody.IndexOf("\n_ACTION_"), actionsEnd - ruleBody.IndexOf("\n_ACTION_"));
                            actionsText = actionsText.Replace("\n_ACTION_", "");
                            ExecuteRule(actionsText);
                        }
                        else
                        {

                            if (ruleBody.IndexOf("\n_OTHERWISE_") > 0)
                            {
                                string actionsText = ruleBody.Substring(ruleBody.IndexOf("\n_OTHERWISE_"), ruleBody.Length - ruleBody.IndexOf("\n_OTHERWISE_"));
                                actionsText = actionsText.Replace("\n_OTHERWISE_", "");
                                ExecuteRule(actionsText);
                            }
                        }

                    }
                

            }

        }
    }
}
