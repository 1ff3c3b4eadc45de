/*
 * Resolves translated text from language packs and country/language codes from a CSV file. Packs
 * are XML files, read with DataContractSerializer from the .lang file beside a DLL and kept in a
 * lazily created pool keyed by that DLL's path. GetTranslationForKEY filters a pack by key and
 * context, picks a language item by the effective country code with prefix and fallback steps, and
 * strips HTML from the result. The CSV lines are read once, cached, and grouped by country on each
 * lookup. Lookup errors are logged and give an empty or fallback result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using LanleTro.Log;
using System.Collections;
using System.Web;

namespace LanleTro.Language
{
    public static class LanguageUtils
    {
        public static LanguagePool Pool
        {
            // The pool is created on first access, so this getter never returns null.
            get { InitializePool(); return m_pool; }
        }

        /// <summary>
        /// returns the translated text for a specified key
        /// </summary>
        /// <param name="path">filepath for dll o language files</param>
        /// <param name="key">LanguageKey in .lang file</param>
        /// <param name="context">Context in .lang file</param>
        /// <param name="usePrefixOnly">if a complete countrycode didn't match, use the prefix of the countrycode to get a match</param>
        /// <returns></returns>
        public static string GetTranslationForKEY(string path, string key, string context, bool usePrefixOnly = false)
        {
            string result = m_noTranslation;
            try
            {
                // Packs are keyed by the path given to LanguagePackLoadToPool, such as a DLL
                // location, not by the .lang file name; a path never loaded gives m_noTranslation.
                if (Pool.ContainsKey(path))
                {
                    LanguagePack pack = Pool[path];
                    IEnumerable<LanguageItemPack> enumerable = Pool[path].LanguageItemPacks.Where(it => it.LanguageKey == key && it.Context == context);
                    if (enumerable != null)
                    {
                        List<LanguageItemPack> itempack = enumerable.ToList();
                        // Only the first pack matching both key and context is used; later
                        // duplicates in the file are ignored.
                        if (itempack.Count > 0)
                        {
                            result = getTranslationForKey(itempack[0], pack, usePrefixOnly);
                        }
                    }
                }
            }catch(Exception ex)
            {
                // Failures are logged and m_noTranslation is returned instead of letting the
                // exception propagate.
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return result;
        }

        /// <summary>
        /// returns the translated text for a specified key inside a languageitempack in a specified languagepack
        /// </summary>
        /// <param name="languageItemPack">the actual languageitempack containing the languageitems</param>
        /// <param name="pack">the actual languagepack containing the languageitempacks</param>
        /// <returns></returns>
        private static string getTranslationForKey(LanguageItemPack languageItemPack, LanguagePack pack, bool usePrefixOnly = false)
        {
            string result = m_noTranslation;
            try
            {
                string languageCode = GetLanguageCodeResult(pack);
                IEnumerable<LanguageItem> it = languageItemPack.LanguageItems.Where(lt => lt.CountryCode == languageCode);
                // Example: with code "de-AT" and items only for "de-DE" and "en-WW", the exact
                // match fails; with usePrefixOnly the code splits on '-' to "de" and StartsWith
                // picks "de-DE", without it the "en-WW" value is returned.
                if(usePrefixOnly && it.Count() == 0)
                {
                    string prefix = languageCode.Split(LanguageDelimiter)[0];
                    it = languageItemPack.LanguageItems.Where(lt => lt.CountryCode.StartsWith(prefix));
                }
                if(it.Count() > 0)
                    result = it.ToList()[0].Value;
                else
                {
                    // When neither exact nor prefix match exists the en-WW item is used; if that
                    // is missing as well, m_noTranslation stays.
                    IEnumerable<LanguageItem> lt = languageItemPack.LanguageItems.Where(l => l.CountryCode == m_fallbackCode);
                    if (lt.Count() > 0)
                        result = lt.ToList()[0].Value;
                }

            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            // Every outcome, including fallback and error cases, passes through CleanupHtml.
            return CleanupHtml(result);
        }

        /// <summary>
        /// returns the LanguageCode to be used (the LanguagePack can override the value from the settings)
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private static string GetLanguageCodeResult(LanguagePack pack)
        {
            // A pack's own override code takes precedence over the application-wide languageCode
            // setting.
            if (string.IsNullOrEmpty(pack.OverrideCountryCode))
                return Properties.Settings.Default.languageCode;
            else
                return pack.OverrideCountryCode;
        }

        /// <summary>
        /// returns the html-decoded text with line breaks removed
        /// sub/sup Tags are replaced by a whitespace
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string CleanupHtml(string s)
        {
            // Decoding first turns entity-encoded tags such as &lt;br&gt; into real tags, which
            // the steps below then remove.
            string result = HttpUtility.HtmlDecode(s);
            // "-<br>" must be removed before "<br>" so a word hyphenated at a break is rejoined:
            // "insu-<br>lation" becomes "insulation", not "insu-lation".
            if(result.Contains("-<br>"))
                result = result.Replace("-<br>", "");
            if (result.Contains("<br>"))
                result = result.Replace("<br>", "");
            // Sub and sup tags become spaces, so "m<sup>2</sup>" becomes "m 2 ".
            if (result.Contains("<sub>"))
                result = result.Replace("<sub>", " ");
            if (result.Contains("</sub>"))
                result = result.Replace("</sub>", " ");
            if (result.Contains("<sup>"))
                result = result.Replace("<sup>", " ");
            if (result.Contains("</sup>"))
                result = result.Replace("</sup>", " ");
            return result;
        }

        /// <summary>
        /// returns the LanguageKey to the specified Translation in the specified language
        /// </summary>
        /// <param name="dataStructurePath">path to the .lang-Model or to the DLL</param>
        /// <param name="translation">the translated text</param>
        /// <param name="context">Context in the Language</param>
        /// <returns></returns>
        internal static string GetKEYForTranslation(string dataStructurePath, string translation, string context)
        {
            string result = "";
            try
            {
                if (Pool.ContainsKey(dataStructurePath))
                {
                    // Only packs in the given context are searched, but the text is compared
                    // exactly against the values of all languages; the first pack with a match
                    // supplies its key, otherwise the empty result is returned.
                    IEnumerable<LanguageItemPack> enumerable = Pool[dataStructurePath].LanguageItemPacks.Where(it => it.Context == context);
                    if (enumerable != null)
                    {
                        List<LanguageItemPack> itempack = enumerable.ToList();
                        foreach (LanguageItemPack item in itempack)
                        {
                            var match = item.LanguageItems.FirstOrDefault(l => l.Value == translation);
                            if (match != null)
                            {
                                result = item.LanguageKey;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return result;
        }

        private static string GetFilename(string path)
        {
            // Example: a path ending in Foo.dll maps to Foo.lang in the same directory.
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + ".lang");
        }

        internal static string GetLanguageCode(string country, string language)
        {
            string result = m_fallbackCode;
            try
            {
                // Each cached line has the form country;language;code; when several lines of the
                // country match language, the last one wins, and an unknown country logs a warning
                // and returns m_fallbackCode.
                if (GetLanguageDictionary().ContainsKey(country))
                {
                    foreach (string it in GetLanguageDictionary()[country])
                    {
                        if (it.Split(';')[1] == language)
                            result = it.Split(';')[2];
                    }
                }
                else
                {
                    ManagerLog.Current.WriteLogMessage(string.Format( "CountryCode for country {0} not found!", country), LogState.Warn);
                }
            }
            catch(Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return result;
        }

        internal static List<string> GetSupportedLanguagesForCountry(string country)
        {
            List<string> result = new List<string>();
            // Unlike GetLanguageCode there is no containment check, so an unknown country makes
            // the dictionary indexer throw KeyNotFoundException.
            foreach(string it in GetLanguageDictionary()[country])
            {
                result.Add(it.Split(';')[1]);
            }
            return result;
        }

        internal static ICollection GetCountryDisplayNames()
        {
            // Returns a new list of the distinct country names taken from the first CSV field.
            return GetLanguageDictionary().Keys.ToList();
        }

        private static Dictionary<string, List<string>> GetLanguageDictionary()
        {
            // The dictionary is rebuilt from the cached lines on each call, grouping whole lines
            // under their first field in file order.
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            try
            {
                foreach (string it in GetSupportedLanguages())
                {
                    string country = it.Split(';')[0];
                    if (!result.ContainsKey(country))
                    {
                        List<string> list = new List<string>();
                        list.Add(it);
                        result.Add(country, list);
                    }
                    else
                        result[country].Add(it);
                }
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return result;
        }

        private static List<string> GetSupportedLanguages()
        {
            // The file is read only once; a missing file caches an empty list, so the message box
            // does not appear again.
            if (m_items == null)
                m_items = ReadFile();
            return m_items;
        }

        internal static List<string> ReadFile()
        {
            List<string> result = new List<string>();
            // The CSV is expected in the directory of the assembly that contains LanguageUtils.
            string path = Path.Combine(Path.GetDirectoryName(typeof(LanguageUtils).Assembly.Location), "Language_Country.csv");
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        while (!reader.EndOfStream)
                        {
                            string item = reader.ReadLine();
                            result.Add(item);
                        }
                    }
                }
            }
            else
            {
                // A missing file is reported in a message box and results in an empty list.
                MessageBox.Show(string.Format("File for languages not found!\n{0}", path));
            }
            return result;
        }

        private static void InitializePool()
        {
            if (m_pool == null)
                m_pool = new LanguagePool();
        }

        /// <summary>
        /// reads the LanguagePack belonging to the specified DLL and adds it to the LanguagePool
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static void LanguagePackLoadToPool(string path)
        {
            // The pack is read from the .lang sibling of path but stored under path itself, the
            // key GetTranslationForKEY and LanguagePackWrite expect; without a .lang file nothing
            // is added, yet the debug message is still logged.
            string filename = GetFilename(path);
            LanguagePack pack = LoadLanguagePack(filename);
            if(pack != null)
            {
                InitializePool();
                Pool.AddLanguagePack(path, pack);
            }
            ManagerLog.Current.WriteLogMessage(string.Format("Languagepack loaded : {0}",path),LogState.Debug);
        }

        public static LanguagePack LoadLanguagePack(string filename)
        {
            LanguagePack result = null;
            // Returns null when the file does not exist, so callers must check, as
            // LanguagePackLoadToPool does.
            if (System.IO.File.Exists(filename))
            {
                // GetFilename on a name already ending in .lang yields that same name, so the
                // checked file is the one opened.
                using (FileStream stream = new FileStream(GetFilename(filename), FileMode.OpenOrCreate))
                {
                    XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, new XmlDictionaryReaderQuotas());
                    DataContractSerializer ds = new System.Runtime.Serialization.DataContractSerializer(typeof(LanguagePack));
                    result = (LanguagePack)ds.ReadObject(reader);
                    stream.Close();
                }
            }
            return result;
        }

        public static void LanguagePackWrite(string path)
        {
            // Writes the pooled pack back to the .lang file beside path; the pool indexer needs a
            // pack loaded under exactly this path.
            LanguagePackWrite(path, Pool[path]);
        }

        public static void LanguagePackWrite(string path, LanguagePack pack)
        {
            // FileMode.Create truncates an existing file, so the whole pack is rewritten, preceded
            // by an XML processing instruction and a comment naming path.
            using (FileStream stream = new FileStream(GetFilename(path), FileMode.Create))
            {
                XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(stream);
                DataContractSerializer ds = new System.Runtime.Serialization.DataContractSerializer(typeof(LanguagePack));
                writer.WriteProcessingInstruction("xml", "version='1.0' encoding='utf - 8'");
                writer.WriteComment(string.Format("language pack for {0}", path));
                ds.WriteObject(writer, pack);
                Console.WriteLine("Finished writing object.");
                writer.Close();
                stream.Close();
            }
        }

        /// <summary>
        /// Separates language prefix from region in codes; the prefix match splits on it.
        /// </summary>
        public const char LanguageDelimiter = '-';

        /// <summary>
        /// Serves both as the last-resort translation column and as the code returned for unknown
        /// countries.
        /// </summary>
        private static string m_fallbackCode = "en-WW";

        private const string m_noTranslation = "";


        /// <summary>
        /// Cached CSV lines, filled once by GetSupportedLanguages.
        /// </summary>
        private static List<string> m_items = null;
        private static LanguagePool m_pool;
    }
}
