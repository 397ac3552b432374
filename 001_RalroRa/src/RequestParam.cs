/*
 * Reflection helpers that turn an object's members into request text. CreateParam maps each
 * lower-case parameter name to a member through UpperFirst, reads it with GetValue and appends
 * name=value pairs. The getIds and getTids overloads join numeric IDs into comma-separated lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace RalroRa
{
    class RequestParam
    {
        public static bool ContainProperty(object instance, string propertyName)
        {
            // Checks public properties only, so a field of that name gives false, unlike GetValue.
            return instance != null && !string.IsNullOrEmpty(propertyName) && instance.GetType().GetProperty(propertyName) != null;
        }
        public static string UpperFirst(string s)
        {
            // Capitalizes the first letter of each word that starts with a lower-case letter and
            // has at least two characters. For example, "teamName" becomes "TeamName", while a
            // lone "a" is left as it is.
            return Regex.Replace(s, "\\b[a-z]\\w+", (Match match) =>
            {
                string word = match.ToString();
                return char.ToUpper(word[0]) + word.Substring(1);
            });
        }
        /// <summary>
        /// Reads a public property, or a public field of that name (Team keeps its data in fields).
        /// Returns null for no instance, no name, no such member, or a null value. Callers cannot
        /// tell these cases apart.
        /// </summary>
        public static object GetValue(object instance, string propertyName)
        {
            if (instance != null && !string.IsNullOrEmpty(propertyName) && instance.GetType().GetProperty(propertyName) != null)
            {
                return instance.GetType().GetProperty(propertyName).GetValue(instance, null);
            }
            if (instance != null && !string.IsNullOrEmpty(propertyName) && instance.GetType().GetField(propertyName) != null)
            {
                return instance.GetType().GetField(propertyName).GetValue(instance);
            }
            return null;
        }
        public static void setValue(object instance, string propertyName, object value)
        {
            // Only properties are written, and the named property must exist on the instance's
            // type.
            if (instance != null && !string.IsNullOrEmpty(propertyName))
            {
                instance.GetType().GetProperty(propertyName).SetValue(instance, value, null);
            }
        }
        public static string CreateParam(string[] propertyNames, object instance)
        {
            string paramList = "";
            string[] array = propertyNames;
            // Names whose member is missing or null are skipped, and each value is written as its
            // ToString text. The result is therefore either empty or starts with "&". For example,
            // names {"teamId","teamName"} with TeamId 5 and TeamName "A" give
            // "&teamId=5&teamName=A".
            for (int i = 0; i < array.Length; i++)
            {
                string name = array[i];
                object value = RequestParam.GetValue(instance, RequestParam.UpperFirst(name));
                if (value != null)
                {
                    paramList = string.Concat(new object[]
                    {
                        paramList, 
                        "&", 
                        name, 
                        "=", 
                        value
                    });
                }
            }
            return paramList;
        }
        public static string getIds(List<int> clist)
        {
            List<string> idlist = new List<string>();
            foreach(int id in clist)
            {
                idlist.Add(id.ToString());
            }
            // An empty list gives an empty string, and [3, 7] gives "3,7".
            return string.Join(",", idlist.ToArray());
        }
        public static string getIds(List<Car> clist)
        {
            List<string> idlist = new List<string>();
            foreach (Car car in clist)
            {
                idlist.Add(car.CarID.ToString());
            }
            return string.Join(",", idlist.ToArray());
        }
        /// <summary>
        /// Joins IDs the same way as getIds, taking TeamID from each team.
        /// </summary>
        public static string getTids(List<Team> clist)
        {
            List<string> idlist = new List<string>();
            foreach (Team mteam in clist)
            {
                idlist.Add(mteam.TeamID.ToString());
            }
            return string.Join(",", idlist.ToArray());
        }
    }
}
