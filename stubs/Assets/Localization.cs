// Stands in for the localization asset, GameToolkit.Localization: the current language, which the host can show.
using UnityEngine;

namespace GameToolkit.Localization
{
    public class Localization
    {
        public static Localization Instance { get; } = new Localization();

        public SystemLanguage CurrentLanguage { get; set; } = SystemLanguage.English;
    }
}
