using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene as the host builds and runs it. The objects "MoveManager", "ItemManager" and
/// "ButtonPassManager" each get an AudioSource and their script; every empty public object, sprite
/// and clip field, and every empty entry of such an array, gets a blank placeholder named after it.
/// A placeholder object has an Image and starts hidden, as the scene's overlays do. Then Start
/// runs on each script, and every frame moves game time on by Step, runs the Invoke calls that
/// are due and then Update on each script.
/// </summary>
public class Scene
{
    public const double Step = 0.02;

    public MoveManager moveManager;
    public ItemManager itemManager;
    public ButtonPassManager buttonPassManager;
    readonly MonoBehaviour[] scripts;

    readonly Dictionary<GameObject, (bool shown, Vector3 at, Sprite sprite)> seen = new Dictionary<GameObject, (bool, Vector3, Sprite)>();
    string seenView;
    int heard;
    string seenURL;
    string seenScene;

    public Scene()
    {
        Engine.NewScene();
        moveManager = Add<MoveManager>("MoveManager");
        itemManager = Add<ItemManager>("ItemManager");
        buttonPassManager = Add<ButtonPassManager>("ButtonPassManager");
        scripts = new MonoBehaviour[] { moveManager, itemManager, buttonPassManager };
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                if (field.GetValue(script) is Array array)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(array.GetValue(i) ?? Blank(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
                    }
                }
                else if (field.GetValue(script) == null)
                {
                    field.SetValue(script, Blank(field.FieldType, field.Name));
                }
            }
        }
        // The book's image starts on its first page, and the clear screen off screen.
        moveManager.Book1_Go.GetComponent<Image>().sprite = moveManager.Book1_Sp[0];
        moveManager.Title_Clear.transform.localPosition = new Vector3(-500f, 0f, 0f);
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Start");
        }
        Frame();
        Changes();
    }

    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject manager = new GameObject(name);
        manager.AddComponent<AudioSource>();
        return manager.AddComponent<T>();
    }

    static object Blank(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            GameObject placeholder = new GameObject(name);
            placeholder.AddComponent<Image>();
            placeholder.SetActive(false);
            return placeholder;
        }
        if (type == typeof(Sprite))
        {
            return new Sprite(name);
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip(name);
        }
        return null;
    }

    static void Call(object script, string method)
    {
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    /// <summary>
    /// MoveManager's current view.
    /// </summary>
    public string View
    {
        get { return (string)typeof(MoveManager).GetField("wallNo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(moveManager); }
    }

    public string ViewLine()
    {
        return "view " + View + ", move panel at " + moveManager.move.transform.localPosition;
    }

    public void Frame()
    {
        Engine.time += Step;
        Engine.RunInvokes();
        foreach (MonoBehaviour script in scripts)
        {
            Call(script, "Update");
        }
    }

    public void Wait(double seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Step); i++)
        {
            Frame();
        }
    }

    /// <summary>
    /// A tap on the button that calls the named public method, with its argument where it takes
    /// one, on each script that has it (both have All); one frame runs after it. Returns null, or
    /// why nothing ran. An exception that a handler throws, on an argument its buttons never pass,
    /// is returned as an error and the game plays on, as Unity logs it and plays on.
    /// </summary>
    public string Tap(string name, string argument = null)
    {
        List<(MonoBehaviour script, MethodInfo method)> targets = scripts.Select(s => (script: s, method: s.GetType().GetMethod(name)))
            .Where(t => t.method != null && t.method.DeclaringType == t.script.GetType() && t.method.GetParameters().Length == (argument == null ? 0 : 1)).ToList();
        if (targets.Count == 0)
        {
            return "unknown command: " + name;
        }
        if (moveManager.No_Back.activeSelf)
        {
            return "refused: No_Back covers the controls";
        }
        foreach ((MonoBehaviour script, MethodInfo method) in targets)
        {
            try
            {
                method.Invoke(script, argument == null ? null : new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                return "error: " + e.InnerException.Message;
            }
        }
        Frame();
        return null;
    }

    /// <summary>
    /// What changed on screen since the last call: the view, objects shown, hidden or moved,
    /// sprites set on images, sounds played, the address opened and the scene loaded.
    /// </summary>
    public List<string> Changes()
    {
        List<string> lines = new List<string>();
        string view = ViewLine();
        if (view != seenView)
        {
            lines.Add(view);
            seenView = view;
        }
        foreach (GameObject thing in Engine.objects.Where(o => o != moveManager.move))
        {
            (bool shown, Vector3 at, Sprite sprite) now = (thing.activeSelf, thing.transform.localPosition, thing.GetComponent<Image>()?.sprite);
            seen.TryGetValue(thing, out (bool shown, Vector3 at, Sprite sprite) was);
            if (now.shown != was.shown)
            {
                lines.Add((now.shown ? "shown " : "hidden ") + thing.name);
            }
            if (!now.at.Equals(was.at))
            {
                lines.Add("moved " + thing.name + " to " + now.at);
            }
            if (now.sprite != was.sprite)
            {
                lines.Add("image " + thing.name + ": " + now.sprite?.name);
            }
            seen[thing] = now;
        }
        for (; heard < Engine.played.Count; heard++)
        {
            lines.Add("sound " + Engine.played[heard].name);
        }
        if (Engine.openedURL != seenURL)
        {
            lines.Add("opened " + Engine.openedURL);
            seenURL = Engine.openedURL;
        }
        if (Engine.loadedScene != seenScene)
        {
            lines.Add("scene " + Engine.loadedScene + " loaded");
            seenScene = Engine.loadedScene;
        }
        return lines;
    }
}
