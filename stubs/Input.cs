// Stand-in for the engine's input, time and saved settings (Input, KeyCode, Time, PlayerPrefs, in
// memory), and for the standard assets' CrossPlatformInputManager, which reads Input as it does on
// a desktop. The host sets the input for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, E, F, Q }

    public static class Input
    {
        public static Vector3 mousePosition;

        // Host side: keys, mouse buttons and buttons down on this frame; buttons and axes held.
        public static readonly HashSet<KeyCode> TeclasPulsadas = new HashSet<KeyCode>();
        public static readonly HashSet<int> BotonesRatonPulsados = new HashSet<int>();
        public static readonly HashSet<string> BotonesPulsados = new HashSet<string>();
        public static readonly HashSet<string> BotonesMantenidos = new HashSet<string>();
        public static readonly Dictionary<string, float> Ejes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => TeclasPulsadas.Contains(key);
        public static bool GetMouseButtonDown(int button) => BotonesRatonPulsados.Contains(button);
        public static float GetAxis(string axisName) => Ejes.TryGetValue(axisName, out float valor) ? valor : 0;
        public static bool GetButton(string buttonName) => BotonesMantenidos.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => BotonesPulsados.Contains(buttonName);

        public static void SoltarPulsaciones()
        {
            TeclasPulsadas.Clear();
            BotonesRatonPulsados.Clear();
            BotonesPulsados.Clear();
        }

        public static void Limpiar()
        {
            SoltarPulsaciones();
            BotonesMantenidos.Clear();
            Ejes.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> valores = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => valores.TryGetValue(key, out int valor) ? valor : defaultValue;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void DeleteAll() => valores.Clear();
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
        public static bool GetButtonDown(string name) => UnityEngine.Input.GetButtonDown(name);
    }
}
