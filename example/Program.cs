// The start, in the part that Unity's scene and player play: it builds the scene, runs frames,
// turns typed lines into button clicks and key presses, and prints what is shown.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var scene = new Scene();
var quit = false;
Application.quitting += () => quit = true;
scene.Frame();
scene.Print();
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line == "escape")
    {
        scene.Frame("escape");
    }
    else if (line.StartsWith("wait ") && double.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
    {
        for (var i = 0; i < seconds * 60; i++)
        {
            scene.Frame();
        }
    }
    else if (!scene.Click(line))
    {
        Console.WriteLine("no button \"" + line + "\" on this screen");
    }
    if (!quit)
    {
        scene.Print();
    }
}

/// <summary>
/// The game's scene: its five screens, the music and sounds, the monsters, and the scripts on the
/// screens with every field that they read wired to them.
/// </summary>
public class Scene
{
    public readonly GameObject opening = new GameObject("opening");
    public readonly GameObject howtoplay = new GameObject("howtoplay");
    public readonly GameObject credit = new GameObject("credit");
    public readonly GameObject main = new GameObject("main");
    public readonly GameObject gacha = new GameObject("gacha");
    public readonly GameObject music = new GameObject("music");
    public readonly GameObject success = new GameObject("success");
    public readonly GameObject[] screens;
    public readonly GameObject[] monsters = "mado1 mado2 mado3 mado4 mado5 mado6 mado7 mado8 mado9 boss"
        .Split(' ').Select(name => new GameObject(name)).ToArray();
    public readonly AudioSource[] hitSounds;

    public Scene()
    {
        screens = new[] { opening, howtoplay, credit, main, gacha };
        music.AddComponent<AudioSource>();
        success.AddComponent<AudioSource>();
        hitSounds = monsters.Select(monster => new GameObject("hit " + monster.name).AddComponent<AudioSource>()).ToArray();

        var title = opening.AddComponent<Opening>();
        title.BackgroundMusic = music;
        title.opening = opening;
        title.howtoplay = howtoplay;
        title.credit1 = credit;
        title.main = main;

        var help = howtoplay.AddComponent<Howtoplay>();
        help.title = opening;
        help.howtoplay = howtoplay;

        var credits = credit.AddComponent<Credit>();
        credits.a = credit;
        credits.b = opening;
        credits.txt = credit;
        credits.c = music.GetComponent<AudioSource>();
        credit.transform.position = new Vector3(398, -1998, 0);

        var game = main.AddComponent<InGame>();
        game.main = main;
        game.opening = opening;
        game.gachashop = gacha;
        game.mado1 = monsters[0];
        game.mado2 = monsters[1];
        game.mado3 = monsters[2];
        game.mado4 = monsters[3];
        game.mado5 = monsters[4];
        game.mado6 = monsters[5];
        game.mado7 = monsters[6];
        game.mado8 = monsters[7];
        game.mado9 = monsters[8];
        game.boss = monsters[9];
        game.audioSource = hitSounds[0].gameObject;
        game.audioSource2 = hitSounds[1].gameObject;
        game.audioSource3 = hitSounds[2].gameObject;
        game.audioSource4 = hitSounds[3].gameObject;
        game.audioSource5 = hitSounds[4].gameObject;
        game.audioSource6 = hitSounds[5].gameObject;
        game.audioSource7 = hitSounds[6].gameObject;
        game.audioSource8 = hitSounds[7].gameObject;
        game.audioSource9 = hitSounds[8].gameObject;
        game.audioSource10 = hitSounds[9].gameObject;
        game.audioSource666 = music.GetComponent<AudioSource>();
        game.numTxt = main.AddComponent<Text>();
        game.monHpTxt = main.AddComponent<Text>();
        game.perTxt = main.AddComponent<Text>();
        game.UpTxt = main.AddComponent<Text>();
        game.autoTxt = main.AddComponent<Text>();
        game.perUpTxt = main.AddComponent<Text>();
        game.assignment = main.AddComponent<Text>();

        var shop = gacha.AddComponent<Gacha>();
        shop.main = shop.ingame = main;
        shop.gacha = gacha;
        shop.success = success;
        shop.goldnow = gacha.AddComponent<Text>();
        shop.goldperclk = gacha.AddComponent<Text>();
        shop.goldpersec = gacha.AddComponent<Text>();
        shop.gachaTxt = gacha.AddComponent<Text>();
        shop.gacha2Txt = gacha.AddComponent<Text>();
        shop.assignment = gacha.AddComponent<Text>();

        foreach (var screen in screens.Skip(1))
        {
            screen.SetActive(false);
        }
    }

    /// <summary>
    /// One frame at 60 frames a second, with the key held down for it.
    /// </summary>
    public void Frame(string heldKey = null) => MonoBehaviour.RunFrame(screens, 1f / 60, heldKey);

    /// <summary>
    /// Clicks the button that a public method of a behaviour on a shown screen stands for, then runs
    /// one frame. False when no shown screen has that button.
    /// </summary>
    public bool Click(string button)
    {
        var target = screens.Where(screen => screen.activeSelf).SelectMany(screen => screen.GetComponents<MonoBehaviour>())
            .Select(behaviour => (behaviour, method: behaviour.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
            .FirstOrDefault(found => found.method != null);
        if (target.method == null)
        {
            return false;
        }
        target.method.Invoke(target.behaviour, null);
        Frame();
        return true;
    }

    /// <summary>
    /// Each shown screen's name and its texts; on main the shown monster, on credit the text's height.
    /// </summary>
    public void Print()
    {
        foreach (var screen in screens.Where(screen => screen.activeSelf))
        {
            Console.WriteLine("[" + screen.name + "]");
            foreach (var text in screen.GetComponents<Text>().Where(text => !string.IsNullOrWhiteSpace(text.text)))
            {
                Console.WriteLine(text.text);
            }
            if (screen == main)
            {
                Console.WriteLine("monster: " + monsters.First(monster => monster.activeSelf).name);
            }
            if (screen == credit)
            {
                Console.WriteLine("y: " + credit.transform.position.y);
            }
        }
    }
}
