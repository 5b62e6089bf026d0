/*
 * Maps claim type codes to names and builds remark strings. A remark joins an era-formatted year
 * and month, a type label and an optional cancellation suffix. Only Service and Jihi have specific
 * names; other codes get null or a bare label.
 */
using System;
using System.Collections.Generic;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
    public class ClaimType
    {
        public enum ClaimTypeEnum
        {
            Service = 1,
            Jihi = 2,
            Other =  3
        }

        /// <summary>
        /// Holds only Service and Jihi, so a lookup for Other or any unlisted code finds nothing.
        /// </summary>
        static Dictionary<ClaimTypeEnum, string> claimTypeList;
        static ClaimType()
        {
            claimTypeList=new Dictionary<ClaimTypeEnum, string>();
            claimTypeList.Add(ClaimTypeEnum.Service, "提供");
            claimTypeList.Add(ClaimTypeEnum.Jihi, "自費");
        }

        /// <summary>
        /// Returns internal identifiers, whereas the integer overload returns the Japanese labels
        /// from the dictionary.
        /// </summary>
        public static string GetTypeName(ClaimTypeEnum type)
        {
            switch(type)
            {
                case ClaimTypeEnum.Service:
                    return "seikyu";
                case ClaimTypeEnum.Jihi:
                    return "jihi";
                default:
                    return null;
            }
        }

        public static string GetTypeName(int type)
        {
            ClaimTypeEnum t=(ClaimTypeEnum)type;
            string name;
            // A missing key leaves name null, so codes such as 3 or 99 return null rather than
            // throwing.
            claimTypeList.TryGetValue(t, out name);

            return name;
        }

        public static string GetRemarksString(DateTime targetDate, int type, bool cancel)
        {
            ClaimTypeEnum t=(ClaimTypeEnum)type;

            return GetRemarksString(targetDate, t, cancel);
        }

        public static string GetRemarksString(DateTime targetDate, ClaimTypeEnum type, bool cancel)
        {
            string wareki=targetDate.ToWareki("gggy年M月");

            string t=GetTypeNameAsRemarksString(type);

            // When the flag is false, nothing is added, so the remark ends with the type label.
            string s=cancel ? "(過去請求分取消)" : "";

            return GetRemarksString(wareki, t, s);
        }

        private static string GetRemarksString(string wareki, string type, string cancel)
        {
            return string.Format("{0}{1}{2}", wareki, type, cancel);
        }

        public static string GetTypeNameAsRemarksString(ClaimTypeEnum type)
        {
            switch(type)
            {
                case ClaimTypeEnum.Service:
                    return "提供分";
                case ClaimTypeEnum.Jihi:
                    return "自費分";
                default:
                    return "分";
            }
        }

        /// <summary>
        /// Casting an int to the enum does not check the value, so an unknown code such as 9
        /// reaches the default branch and yields the bare label.
        /// </summary>
        public static string GetTypeNameAsRemarksString(int type)
        {
            ClaimTypeEnum t=ClaimTypeEnum.Other;

            try
            {
                t = (ClaimTypeEnum)type;
            }
            catch (Exception)
            {
            }

            return GetTypeNameAsRemarksString(t);
        }
    }
}
