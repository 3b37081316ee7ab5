/*
 * Makes one persistent Unity object whose component, on its own Start, loads each DLL in the data
 * folder's Managed/Mods directory and calls Start on a Mod.Main instance from each; Main.Start
 * must be called to begin.
 */
using System;
using UnityEngine;
using System.IO;
using System.Reflection;

namespace ModLoader {

    public class Main {
        public const string GAO_NAME = "ModLoaderByBririvan";

        public static void Start() {
            // The name lookup stops a repeat call from adding a second loader.
            if (GameObject.Find(GAO_NAME) == null) {
                GameObject gameObject = new GameObject(GAO_NAME);
                gameObject.AddComponent<ModLoaderComponent>();
                GameObject.DontDestroyOnLoad(gameObject);
            }
        }
    }

    public class ModLoaderComponent : MonoBehaviour {
        public const string MODS_PATH = "/Managed/Mods/";

        public void Start() {
            Directory.CreateDirectory(Application.dataPath + MODS_PATH);
            foreach (string file in Directory.GetFiles(Application.dataPath + MODS_PATH, "*.dll")) {
                try {
                    // LoadFrom keeps each library loaded for the process lifetime; a file that is not
                    // a valid assembly throws here and is skipped.
                    Assembly assembly = Assembly.LoadFrom(file);
                    Type type = assembly.GetType("Mod.Main");
                    if (type == null || type.GetMethod("Start") == null) continue;
                    // Needs a public parameterless constructor and a parameterless Start; any
                    // failure, including one thrown by the mod, is swallowed below so later mods
                    // still load.
                    type.GetMethod("Start").Invoke(Activator.CreateInstance(type), null);
                } catch { }
            }
        }
    }
}
