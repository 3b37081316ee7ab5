/*
 * Runs the loader twice over a temporary mods folder holding this assembly as Mod.dll, the engine
 * stub and an empty Bad.dll, and expects one start of the mod.
 */
#:package xunit.v3@4.0.3
#:project ../src
using System.IO;
using Xunit;

public class LoaderTests {
    [Fact]
    public void StartsEachModOnce() {
        string data = Directory.CreateTempSubdirectory().FullName;
        string mods = data + ModLoader.ModLoaderComponent.MODS_PATH;
        Directory.CreateDirectory(mods);
        File.Copy(typeof(Mod.Main).Assembly.Location, mods + "Mod.dll");
        File.Copy(typeof(UnityEngine.Object).Assembly.Location, mods + "UnityEngine.dll");
        // Empty, so it is no valid assembly.
        File.WriteAllText(mods + "Bad.dll", "");
        UnityEngine.Application.dataPath = data;
        ModLoader.Main.Start();
        ModLoader.Main.Start();
        Assert.Equal(1, Mod.Main.Started);
    }
}

namespace Mod {
    public class Main {
        /// <summary>
        /// Static, so every instance adds to one count.
        /// </summary>
        public static int Started;

        public void Start() {
            Started++;
        }
    }
}
