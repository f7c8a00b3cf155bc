namespace SharedChests.Properties
{
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Drawing;
#pragma warning disable IDE0079
#pragma warning disable IDE1006

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal Resources() { }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
                resourceMan = new ResourceManager("SharedChests.Properties.Resources", typeof(Resources).Assembly);
            return resourceMan;
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Globalization.CultureInfo Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    internal static string ApplyConfirmMessage => ResourceManager.GetString("ApplyConfirmMessage", resourceCulture);

    internal static string ApplySuccessMessage => ResourceManager.GetString("ApplySuccessMessage", resourceCulture);

    internal static string CantFindTargetFolderMessage => ResourceManager.GetString("CantFindTargetFolderMessage", resourceCulture);

    internal static Icon chest => (Icon)ResourceManager.GetObject("chest", resourceCulture);

    internal static string ChestBaseName => ResourceManager.GetString("ChestBaseName", resourceCulture);

    internal static string ConfirmPromptTitle => ResourceManager.GetString("ConfirmPromptTitle", resourceCulture);

    internal static string DeleteChestConfirmMessage => ResourceManager.GetString("DeleteChestConfirmMessage", resourceCulture);

    internal static string ErrorPromptTitle => ResourceManager.GetString("ErrorPromptTitle", resourceCulture);

    internal static string GameChestName => ResourceManager.GetString("GameChestName", resourceCulture);

    internal static string InfomationPromptTitle => ResourceManager.GetString("InfomationPromptTitle", resourceCulture);

    internal static string NameBlankMessage => ResourceManager.GetString("NameBlankMessage", resourceCulture);

    internal static string NameExistingMessage => ResourceManager.GetString("NameExistingMessage", resourceCulture);

    internal static string NameInvalidCharsMessage => ResourceManager.GetString("NameInvalidCharsMessage", resourceCulture);

    internal static string SettingsGamingChestFileComment => ResourceManager.GetString("SettingsGamingChestFileComment", resourceCulture);

    internal static string SettingsLanguageComment => ResourceManager.GetString("SettingsLanguageComment", resourceCulture);

    internal static string SettingsWorkFolderComment => ResourceManager.GetString("SettingsWorkFolderComment", resourceCulture);

    internal static string UpdateChestConfirmMessage => ResourceManager.GetString("UpdateChestConfirmMessage", resourceCulture);

    internal static string WorkFolderName => ResourceManager.GetString("WorkFolderName", resourceCulture);
}
}
