/*
 * Static helpers that turn loosely typed values into dates, decimals, colors and strings, mostly
 * by catching conversion exceptions and returning a fallback such as today's date, 0, -1 or false.
 * The other helpers cover XML and binary round trips, field access by reflection, a LINQ range
 * filter and COM release. The methods share no state. HEXRGBConverter checks its input with IsHex,
 * the generic XmlDeserializeFromString forwards to the Type-based overload, and SetField depends
 * on the MemberAccess flag set.
 */
namespace ObroBex.ProjectEngine
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using System.Text;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;
    using System.Drawing;

    public static class Helper
    {

        /// <summary>
        /// Flags for SetField's field lookup: instance or static, public or non-public, with the
        /// name matched regardless of case.
        /// </summary>
        public const BindingFlags MemberAccess =
                        BindingFlags.IgnoreCase |
                        BindingFlags.Instance | BindingFlags.Static |
                        BindingFlags.Public | BindingFlags.NonPublic;


        /// <summary>
        /// Builds an IQueryable predicate that keeps rows whose key lies in the range, inclusive at
        /// both ends. For example, Between(x =&gt; x.Age, 18, 30) keeps 18 and 30. The predicate is
        /// built as an expression tree so the query provider can translate it.
        /// </summary>
        public static IQueryable<TSource> Between<TSource, TKey>
                (this IQueryable<TSource> source,
                 Expression<Func<TSource, TKey>> keySelector,
                 TKey low, TKey high) where TKey : IComparable<TKey>
        {
            // Invoking the selector with its own parameters lets the new lambda below reuse those
            // parameters, so the combined body stays bound to one row variable.
            Expression key = Expression.Invoke(keySelector, keySelector.Parameters.ToArray());
            Expression lowerBound =
                   Expression.GreaterThanOrEqual(key, Expression.Constant(low));
            Expression upperBound =
                   Expression.LessThanOrEqual(key, Expression.Constant(high));
            Expression and = Expression.AndAlso(lowerBound, upperBound);
            Expression<Func<TSource, bool>> lambda =
              Expression.Lambda<Func<TSource, bool>>(and, keySelector.Parameters);

            return source.Where(lambda);
        }

        public static int GetWeekNumber(DateTime dtPassed)
        {
            CultureInfo ciCurr = CultureInfo.CurrentCulture;
            // Weeks start on Monday, and week 1 is the first week with at least four days in the
            // new year. The current culture's calendar is used.
            return ciCurr.Calendar.GetWeekOfYear(dtPassed, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Maps null to an empty string and returns any other string unchanged.
        /// </summary>
        public static string GetMppText(string name)
        {
            if (name == null) name = "";
            return name;
        }

        /// <summary>
        /// Deep copies an object by writing it with BinaryFormatter and reading it back, so the
        /// object graph must be serializable. The result is cast to T, and the cast throws if the
        /// copy is not a T.
        /// </summary>
        public static T Clone<T>(object objectToCopy)
        {

            using (MemoryStream tempMemoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(tempMemoryStream, objectToCopy);
                // Rewinds the stream to the start, because Deserialize reads from the current
                // position, which is at the end after writing.
                tempMemoryStream.Seek(0, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(tempMemoryStream);
            }

        }

        /// <summary>
        /// Writes the color as #RRGGBB and drops alpha. For example, R=30, G=144, B=255 gives
        /// "#1E90FF".
        /// </summary>
        public static string HexConverter(Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Writes the color as decimal channels and drops alpha. For example, R=30, G=144, B=255
        /// gives "RGB(30,144,255)".
        /// </summary>
        public static string RGBConverter(Color c)
        {
            return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";

        }

        /// <summary>
        /// Parses "#RRGGBB", "#AARRGGBB" or the same without '#', and treats any text that IsHex
        /// rejects as a known color name. For example, "#1E90FF" becomes "FF1E90FF", which gives
        /// A=255, R=30, G=144, B=255. The substrings below expect 6 or 8 hex digits.
        /// </summary>
        public static Color HEXRGBConverter(string HEX)
        {
            Color c = Color.White;
            if (IsHex(HEX.Replace("#", "")))
            {
                HEX = HEX.Replace("#", "");
                if (HEX.Length == 6) HEX = "FF" + HEX; // no alpha: opaque, as Color.Name writes it (AARRGGBB)
                string alphaString = HEX.Substring(0, 2);
                string redString = HEX.Substring(2, 2);
                string greenString = HEX.Substring(4, 2);
                string blueString = HEX.Substring(6, 2);

                int alpha = Int32.Parse(alphaString, NumberStyles.HexNumber);
                int red = Int32.Parse(redString, NumberStyles.HexNumber);
                int green = Int32.Parse(greenString, NumberStyles.HexNumber);
                int blue = Int32.Parse(blueString, NumberStyles.HexNumber);
                c = Color.FromArgb(alpha, red, green, blue);
            }
            else
                c = Color.FromName(HEX);
            return c;
        }

        public static string XmlSerializeToString(this object objectInstance)
        {
            // Uses the runtime type rather than the static type, so a derived object is written
            // with its own members.
            XmlSerializer serializer = new XmlSerializer(objectInstance.GetType());
            StringBuilder sb = new StringBuilder();

            using (TextWriter writer = new StringWriter(sb))
            {
                serializer.Serialize(writer, objectInstance);
            }

            return sb.ToString();
        }

        public static T XmlDeserializeFromString<T>(string objectData)
        {
            return (T)XmlDeserializeFromString(objectData, typeof(T));
        }

        public static DateTime ConvertTodate(object value)
        {
            try
            {

                // Treats DateTime.MinValue as "no date" and returns today's date at midnight.
                // Unparsable input also falls back to today.
                return (Convert.ToDateTime(value).Equals(DateTime.MinValue)) ? DateTime.Now.Date : Convert.ToDateTime(value);

            }
            catch (Exception err)
            {
                return DateTime.Now.Date;
            }
        }

        public static decimal ConvertToUSDecimal(object value)
        {
            // Stores the caller's culture so the finally block can restore it even when conversion
            // throws.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Forces en-US parsing while converting, so "1,234.5" reads as 1234.5 whatever the
                // thread's culture is.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                return Convert.ToDecimal(value);

            }
            catch (Exception err)
            {
                return 0;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        public static decimal ConvertToDecimal(object value)
        {
            try
            {
                // Parses with the current thread's culture and returns 0 on failure, so a failure
                // looks the same as a real zero.
                return Convert.ToDecimal(value);

            }
            catch (Exception err)
            {
                return 0;
            }
        }

        public static bool IsDate(object value)
        {
            bool isDate = false;

            try
            {
                DateTime d = Convert.ToDateTime(value);
                // Accepts a value only if it parses and lies more than ten days after
                // DateTime.MinValue, so a converted default date does not count.
                if (d > DateTime.MinValue.AddDays(10)) isDate = true;
            }
            catch { }

            return isDate;
        }

        /// <summary>
        /// Strips one trailing h, d or % (in either case) and parses the rest, so "8h" gives 8 and
        /// "75%" gives 75. Returns -1 when parsing fails, for example for "abc".
        /// </summary>
        public static decimal FilterNumber(object value)
        {
            decimal n = 0;
            try
            {
                if (value.ToString().ToLower().EndsWith("h") || value.ToString().ToLower().EndsWith("d") || value.ToString().ToLower().EndsWith("%"))
                    value = value.ToString().Substring(0, value.ToString().Length - 1);
                n = Convert.ToDecimal(value);
            }
            catch (Exception err)
            {
                n = -1;
            }
            return n;
        }

        public static object GetFieldValue(object srcObj, string fieldName)
        {
            // Searches only public fields declared on the immediate base type, not on the object's
            // own type. A missing field gives null.
            FieldInfo fi = srcObj.GetType().BaseType.GetField(fieldName);
            if (fi == null) return null;
            else
            {
                return srcObj.GetType().InvokeMember(fi.Name,
                       BindingFlags.GetField, null, srcObj, null);
            }
        }

        public static void SetField(object loObject, string lcProperty, object loValue)
        {

            // Finds the field on the object's own type with MemberAccess, so case is ignored and
            // private fields are found.
            loObject.GetType().GetField(lcProperty, MemberAccess).SetValue(loObject, loValue);

        }

        public static bool IsHex(string value)
        {
            try
            {
                // Accepts up to eight hex digits with no prefix. "1E90FF" passes, while "#1E90FF"
                // and nine-digit values fail.
                int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        public static bool IsInteger(object value)
        {
            try
            {
                // Succeeds only for values that fit a 16-bit integer, so 40000 returns false.
                Convert.ToInt16(value);
                return true;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        public static bool IsNumeric(object value)
        {
            try
            {
                // Parses with the current thread's culture.
                Convert.ToDecimal(value);
                return true;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the COM reference count left after release, or -1 when ReleaseComObject throws,
        /// for example for an object that is not a COM object. A full garbage collection runs on
        /// every call.
        /// </summary>
        public static int releaseObject(object obj)
        {
            int result = -1;
            try
            {
                result = Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception err)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
            return result;
        }

        public static object XmlDeserializeFromString(string objectData, Type type)
        {
            var serializer = new XmlSerializer(type);
            object result;

            using (TextReader reader = new StringReader(objectData))
            {
                result = serializer.Deserialize(reader);
            }

            return result;
        }
    }
}
