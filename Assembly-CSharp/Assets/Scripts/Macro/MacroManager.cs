/*
 * Stores three chat macro strings per named slot in PlayerPrefs, all Base64-encoded. The private
 * constructor runs when the static singleton field is initialized and moves entries from an older
 * key layout into the layout that SaveMacro writes. GetMacroName and GetMacroStrings read that
 * layout back, falling back to localized defaults.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MacroManager : MonoBehaviour
{
    public const int MACRO_COUNT = 3;
    static MacroManager _singleton = new MacroManager();
    public static MacroManager get()
    {
        return _singleton;
    }

    /// <summary>
    /// Keys of the older layout, which the constructor reads and deletes.
    /// </summary>
    string[] MacroSlotsKeys = { "SLOT1", "SLOT2", "SLOT3", "SLOT4", "SLOT5"};
    string[] MacroKeys = { "MACRO1", "MACRO2", "MACRO3"};

    private MacroManager()
    {
        for (int i = 0; i < MacroSlotsKeys.Length; i++)
        {
            string slotKey = MacroSlotsKeys[i];
            if (!PlayerPrefs.HasKey(slotKey))
                continue;

            string name = Utility.DecodeBase64(PlayerPrefs.GetString(slotKey));
            string macro;
            List<string> macros = new List<string>();
            for (int j = 0; j < MacroKeys.Length; j++)
            {
                // In the old layout, slot index 0 uses bare "MACRO1".."MACRO3", while later slots
                // prefix their slot key, for example i = 1 gives "SLOT2MACRO1".
                string macroKey = (i == 0 ? String.Empty : MacroSlotsKeys[i]) + MacroKeys[j];
                if (PlayerPrefs.HasKey(macroKey))
                {
                    macro = Utility.DecodeBase64(PlayerPrefs.GetString(macroKey));
                    macros.Add(macro);
                    PlayerPrefs.DeleteKey(macroKey);
                }
            }

            // The old name key is deleted once any macro is found. The slot is rewritten only when
            // at least MACRO_COUNT macros exist, so a slot with one or two macros is dropped.
            if (macros.Count > 0)
                PlayerPrefs.DeleteKey(slotKey);

            if (macros.Count >= MACRO_COUNT)
                SaveMacro(i, name, macros);
        }
        // Flushes the deletions and rewrites; SaveMacro itself does not call Save.
        PlayerPrefs.Save();
      
    }

    /// <summary>
    /// In the new layout, slot 0 keeps its name under "SLOT0" and its macros under "SLOT00",
    /// "SLOT01" and "SLOT02". macros must hold at least three entries.
    /// </summary>
    public void SaveMacro(int macroSlotNum,string slotName, List<string> macros)
    {
        PlayerPrefs.SetString(GetMacroSlotKey(macroSlotNum), Utility.EncodeBase64(slotName));
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetString(String.Format("{0}{1}", GetMacroSlotKey(macroSlotNum), i), Utility.EncodeBase64(macros[i]));
        }      
    }

    public string GetMacroName(int macroSlotNum)
    {    

        // An unsaved slot falls back to its 1-based number plus the localized MACRO_SLOT text, for
        // example "1 " and that text for slot 0. The fallback is encoded first so that the single
        // decode works on both paths.
        return Utility.DecodeBase64(PlayerPrefs.GetString(GetMacroSlotKey(macroSlotNum), Utility.EncodeBase64(String.Format("{0} {1}", macroSlotNum + 1, LocalizerUtility.Localized(LocalizationKey.MACRO_SLOT)))));
    }
    public List<string> GetMacroStrings(int macroSlotNum)
    {
        List<string> macros = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            // Each missing macro falls back to the localization entry named MACRO followed by its
            // 1-based index.
            macros.Add(Utility.DecodeBase64(PlayerPrefs.GetString(String.Format("{0}{1}", GetMacroSlotKey(macroSlotNum), i), (Utility.EncodeBase64(LocalizerUtility.Localized(String.Format("{0}{1}", LocalizationKey.MACRO, i + 1)))))));
        }
        return macros;
    }
    string GetMacroSlotKey(int slotNum)
    {
        return String.Format("{0}{1}", "SLOT", slotNum);
    }

}
