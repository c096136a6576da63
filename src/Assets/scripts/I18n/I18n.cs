/*
 * Loads key=value translation text from Unity Resources into one shared static dictionary and
 * serves lookups by id. The language code comes from a saved player preference or else from the
 * system language. The main file for that code is read first, then three extra files named with
 * the same code as a prefix are added to the same dictionary, each falling back to English when
 * absent.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

class I18n
{
    public static Dictionary<string, string> Fields { get; private set; }

    /// <summary>
    /// Runs before the first use of any member, so Fields is already filled when lookups start.
    /// </summary>
    static I18n() { LoadLanguage(); }
    public static void LoadLanguage()
    {
        if (Fields == null) Fields = new Dictionary<string, string>();

        // Clearing lets a later call reload after the preference changes; without it, Add would
        // throw on every key already present.
        Fields.Clear();

        // Resources paths use the lowercase code, e.g. a stored "FR" loads I18n/fr.
        var Lang = Get2LetterISOCodeFromSystemLanguage().ToLower();

        var LangFile = Resources.Load("I18n/" + Lang);

        if (LangFile == null)
        {
            Debug.LogError("File not found for I18n: Assets/Resources/I18n/" + Lang + ".txt");
            Lang = "en";
            LangFile = Resources.Load("I18n/" + Lang);
        }

        // Splits on CRLF or LF. A line with no = or starting with # is skipped, and only the first
        // = splits key from value, so "a=b=c" gives key "a" and value "b=c".
        var Lines = (LangFile as TextAsset).text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

        foreach (var Line in Lines)
        {
            if (Line.IndexOf("=") >= 0 && !Line.StartsWith("#"))
            {
                var Key = Line.Substring(0, Line.IndexOf("="));
                var Value = Line.Substring(Line.IndexOf("=") + 1, Line.Length - Line.IndexOf("=") - 1).Replace("\\n", Environment.NewLine);

                // Add throws on a repeated key, whether it repeats within one file or across the
                // added files.
                Fields.Add(Key, Value);
            }
        }
        // These run after the main file because they add to the dictionary cleared above; with fr
        // they load I18n/frtuto, I18n/frcitations and I18n/frdialoguesA.
        LoadDictionary("tuto", Lang);
        LoadDictionary("citations", Lang);
        LoadDictionary("dialoguesA", Lang);

    }

    public static void LoadDictionary(String fileToAdd, String lang)
    {
        var DictionaryFile = Resources.Load("I18n/" + lang + fileToAdd);

        if (DictionaryFile == null)
        {
            DictionaryFile = Resources.Load("I18n/" + "en" + fileToAdd) as TextAsset;
        }

        if (DictionaryFile == null)
        {
            Debug.LogError("File not found for I18n: Assets/Resources/I18n/" + lang + fileToAdd + ".txt");
        }

        var Lines = (DictionaryFile as TextAsset).text.Split(new string[] {"\r\n", "\n"}, StringSplitOptions.None);

        foreach (var Line in Lines)
        {
            if (Line.IndexOf("=") >= 0 && !Line.StartsWith("#"))
            {
                var Key = Line.Substring(0, Line.IndexOf("="));
                var Value = Line.Substring(Line.IndexOf("=") + 1, Line.Length - Line.IndexOf("=") - 1).Replace("\\n", Environment.NewLine);

                Fields.Add(Key, Value);
            }
        }
    }
    public static string DisplayText(string TextId)
    {
        var t = "";

        if (Fields.ContainsKey(TextId))
        {
            t = Fields[TextId];
        }
        else
        {

            // A missing id returns this visible message with the id appended, rather than
            // throwing.
            t = "Oups! Some text is missing here : tell the devloppers team about it " + TextId;
        }
        return t;
    }

    public static string GetLanguage()
    {
        return Get2LetterISOCodeFromSystemLanguage().ToLower();
    }

    public static string Get2LetterISOCodeFromSystemLanguage()
    {
        

        // A non-empty saved preference is returned as stored, and the system language is not
        // checked.
        var LanguagePref = PlayerPrefs.GetString("langue", "");

        if (LanguagePref == "")
        {
            var Lang = (Application.systemLanguage);

            // Any system language not listed below keeps this English default.
            LanguagePref = "EN";

            switch (Lang)
            {
                case SystemLanguage.English:
                    LanguagePref = "EN";
                    break;

                case SystemLanguage.French:
                    LanguagePref = "FR";
                    break;

                case SystemLanguage.Russian:
                    LanguagePref = "RU";
                    break;

                case SystemLanguage.Unknown:
                    LanguagePref = "EN";
                    break;

                case SystemLanguage.Chinese:
                    LanguagePref = "ZH";
                    break;

                case SystemLanguage.ChineseSimplified:
                    LanguagePref = "ZH";
                    break;

                case SystemLanguage.ChineseTraditional:
                    LanguagePref = "ZH";
                    break;
            }
        }
        return LanguagePref;
    }
}
