/*
 * Looks up localized UI strings from per-locale resource sets embedded in the executing assembly,
 * chosen by a locale kept in a static field. Setting Localization on any instance changes what
 * every later GetString call reads, and GetStrippedLocalizedString builds on GetString to remove
 * menu accelerator marks.
 */
using System;
using System.Reflection;
using System.Resources;

namespace WISE_Firmware_Uploader.PluginCore.Localization
{
    public enum LocaleVersion{
        en_US = 0,
        zh_TW = 1,
        zh_CN = 2
    }
    public class TextHelper
    {
        private static ResourceManager resourceManager = null;
        /// <summary>
        /// Static, so it defaults to en_US (value 0) until some instance sets Localization.
        /// </summary>
        private static LocaleVersion storedLocale;
        /// <summary>
        /// 設置要使用哪種語系
        /// </summary>
        public LocaleVersion Localization
        {
            set
            {
                storedLocale = value;
            }
        }
        /// <summary>
        /// 根據設置的語系查表，取得對應的字串
        /// </summary>
        /// <param name="key">TextHelper查表用的key值</param>
        /// <returns>字串</returns>
        public static string GetString(string key)
        {
            string objectString = null;

            string nameSpace = typeof(MainForm).Namespace;
            // The enum name doubles as the resource base name, e.g. zh_TW gives the MainForm
            // namespace plus ".PluginCore.Resources.zh_TW".
            string nameString = nameSpace + ".PluginCore.Resources." + storedLocale.ToString();
            resourceManager = new ResourceManager(nameString, Assembly.GetExecutingAssembly());

            String callingAssemblyName = Assembly.GetCallingAssembly().GetName().Name;
            // A key prefixed with the caller's assembly name wins, the bare key is the fallback,
            // and a key missing from both yields an empty string rather than null.
            objectString = resourceManager.GetString(callingAssemblyName + "." + key);
            if (objectString == null)
                objectString = resourceManager.GetString(key);
            if (objectString == null)
                objectString = string.Empty;
            return objectString;
        }

        public static string GetStrippedLocalizedString(string key)
        {
            String callingAssemblyName = Assembly.GetCallingAssembly().GetName().Name;
            // Only callers from another assembly get their assembly name prefixed to the key.
            if (callingAssemblyName != Assembly.GetExecutingAssembly().GetName().Name)
                key = callingAssemblyName + "." + key;

            string localizedString = GetString(key);
            // "Open(&O)..." is cut at "(&" to "Open", while "&Save..." has no "(&", so it only
            // loses the ampersand and then the ellipsis, giving "Save".
            int index = localizedString.IndexOf("(&");
            if (0 > index)
                localizedString = localizedString.Replace("&", "");
            else
                localizedString = localizedString.Substring(0, index);
            localizedString = localizedString.Replace("...", "");
            return localizedString;
        }
    }
}
