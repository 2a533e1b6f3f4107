// Console host: does Unity's part for the map scene. It builds the scene in code, with blank
// placeholders for the art, runs its frames and passes on the player's commands from standard input.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Builds the map scene and runs the player's commands on it.
/// </summary>
public static class Host
{
    public const float FrameTime = 1f / 60f;

    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Build();
        Engine.Frame(FrameTime);
        Console.Write(Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() != "")
            {
                Console.Write(Run(line));
            }
        }
    }

    /// <summary>
    /// Makes the scene's objects and hands them their scripts, with every field wired.
    /// </summary>
    public static HackingMinigame Build()
    {
        Engine.Reset();
        Screen.width = 1920;
        Screen.height = 1080;
        HackingMinigame map = new GameObject("map").AddComponent<HackingMinigame>();
        Placeholders(map);
        for (int i = 0; i < 15; i++)
        {
            string name = i < 12 ? "pc_" + i : "boss_" + (i - 11);
            GameObject target = new GameObject(name);
            target.transform.position = i < 12 ? new Vector3(-7.5f + i % 4 * 2.5f, 3f - i / 4 * 2.5f, 0f) : new Vector3(-7f + (i - 12) * 4f, -4f, 0f);
            target.AddComponent<SpriteRenderer>().sprite = new Sprite { name = i < 12 ? "pc" : i == 13 ? "boss" : "boss_mirror" };
            target.AddComponent<ClickResetBehaviour>().index = i;
            typeof(HackingMinigame).GetField(name).SetValue(map, target);
        }
        map.selected = new GameObject("selected");
        map.selected.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "selected" };
        GameObject picture = new GameObject("continent");
        picture.AddComponent<SpriteRenderer>();
        Placeholders(picture.AddComponent<continents>());
        Placeholders(new GameObject("coins").AddComponent<coinsshow>());
        new GameObject("money").AddComponent<money>();
        GameObject music = new GameObject("music");
        music.AddComponent<AudioSource>();
        music.AddComponent<NewBehaviourScript>().sound = new AudioClip { name = "sound" };
        new GameObject("Main Camera").AddComponent<Camera>().orthographicSize = 5f;
        GameObject background = new GameObject("background");
        background.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "background" };
        background.AddComponent<resizejs>();
        return map;
    }

    // Fills a script's style, texture and sprite fields with blank ones named after the fields.
    private static void Placeholders(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(script, new GUIStyle());
            }
            else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D))
            {
                field.SetValue(script, new Texture2D(1, 1) { name = field.Name });
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(script, new Sprite { name = field.Name });
            }
        }
    }

    /// <summary>
    /// Runs one command (click NAME, press CAPTION, wait SECONDS) and returns what the screen shows.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        if (words[0] == "click")
        {
            GameObject target = Engine.objects.Find(gameObject => gameObject.name == argument);
            if (target == null)
            {
                return "no object named " + argument + "\n";
            }
            Engine.Click(target);
            Engine.Frame(FrameTime);
        }
        else if (words[0] == "press")
        {
            Engine.Frame(FrameTime, argument);
        }
        else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            double frames = Math.Ceiling(seconds / FrameTime);
            for (int frame = 0; frame < frames; frame++)
            {
                Engine.Frame(FrameTime);
            }
        }
        else
        {
            return "unknown command: " + line.Trim() + " (click NAME, press CAPTION or wait SECONDS)\n";
        }
        return Show();
    }

    /// <summary>
    /// The last frame's GUI lines, each object with a sprite, the loaded level and the sounds played.
    /// </summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder();
        foreach (string line in Engine.gui)
        {
            text.AppendLine(line);
        }
        foreach (GameObject gameObject in Engine.objects)
        {
            SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
            if (renderer != null)
            {
                Vector3 scale = gameObject.transform.localScale;
                Vector3 position = gameObject.transform.position;
                text.AppendLine(FormattableString.Invariant($"{gameObject.name}: {renderer.sprite?.name} scale {scale.x:0.####} x {scale.y:0.####} at {position.x:0.##}, {position.y:0.##}"));
            }
        }
        text.AppendLine("level " + Application.loadedLevel + ", sounds: " + string.Join(", ", Engine.sounds));
        return text.ToString();
    }
}
