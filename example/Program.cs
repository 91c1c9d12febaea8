// Plays the Unity editor's part for the scripts in src/ on the stand-in in stubs/: builds the scenes as
// their scene files would wire them and takes typed lines as clicks.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Engine;

public static class Program
{
    public static void Main()
    {
        // The stub's Application.Quit only raises this event, so the process is ended here after
        // printing "quit"; the tests call Start rather than Main and so never get this handler.
        Application.quitting += () => { Console.WriteLine("quit"); Environment.Exit(0); };
        Start();
        for (string line; (line = Console.ReadLine()) != null; )
        {
            Console.WriteLine("> " + line);
            try { Click(line); }
            catch (Exception e) { Console.WriteLine(e.GetBaseException().Message); }
            // Runs after every line, including one whose click threw, and lists each object active
            // in the hierarchy by its ToString; in the menu this prints "Menu: Play", because Fade
            // is inactive and a SceneLoader shows nothing.
            Console.WriteLine(SceneManager.GetActiveScene().name + ": " + string.Join(", ", objects.Where(o => o.activeInHierarchy)));
        }
    }

    public static void Start()
    {
        // The order in this list sets the build index, Menu 0 and Game 1, so LoadScene(0) clears
        // all objects and runs Menu.
        scenes = new() { ("Menu", Menu), ("Game", Game) };
        SceneManager.LoadScene(0);
    }

    // "<object> <method> [argument ...]" after one frame, or "wait <seconds>" in frames of 0.1 s.
    public static void Click(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        bool wait = words[0] == "wait";
        // The bound is re-evaluated each pass but stays fixed: "wait 0.5" gives 5 frames, "wait
        // 0.15" gives 1.5 and so 2 frames, and any other line gives 1 frame, so Start, Update and
        // due Invokes run before the call.
        for (int i = 0; i < (wait ? float.Parse(words[1], CultureInfo.InvariantCulture) * 10 : 1); i++)
            Frame(0.1f);
        if (wait)
            return;
        GameObject target = Find(words[0]);
        // Takes the first component with a public method of that name and falls back to the object
        // itself, so "PanelWallapunk SetActive true" reaches GameObject.SetActive; an unknown
        // object name gives null here and the resulting exception is printed by Main.
        object c = target.components.Append<object>(target).First(x => x.GetType().GetMethod(words[1]) != null);
        MethodInfo m = c.GetType().GetMethod(words[1]);
        // The remaining words fill the parameters in order: GameObject parameters are looked up by
        // name and the rest are converted to the parameter's type; too few words throw, and Main
        // reports it.
        m.Invoke(c, m.GetParameters().Select((p, i) => p.ParameterType == typeof(GameObject) ? Find(words[i + 2])
            : Convert.ChangeType(words[i + 2], p.ParameterType)).ToArray());
    }

    static void Menu()
    {
        GameObject fade = new("Fade");
        // The default Color has every channel at zero, so the fade starts fully transparent and
        // FadeController raises only its alpha.
        fade.AddComponent<Image>().color = default; // clear
        fade.AddComponent<FadeController>();
        // While inactive, Frame skips this object, so FadeController's Update does not run.
        fade.SetActive(false);
        SceneLoader play = new GameObject("Play").AddComponent<SceneLoader>();
        (play.sceneToLoad, play.fadeImage) = ("Game", fade);
    }

    static void Game()
    {
        new GameObject("Pause").AddComponent<SceneLoader>();
        UIManager ui = new GameObject("UI").AddComponent<UIManager>();
        (ui.ContainerPanel, ui.NotificationsPanel) = (new GameObject("Phone"), new GameObject("Notifications"));
        ui.ContainerPanel.AddComponent<Animator>();
        string[] apps = { "Emezon", "Wallapunk" };
        foreach (string app in apps)
        {
            new GameObject("Panel" + app, ui.ContainerPanel).SetActive(false);
            new GameObject("Notification" + app, ui.NotificationsPanel).SetActive(false);
            // The notification named here was created earlier in the same pass, so Find can
            // already see it.
            new GameObject("App" + app, ui.ContainerPanel).AddComponent<StopNotification>().notificationItem = Find("Notification" + app);
        }
        // This is a second loop because each Shop needs both panels and both notifications, and
        // those exist only once the first loop has finished.
        foreach (string app in apps)
        {
            Shop shop = Find("Panel" + app).AddComponent<Shop>();
            (shop.panelEmezon, shop.panelWallapunk) = (Find("PanelEmezon"), Find("PanelWallapunk"));
            (shop.notificationEmezon, shop.notificationWallapunk) = (Find("NotificationEmezon"), Find("NotificationWallapunk"));
            shop.items = new() { null, null };
            // The slots are children of their panel, so activeInHierarchy hides them along with
            // the panel.
            shop.spaces = new() { new GameObject(app + "Slot0", shop.gameObject), new GameObject(app + "Slot1", shop.gameObject) };
            shop.spaces.ForEach(slot => { slot.AddComponent<Image>(); slot.AddComponent<ButtonShopItem>(); });
        }
        ScriptGilipollas init = new GameObject("Init").AddComponent<ScriptGilipollas>();
        (init.panelEmezon, init.panelWallapunk) = (Find("PanelEmezon"), Find("PanelWallapunk"));
        GameObject music = new("Music");
        SoundDetection sound = music.AddComponent<SoundDetection>();
        (sound.themeCount, sound.audioManager) = (new(new int[6]), music.AddComponent<AudioManager>());
        sound.audioManager.categoryAudio = Enumerable.Range(1, 6).Select(i => new GameObject("Category" + i, music).AddComponent<AudioSource>()).ToList();
        foreach (string item in new[] { "Lamp", "Radio", "Sofa" })
            new GameObject(item).AddComponent<SpriteRenderer>().sprite = new Sprite(item);
    }
}
