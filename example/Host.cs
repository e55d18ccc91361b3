// Example host: plays Unity's part for the game's scripts on the engine stand-in. It builds each
// scene in code, runs frames and presses buttons; the tests drive the scenes through it too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Every frame the host runs advances time by a thirtieth of a second, so Wait(0.1f) runs
    /// Math.Round(0.1 / (1/30)) = 3 frames and Wait(0.01f) runs none.
    /// </summary>
    public const float FrameLength = 1f / 30;

    // Screens and notices that a scene starts with hidden.
    static readonly string[] Hidden = { "LockImage", "PriceTag", "UnlockButton", "NotEnoughCashScreen", "CarLockedScreen", "InstNoConnection", "InstNotEnoughCash", "LoadingScreen", "CompletePreviousLevelToUnlockInst" };
    /// <summary>
    /// Objects created by Fill, keyed by field name; Build replaces the dictionary on every scene
    /// load, so a name is shared within one scene only.
    /// </summary>
    static Dictionary<string, GameObject> named;

    public static void Start(string scene = "Splash")
    {
        // Set before Load because Load calls it to create the scene's objects and then starts
        // their scripts.
        Engine.BuildScene = Build;
        Engine.Load(scene);
    }

    /// <summary>Runs one command, as typed, then a frame (wait runs its own frames).</summary>
    public static void Run(string line)
    {
        // The first word is the command and everything after the first space is kept whole as its
        // argument: "static CarId 3" gives "static" and "CarId 3", which the static case splits
        // again.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            // A blank line does nothing and runs no frame.
            case "":
                return;
            case "wait":
                // Returns rather than breaks, so a wait runs only its own frames and not one more.
                Wait(float.Parse(argument, CultureInfo.InvariantCulture));
                return;
            case "trigger":
                Trigger(argument);
                break;
            case "static":
                // With one word the field is only read; with two, the second word is written
                // first, so the printed value is the new one.
                string[] parts = argument.Split(' ');
                Console.WriteLine(parts[0] + " = " + Static(parts[0], parts.Length > 1 ? parts[1] : null));
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                // Any other command is taken as a method name, e.g. "ForWardButton", with the rest
                // of the line as its argument text.
                Press(words[0], argument);
                break;
        }
        // One frame after each command lets scripts react and carries out a scene load the command
        // asked for, since SceneManager.LoadScene only takes effect at the end of Engine.Frame.
        Engine.Frame(FrameLength);
    }

    public static void Wait(float seconds)
    {
        // The count is rounded, not truncated, so float error in seconds / FrameLength (e.g.
        // 2.9999) still gives 3 frames.
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
            Engine.Frame(FrameLength);
    }

    /// <summary>A button press: the public method of that name on the first active script that has it.</summary>
    public static object Press(string method, string text = null)
    {
        // Objects are searched in creation order, only those active in their hierarchy, and each
        // object's scripts in the order they were added; the first script whose type has a public
        // method of that name wins, static methods included.
        foreach (MonoBehaviour script in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            if (info == null)
                continue;
            // The argument text is converted with the invariant culture to the type of the
            // method's first parameter, e.g. "3" to int 3; with no text the method is invoked with
            // no arguments.
            object[] arguments = text == null ? null : new[] { Convert.ChangeType(text, info.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            // DoNotWrapExceptions lets a script's own exception reach the caller unwrapped, so the
            // program loop prints its real type and message instead of TargetInvocationException.
            object result = info.Invoke(info.IsStatic ? null : script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            // Only a non-void result is printed; the value is returned either way, so tests can
            // assert on it.
            if (info.ReturnType != typeof(void))
                Console.WriteLine(result);
            return result;
        }
        // When no active script has the method, this is reported and null is returned rather than
        // an exception thrown.
        Console.WriteLine("No active script has a method " + method);
        return null;
    }

    /// <summary>A collider, the Player's when none is given, enters the named object's trigger.</summary>
    public static void Trigger(string objectName, Collider collider = null)
    {
        // SendMessage calls OnTriggerEnter on every script of the named object; the default
        // collider is the one on the first active object tagged Player, which only the GamePlay
        // build creates.
        Find(objectName).SendMessage("OnTriggerEnter", collider ?? GameObject.FindWithTag("Player").GetComponent<Collider>());
    }

    public static object Static(string field, string value = null)
    {
        // Reads and writes public static fields of StaticVariables by reflection, converting the
        // text to the field's type with the invariant culture.
        FieldInfo info = typeof(StaticVariables).GetField(field);
        if (value != null)
            info.SetValue(null, Convert.ChangeType(value, info.FieldType, CultureInfo.InvariantCulture));
        return info.GetValue(null);
    }

    public static GameObject Find(string name)
    {
        // Matches inactive objects too and takes the earliest created object of that name; First
        // throws InvalidOperationException when none matches.
        return Engine.Objects.First(g => g.name == name);
    }

    /// <summary>The loaded scene as an indented tree, then the saved values.</summary>
    public static string Show()
    {
        StringBuilder tree = new StringBuilder();
        // Only root objects start a walk; each prints its subtree depth-first in creation order.
        foreach (GameObject root in Engine.Objects.Where(g => g.transform.parent == null))
            Show(root.transform, "", tree);
        // The raw key=value lines of the file that PlayerPrefs writes, joined with commas.
        if (File.Exists("PlayerPrefs.txt"))
            tree.AppendLine("Saved: " + string.Join(", ", File.ReadAllLines("PlayerPrefs.txt")));
        return tree.ToString();
    }

    static void Show(Transform transform, string indent, StringBuilder tree)
    {
        GameObject go = transform.gameObject;
        // "on" or "off" reports activeSelf, the object's own flag, not whether a parent hides it.
        tree.Append(indent + go.name + (go.activeSelf ? " on" : " off"));
        Text text = go.GetComponent<Text>();
        if (text != null)
            tree.Append(" \"" + text.text + "\"");
        Image image = go.GetComponent<Image>();
        if (image != null)
            tree.Append(" alpha " + image.color.a.ToString(CultureInfo.InvariantCulture) + (image.sprite != null ? " " + image.sprite.name : ""));
        // w is the cosine of half the rotation angle, so this skips unrotated objects; a 3 degree
        // turn gives w of about 0.99966 and is shown.
        if (Math.Abs(transform.rotation.w) < 0.99999f)
            tree.Append(" " + transform.eulerAngles);
        tree.AppendLine();
        for (int i = 0; i < transform.childCount; i++)
            Show(transform.GetChild(i), indent + "  ", tree);
    }

    /// <summary>
    /// Called by Engine.Load after the old scene's objects are destroyed; Load starts the new
    /// scripts once this returns.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("Scene " + scene);
        named = new Dictionary<string, GameObject>();
        switch (scene)
        {
            case "Splash":
                Add<SplashScene>("SplashScene");
                break;
            case "MainMenu":
                Add<PlayerPrf>("PlayerPrf");
                Add<MainMenuUIControl>("MainMenuUIControl");
                break;
            case "CarSelection":
                CarSelectionScript selection = Add<CarSelectionScript>("CarSelectionScript");
                // Five cars, Car0 to Car4, are parented to the selection script's object, and only
                // Car0 starts active.
                selection.Cars = Children("Car", 0, 5, selection.transform);
                foreach (GameObject car in selection.Cars)
                {
                    // Each car turns as a display car and carries a Wheel child with its own
                    // TireRotation.
                    car.AddComponent<TireRotation>().CarDisplay = true;
                    Add<TireRotation>("Wheel", car.transform);
                    car.SetActive(car == selection.Cars[0]);
                }
                // Prices by car index; the tests expect car 1 to cost 300 and car 4 to cost 1200.
                selection.PriceTagsValue = new[] { 0, 300, 600, 900, 1200 };
                Add<NetworkCheck>("NetworkCheck");
                Add<PriceChange>("PriceChange");
                break;
            case "LevelSelection":
                LevelLockControl locks = Add<LevelLockControl>("LevelLockControl");
                locks.LockImages = Children("Lock", 1, 10, locks.transform);
                Add<LevelSelectionUI>("LevelSelectionUI");
                Add<LevelSelectionUIControl>("LevelSelectionUIControl");
                Add<NetworkCheck>("NetworkCheck");
                break;
            case "GamePlay":
                GameObject cars = Obj("Cars");
                // The GamePlay scene's five player cars sit under one Cars object, each with
                // vehicle input and a wheel.
                GameObject[] playerCars = Children("Car", 0, 5, cars.transform);
                foreach (GameObject car in playerCars)
                {
                    car.AddComponent<EVP.VehicleStandardInput>();
                    Add<TireRotation>("Wheel", car.transform);
                }
                Add<GameManager>("GameManager").PlayerCars = playerCars;
                OnDisableButton panel = Add<OnDisableButton>("DriveControls");
                // The accelerator is a child of the DriveControls panel, and the same object is
                // handed to the panel and to ButtonController.
                TruckControls controls = Add<TruckControls>("Accelerator", panel.transform);
                controls.Cars = cars;
                panel.AccelerateButton = controls.gameObject;
                Add<ButtonController>("ButtonController").Accelerator = controls.gameObject;
                Add<CamSwitcher>("CamSwitcher");
                LevelActivation levels = Add<LevelActivation>("LevelActivation");
                levels.levels = Children("Level", 1, 10, levels.transform);
                Activator spots = Add<Activator>("Activator");
                // Four parking spots, each named and tagged after its string, are placed at x =
                // 10, 20, 30 and 40 with z = 10.
                spots.Parkings = new[] { "GetOutCar", "GetInCar", "PickFriend", "Finish" }.Select(tag => Obj(tag, spots.transform)).ToArray();
                for (int i = 0; i < 4; i++)
                {
                    spots.Parkings[i].tag = spots.Parkings[i].name;
                    spots.Parkings[i].transform.position = new Vector3(10 * (i + 1), 0, 10);
                }
                Add<LookAt>("PlayerArrow").Player = true;
                Add<LookAt>("CarArrow").Car = true;
                // Eight blank sprites, Photo0 to Photo7, with no image data.
                Add<InfoViewer>("InfoViewer").Photos = Enumerable.Range(0, 8).Select(i => new Sprite { name = "Photo" + i }).ToArray();
                Add<ActiveInactive>("ActiveInactive");
                OpacityChange fade = Add<OpacityChange>("OpacityChange");
                fade.TransperancyRate = 0.5f;
                fade.bg = Add<Image>("bg", fade.transform).gameObject;
                CustomizablePowerUp powerUp = Add<CustomizablePowerUp>("PowerUp");
                powerUp.gameObject.AddComponent<PowerUpRotation>();
                // A scale of 2 on the power-up gives its children a lossyScale of (2, 2, 2).
                powerUp.transform.localScale = new Vector3(2, 2, 2);
                Add<ScaleParticles>("Particles", powerUp.transform).gameObject.AddComponent<ParticleSystem>();
                Add<TakeablePowerUp>("PowerUpTrigger", powerUp.transform).gameObject.AddComponent<Collider>();
                // This is the object that Trigger uses by default: it is tagged Player and carries
                // a Collider.
                GameObject player = Obj("Player");
                player.tag = "Player";
                player.AddComponent<Collider>();
                Add<StaticVariables>("StaticVariables");
                break;
        }
        // Scripts are copied to an array first because Fill creates objects, which changes
        // Engine.Objects while it is being read; scripts that Fill itself adds are not filled in
        // turn.
        foreach (MonoBehaviour script in Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
            Fill(script);
        if (scene == "LevelSelection") // the level select has no not-enough-cash notice
        {
            // Done after Fill, which would otherwise have created the notice from the empty field.
            NetworkCheck check = Find("NetworkCheck").GetComponent<NetworkCheck>();
            UnityEngine.Object.Destroy(check.InstNotEnoughCash);
            check.InstNotEnoughCash = null;
        }
    }

    /// <summary>Points each empty public field at an object of its own named after the field; art and sounds are blank.</summary>
    static void Fill(MonoBehaviour script)
    {
        // Only fields that are still null are filled, so anything Build set above is kept; fields
        // of other types, such as arrays and numbers, are left alone.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
        {
            Type type = field.FieldType;
            // A GameObject field gets the shared named object, and a Component field gets a new
            // component of its type on that object; any other UnityEngine.Object type, such as
            // Sprite or AudioClip, gets a fresh instance named after the field that is not in the
            // scene.
            if (type == typeof(GameObject))
                field.SetValue(script, Named(field.Name, script.transform));
            else if (typeof(Component).IsAssignableFrom(type))
                field.SetValue(script, Named(field.Name, script.transform).AddComponent(type));
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                UnityEngine.Object blank = (UnityEngine.Object)System.Activator.CreateInstance(type);
                blank.name = field.Name;
                field.SetValue(script, blank);
            }
        }
    }

    // Fields of the same name in one scene share their object, as a scene's buttons do.
    static GameObject Named(string name, Transform parent)
    {
        // The first request creates the object under that requester's transform; later requests
        // for the name, from any script, get the same object wherever it sits, and a name listed
        // in Hidden starts inactive.
        if (!named.TryGetValue(name, out GameObject go))
        {
            named[name] = go = Obj(name, parent);
            go.SetActive(!Hidden.Contains(name));
        }
        return go;
    }

    static GameObject Obj(string name, Transform parent = null)
    {
        // Constructing the GameObject adds it to Engine.Objects; a null parent leaves it a root.
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static GameObject[] Children(string prefix, int first, int count, Transform parent)
    {
        // Names run from prefix plus first, for count objects, e.g. ("Level", 1, 10) gives Level1
        // to Level10.
        return Enumerable.Range(first, count).Select(i => Obj(prefix + i, parent)).ToArray();
    }
}
