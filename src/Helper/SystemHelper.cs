/*
 * Classifies a property's type as a SystemDataType, so callers such as DataTableHelper can compare
 * it against column types by enum name. A Nullable<T> type is first reduced to T. The lowercased
 * CLR type name is then matched against a fixed set of names.
 */
using BriraZo.Model;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;



namespace BriraZo.Helper
{
    /// <summary>
    /// 系统帮助
    /// </summary>
    public class SystemHelper
    {
        /// <summary>
        /// 获得实体属性类型（用一个枚举值表示）
        /// </summary>
        public static SystemDataType GetSystemDataType(PropertyInfo pi)
        {
            SystemDataType returnValue = SystemDataType.Null;
            if (pi == null)
                throw new ArgumentNullException("pi");

            string propertyTypeNameLower;
            Type type = null;
            Type temptype = pi.PropertyType;
            // Unwrapping Nullable<T> makes int and int? both yield Int, and DateTime? yield
            // DateTime.
            NullableConverter nullableConverter = null;
            //判断类型是否为泛型，以及是否是Nullable(可空类型)泛型
            if (temptype.IsGenericType && temptype.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                //获取基础数据类型的转换器
                nullableConverter = new NullableConverter(temptype);
                //将为Nullable的类型，转化为基础的数据类型
                type = nullableConverter.UnderlyingType;
            }
            else
            {
                type = pi.PropertyType;
            }
            // Lowercasing Type.Name turns names like "Int32" or "Byte[]" into the case labels, so
            // a byte[] property maps to Bytes.
            propertyTypeNameLower = type.Name.ToLower();
            switch (propertyTypeNameLower)
            {
                case "int32":
                    returnValue = SystemDataType.Int;
                    break;
                case "int64":
                    returnValue = SystemDataType.Long;
                    break;
                case "decimal":
                    returnValue = SystemDataType.Decimal;
                    break;
                case "double":
                    returnValue = SystemDataType.Double;
                    break;
                case "datetime":
                    returnValue = SystemDataType.DateTime;
                    break;
                case "string":
                    returnValue = SystemDataType.String;
                    break;
                case "boolean":
                    returnValue = SystemDataType.Boolean;
                    break;
                case "byte[]":
                    returnValue = SystemDataType.Bytes;
                    break;
            }

            // Types not listed, such as float, short, Guid or enums, fall through and return
            // SystemDataType.Null.
            return returnValue;
        }
    }
}
