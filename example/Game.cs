#:project ../src
// Plays the game's part: the data folder is the one argument.
UnityEngine.Application.dataPath = args[0];
ModLoader.Main.Start();
