// Plays the Unity engine's part for Program, which has no engine here: it builds a scene's
// behaviours, sets their serialized fields as the scene file would, calls Awake, Start, Update,
// OnApplicationQuit and OnDestroy by name, sends pointer events to the buttons and shows the
// screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using GB;
using GB.Graphics;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Player
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public readonly RawImage screen = new RawImage();
    public readonly Loader2 loader;
    public readonly scene1 sceneButtons;
    public readonly inters_adv ad;
    private readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    private readonly Dictionary<KeyCode, MonoBehaviour> keyButtons = new Dictionary<KeyCode, MonoBehaviour>();
    private readonly MonoBehaviour loaderButton;

    /// <summary>
    /// Builds scene Start2 (the GB.Input2 buttons) or Start (the GB.Input buttons), then calls
    /// Awake and Start on every behaviour.
    /// </summary>
    public Player(string scene)
    {
        bool start2 = scene == "Start2";
        Drawer drawer = Add(Create<Drawer>("screen", screen));
        loader = Add(Create<Loader2>("drawer", drawer));
        foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
        {
            keyButtons[key] = Add(start2 ? Create<GB.Input2.KeyButton2>("key", key) : (MonoBehaviour)Create<GB.Input.KeyButton>("key", key));
        }
        loaderButton = Add(start2 ? Create<GB.Input2.LoaderButton2>("name", "CPU1") : (MonoBehaviour)Create<GB.Input.LoaderButton>("name", "CPU1"));
        sceneButtons = Add(new scene1());
        ad = Add(new inters_adv());
        Send("Awake");
        Send("Start");
    }

    /// <summary>
    /// A behaviour with one serialized field set.
    /// </summary>
    public static T Create<T>(string field, object value) where T : MonoBehaviour, new()
    {
        T behaviour = new T();
        typeof(T).GetField(field, Members).SetValue(behaviour, value);
        return behaviour;
    }

    /// <summary>
    /// Calls a lifecycle method by name on one behaviour, when it has it.
    /// </summary>
    public static void Send(MonoBehaviour behaviour, string message)
    {
        behaviour.GetType().GetMethod(message, Members, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);
    }

    public void Send(string message)
    {
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Send(behaviour, message);
        }
    }

    private T Add<T>(T behaviour) where T : MonoBehaviour
    {
        behaviours.Add(behaviour);
        return behaviour;
    }

    /// <summary>
    /// Runs one command: frames N, down KEY, up KEY, load, call METHOD, shot FILE.
    /// </summary>
    public void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string argument = (words.Length > 1) ? words[1] : "";
        switch (words[0])
        {
            case "frames":
                for (int i = int.Parse(argument); i > 0; i--)
                {
                    Send("Update");
                }
                break;
            case "down":
                ((IPointerDownHandler)keyButtons[Enum.Parse<KeyCode>(argument)]).OnPointerDown(new PointerEventData());
                break;
            case "up":
                ((IPointerUpHandler)keyButtons[Enum.Parse<KeyCode>(argument)]).OnPointerUp(new PointerEventData());
                break;
            case "load":
                ((IPointerUpHandler)loaderButton).OnPointerUp(new PointerEventData());
                break;
            case "call":
                MonoBehaviour target = (typeof(scene1).GetMethod(argument) != null) ? sceneButtons : ad;
                target.GetType().GetMethod(argument).Invoke(target, null);
                break;
            case "shot":
                Shot(argument);
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Writes the screen as a PPM picture, top row first.
    /// </summary>
    private void Shot(string file)
    {
        Texture2D texture = (Texture2D)screen.texture;
        Color32[] pixels = texture.GetPixels32();
        using (FileStream stream = File.Create(file))
        {
            byte[] header = Encoding.ASCII.GetBytes("P6\n" + texture.width + " " + texture.height + "\n255\n");
            stream.Write(header, 0, header.Length);
            for (int y = texture.height - 1; y >= 0; y--)
            {
                for (int x = 0; x < texture.width; x++)
                {
                    Color32 pixel = pixels[y * texture.width + x];
                    stream.WriteByte(pixel.r);
                    stream.WriteByte(pixel.g);
                    stream.WriteByte(pixel.b);
                }
            }
        }
    }

    public static void Main(string[] args)
    {
        Player player = new Player((args.Length > 0) ? args[0] : "Start2");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            player.Command(line);
        }
        player.Send("OnApplicationQuit");
        player.Send("OnDestroy");
    }
}
