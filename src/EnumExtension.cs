/*
 * Adds a ToDescription extension to every enum value. It returns the text of the member's
 * DescriptionAttribute, or the member's own name when no single such attribute is present.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using BriraZo.Helper;

namespace BriraZo
{
    /// <summary>
    /// 扩展枚举类
    /// </summary>
    public static class EnumExtension {
        /// <summary>
        /// 枚举转换成中文描述
        /// </summary>
        public static string ToDescription(this Enum val) {
            Type type = val.GetType();
            MemberInfo[] memInfo = type.GetMember(val.ToString());
            
            object[] attributes =memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute),false);
            
            // Inherited attributes are not searched because the second argument is false. When the
            // member has no description, the name from ToString is returned instead.
            if (attributes != null && attributes.Length == 1) {
                DescriptionAttribute attr = attributes.Single() as DescriptionAttribute;
               
                return attr.Description;
            }
            return val.ToString();
        }
    }
}
