// Stands in for the anti-cheat asset's CodeStage.AntiCheat.ObscuredTypes: ObscuredInt and ObscuredPrefs keep their values as they are, with no encryption.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt
    {
        readonly int value;

        ObscuredInt(int value) { this.value = value; }

        public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
        public static implicit operator int(ObscuredInt value) => value.value;
        public override string ToString() => value.ToString();
    }

    public static class ObscuredPrefs
    {
        public static bool HasKey(string key) => PlayerPrefs.HasKey(key);
        public static int GetInt(string key) => PlayerPrefs.GetInt(key);
        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
    }
}
