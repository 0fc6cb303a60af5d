/*
 * Looks up UI text in an XML resource embedded in the assembly. It finds the element named after
 * the key and returns its tr or en child. It also reports the machine's installed UI language,
 * which is used as the default config language. The document loads on the first lookup and stays
 * cached. The language comes from Configurations.con.Language, which is read on every call.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using System.Reflection;

namespace LMANHelper.MultiLanguageHelper
{
    public static class MLangHelper
    {
        static CultureInfo ci = CultureInfo.InstalledUICulture;
        static Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
        static XmlDocument doc;
        static XPathNavigator navigator;
        /// <summary>
        /// Returns the two-letter code of the installed UI culture, e.g. "tr" or "en".
        /// </summary>
        public static string GetLang()
        {
            return ci.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// If Load fails, doc is left as an empty document, so later lookups find no root, return
        /// null and do not retry loading.
        /// </summary>
        static void LoadXML()
        {
            try
            {
              
                doc = new XmlDocument();
                doc.Load(assembly.GetManifestResourceStream("LMANHelper.MultiLanguageHelper.Translations.xml"));

            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
            }


        }
        /// <summary>
        /// Expects the shape root, then key element, then tr and en children; any language other
        /// than "tr" falls back to the en child.
        /// </summary>
        public static string GetTranslate(string str)
        {
            try
            {
                if (doc == null) { LoadXML(); }
                navigator = doc.CreateNavigator();
                switch (Configurations.con.Language)
                {
                    case "tr":
                        navigator.MoveToChild("root", "");
                        // MoveToChild leaves the navigator in place when a node is missing; an
                        // unknown key returns null rather than the text of an outer node.
                        if (!navigator.MoveToChild(str, "")) return null;
                        // If the language child is missing, the navigator stays on the key
                        // element, and Value returns the text of all its children.
                        navigator.MoveToChild("tr", "");
                        return navigator.Value;
                    case "en":
                        navigator.MoveToChild("root", "");
                        if (!navigator.MoveToChild(str, "")) return null;
                        navigator.MoveToChild("en", "");
                        return navigator.Value;
                    default:
                        navigator.MoveToChild("root", "");
                        if (!navigator.MoveToChild(str, "")) return null;
                        navigator.MoveToChild("en", "");
                        return navigator.Value;
                }
            }
            catch (Exception ex)
            {
                Helper.LogIt(ex.ToString());
                
                return null;
            }

        }
    }
}
