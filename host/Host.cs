// Plays the Unity engine's part: builds the splash scene (build index 0) and the menu scene
// (index 1) in code, runs frames, and takes typed button presses.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// At 60 frames per second, Wait turns seconds into whole frames: 2 seconds is 120 frames.
    /// </summary>
    public const float FrameLength = 1f / 60f;

    public static void Main()
    {
        OpenMenu();
        PrintScreen();
        string line;
        // The loop stops when the game calls Application.Quit or standard input ends, where
        // ReadLine gives null.
        while (!Engine.QuitAsked && (line = Console.ReadLine()) != null)
        {
            Command(line);
            PrintScreen();
        }
    }

    public static void StartGame()
    {
        // Engine.Start empties the scene and resets the clock and the level before the splash
        // objects are made; none of their code runs until the first Step.
        Engine.Start();
        Splash();
    }

    // Starts the game and runs it until the menu that the splash loads has started.
    public static void OpenMenu()
    {
        StartGame();
        while (Application.loadedLevel != 1)
        {
            Step();
        }
        // The loop ends on the frame whose load rebuilt the menu, but those new behaviours are not
        // woken yet; this frame sends their Awake, OnEnable and Start.
        Step();
    }

    public static void Splash()
    {
        new GameObject("AdMobCustom").AddComponent<AdMobCustom>();
        new GameObject("splashManager").AddComponent<splashManager>();
    }

    // Fills each public field of bikeSelect with a new object named after it, as the scene would.
    public static void Menu()
    {
        bikeSelect menu = new GameObject("bikeSelect").AddComponent<bikeSelect>();
        foreach (FieldInfo field in typeof(bikeSelect).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(menu, Panel(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Three tracks, three riders, two bikes.
                int count = field.Name == "levelsSelect" || field.Name == "Models" ? 3 : 2;
                field.SetValue(menu, Enumerable.Range(0, count).Select(i => Panel(field.Name + "[" + i + "]")).ToArray());
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(menu, new GameObject(field.Name).AddComponent<Text>());
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(menu, new Sprite { name = field.Name });
            }
        }
        menu.MainBGScreen.AddComponent<SpriteRenderer>();

        GameObject sound = new GameObject("SoundManager");
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.BGMusic = sound.AddComponent<AudioSource>();
        // AddComponent names each source after its object; renaming them makes AudioSource.Play
        // write Sound played: BGMusic or Sound played: ButtonSound, which tests count.
        soundManager.BGMusic.name = "BGMusic";
        soundManager.ButtonSound = sound.AddComponent<AudioSource>();
        soundManager.ButtonSound.name = "ButtonSound";

        new GameObject("rotBike").AddComponent<rotBike>();
        new GameObject("moveShowCase").AddComponent<moveShowCase>();
        new GameObject("ZAxisSpinner").AddComponent<ZAxisSpinner>();
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        // Array items such as levelsSelect[0] never match, so every track, rider and bike starts
        // hidden.
        panel.SetActive(name == "main" || name == "MainBGScreen");
        return panel;
    }

    // A menu method name (what a button calls), Escape (the back key) or "wait S".
    public static void Command(string line)
    {
        if (line.StartsWith("wait "))
        {
            // The invariant culture makes wait 1.5 parse the same under any locale; the wait runs
            // its own frames, so no extra Step follows.
            Wait(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
            return;
        }
        if (line == "Escape")
        {
            Engine.PressKey(KeyCode.Escape);
        }
        else
        {
            // An unknown name writes a no-receiver line; after a load that dropped bikeSelect the
            // press does nothing. The frame that follows lets Invoke and Update react.
            Engine.Objects.FirstOrDefault(o => o.name == "bikeSelect")?.SendMessage(line);
        }
        Step();
    }

    public static void Wait(float seconds)
    {
        // Rounding picks the nearest count: 1.95 s is 117 frames and 0.1 s is 6, so a wait under
        // half a frame runs none.
        for (int frames = (int)Math.Round(seconds / FrameLength); frames > 0; frames--)
        {
            Step();
        }
    }

    public static void Step()
    {
        // After a reported load only kept objects remain, so the new level's objects are built
        // here, to be woken by the next frame.
        if (!Engine.RunFrame(FrameLength))
        {
            return;
        }
        if (Application.loadedLevel == 0)
        {
            Splash();
        }
        else if (Application.loadedLevel == 1)
        {
            Menu();
        }
        else
        {
            // Levels loaded by name set loadedLevel to -1 and land here.
            Console.WriteLine("(this level is not held by the host)");
        }
    }

    public static void PrintScreen()
    {
        Console.WriteLine("Screen:");
        foreach (GameObject shown in Engine.Objects.Where(o => o.activeSelf))
        {
            string line = "  " + shown.name;
            Text text = shown.GetComponent<Text>();
            SpriteRenderer renderer = shown.GetComponent<SpriteRenderer>();
            if (text != null)
            {
                line += ": " + text.text;
            }
            if (renderer != null)
            {
                line += ": " + renderer.sprite?.name;
            }
            if (!shown.transform.localEulerAngles.Equals(default(Vector3)))
            {
                line += " " + shown.transform.localEulerAngles;
            }
            Console.WriteLine(line);
        }
    }
}
