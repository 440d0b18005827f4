/*
 * Reads an object's public instance properties into a dictionary that maps each property name to
 * its current value. It keeps only value types and types whose name starts with "String".
 */
using System.Collections.Generic;
using System.Reflection;

namespace BriraZo.Helper
{
    /// <summary>
    /// 模型帮助类
    /// </summary>
    public class ModelHelper
    {

        /// <summary>
        /// 将实体所有属性键值对取出，并转换为字典
        /// </summary>
        /// <typeparam name="T">操作类型（一般为实体类）</typeparam>
        /// <param name="t">对象</param>
        public static Dictionary<object, object> GetModelProperties<T>(T t)
        {

            Dictionary<object, object> properties = new Dictionary<object, object>();
            if (t == null)
            {
                // A null object, or one with no public instance properties, yields null rather
                // than an empty dictionary.
                return null;
            }

            PropertyInfo[] arryPi = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (arryPi.Length <= 0)
            {
                return null;
            }

            string propertyName;
            object value;
            foreach (PropertyInfo pi in arryPi)
            {
                propertyName = pi.Name;
       
                value = pi.GetValue(t, null);
                // Reference-typed properties other than strings, such as collections or nested
                // objects, are left out.
                if (pi.PropertyType.IsValueType ||
                    pi.PropertyType.Name.StartsWith("String"))//判断简单数据类型
                {
                    properties.Add(propertyName, value);//类的属性和值放到字典里
                }

      
            }

            return properties;

        }


    }
}
