// Stand-in for the engine's Animation, Animator, Renderer, SceneManager, SerializeField and Random,
// and for the namespaces the scripts import and use nothing from (Boo.Lang is not served by NuGet).
// Own code: animations are only recorded as played, nothing is drawn and no scene is loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AnimationState
    {
        public int layer;
        public float speed = 1;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();

        // Host side: the clip last played, until it is stopped.
        public string UltimaReproducida { get; private set; }

        public AnimationState this[string name] => estados.TryGetValue(name, out AnimationState e) ? e : estados[name] = new AnimationState();

        public void Play(string animation) => UltimaReproducida = animation;

        public void Stop(string name)
        {
            if (UltimaReproducida == name) UltimaReproducida = null;
        }
    }

    public class Animator : Component
    {
        // Host side: the state last played.
        public string UltimoEstado { get; private set; }

        public void Play(string stateName) => UltimoEstado = stateName;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public static class Random
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Host side: the scene asked for; the menu scene is not part of this project.
        public static string EscenaPedida;

        public static void LoadScene(string sceneName) => EscenaPedida = sceneName;
    }
}

namespace UnityEngine.EventSystems { internal static class Espacio { } }

namespace UnityEngine.Rendering { internal static class Espacio { } }

namespace UnityStandardAssets.Utility { internal static class Espacio { } }

namespace Boo.Lang { internal static class Espacio { } }
