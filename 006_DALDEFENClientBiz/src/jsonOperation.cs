using Interface.Persistence;
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace DALDEFEN.ClientBiz
{
    public class jsonOperation
    {
        /// <summary>
        /// Hand-built serializer that walks public properties and skips names in IgnoreList. Null
        /// scalars are left out, and null generic properties are left out too.
        /// </summary>
        public static string GetJson(jsonBase obj)
        {
            PropertyInfo[] pis = obj.GetType().GetProperties();

            string json = string.Empty;

            foreach (PropertyInfo pi in pis)
            {
                if (obj.IgnoreList.Contains(pi.Name))
                {
                    continue;
                }

                string jsonp = "\"" + pi.Name + "\":";

                object oo = pi.GetValue(obj, null);

                // Any generic type, including Nullable<T>, is treated as a list read through Count
                // and Item. A Nullable with a value has no Count property and throws.
                if (pi.PropertyType.IsGenericType)
                {
                    if (oo != null)
                    {
                        Type t = oo.GetType();

                        int count = Convert.ToInt32(t.GetProperty("Count").GetValue(oo, null));

                        if (count == 0)
                        {
                            // An empty list is written as [].
                            json += "," + jsonp + "[]";
                        }
                        else
                        {
                            string sublist = string.Empty;
                            for (int i = 0; i < count; i++)
                            {
                                PropertyInfo p = t.GetProperty("Item");

                                var value = t.GetProperty("Item").GetValue(oo, new object[] { i });

                                if (value is jsonBase)
                                {
                                    sublist += "," + GetJson(value as jsonBase);
                                }
                                else if (value is string)
                                {
                                    // Strings are wrapped in quotes with no escaping, so text
                                    // containing a quote makes the output invalid.
                                    sublist += ",\"" + value.ToString() + "\"";
                                }
                                else
                                {
                                    sublist += "," + value.ToString();
                                }
                            }

                            if (sublist.Length > 0)
                            {
                                // Each item was written with a leading comma, so the first one is
                                // cut off. The same applies to the whole object below.
                                sublist = sublist.Substring(1);
                            }
                            json += "," + jsonp + "[" + sublist + "]";
                        }
                    }
                    
                }
                else
                {
                    if (oo == null)
                    {
                        continue;
                    }

                    string subjson = oo.ToString();



                    if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(Int64))
                    {
                        jsonp = jsonp + subjson;
                    }
                    else if (pi.PropertyType == typeof(string))
                    {
                        jsonp = jsonp + "\"" + subjson + "\"";
                    }
                    else
                    {
                        // A property type other than int, Int64, string or jsonBase still writes
                        // the name with a colon, which makes the JSON invalid (for example bool or
                        // double).
                        jsonBase obb = oo as jsonBase;
                        if (obb != null)
                        {
                            jsonp += GetJson(obb);
                        }
                    }

                    json += "," + jsonp;
                }

            }

            if (json.Length > 0)
            {
                json = json.Substring(1);
            }

            json = "{" + json + "}";

            return json;
        }

    }
}
