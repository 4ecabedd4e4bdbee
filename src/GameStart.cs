using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: registers every scene the game loads and builds each one's root objects with their
/// components, the inspector values and list sizes the code needs, and the wiring of its buttons,
/// toggles, sliders, dropdowns and input fields. What it leaves null the engine fills as a loaded
/// scene would. Then the engine's loop reads the typed commands.
/// </summary>
public static partial class GameStart
{
    public static void Main(string[] args)
    {
        RegisterScenes();
        Host.Run(Console.In);
    }

    public static void RegisterScenes()
    {
        Host.RegisterScene("MainMenuScene", BuildLobby);
        Host.RegisterScene("Loading", () => Root<BBLoading>("Loading"));
        Host.RegisterScene("GameHandChoiceScene", () => BuildChoice(false));
        Host.RegisterScene("TutorialSceneNewInteract", () => BuildChoice(true));
        Host.RegisterScene("GameHandScene", () => BuildHand(HandKind.Free));
        Host.RegisterScene("GameHandSceneDailyChallenge", () => BuildHand(HandKind.Daily));
        Host.RegisterScene("GameHandSceneTutorial", () => BuildHand(HandKind.Tutorial));
        Host.RegisterScene("LeaderBoard", BuildLeaderBoard);
        Host.RegisterScene("GetCoinsScene", BuildGetCoins);
    }

    // ---- small builders ------------------------------------------------------------------------

    /// <summary>A root object carrying one component, its inspector fields filled at once.</summary>
    static T Root<T>(string name, string tag = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        T c = go.AddComponent<T>();
        Host.Fill(c);
        return c;
    }

    /// <summary>
    /// The named child of parent, carrying a component of type T. A missing child is made, or is the
    /// loose object the fill made for an inspector field of that name, so that field and child are one.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject loose = GameObject.Find(name);
        GameObject go = loose != null && loose.transform.parent == null && loose != parent ? loose
            : parent.transform.Find(name)?.gameObject ?? new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static GameObject Panel(GameObject parent, string name, bool active = true)
    {
        GameObject go = Child<RectTransform>(parent, name).gameObject;
        go.SetActive(active);
        return go;
    }

    /// <summary>A scene panel (a placeholder the fill made) put under parent, shown or hidden.</summary>
    static GameObject Panel(GameObject parent, GameObject panel, bool active)
    {
        Under(parent, panel);
        panel.SetActive(active);
        return panel;
    }

    /// <summary>Buttons under parent, each passing itself to handler as its inspector call does.</summary>
    static void Buttons(GameObject parent, Action<GameObject> handler, params string[] names)
    {
        foreach (string name in names)
        {
            Button b = Child<Button>(parent, name);
            b.onClick.AddListener(() => handler(b.gameObject));
        }
    }

    static Text Label(GameObject parent, string name, string text = "")
    {
        Text t = Child<Text>(parent, name);
        t.text = text;
        return t;
    }

    static Toggle Toggle(GameObject parent, string name, ToggleGroup group = null, Action<Toggle> handler = null)
    {
        Toggle t = Child<Toggle>(parent, name);
        t.group = group;
        if (handler != null) t.onValueChanged.AddListener(_ => handler(t));
        return t;
    }

    static Slider Slider(GameObject parent, string name, float min, float max, Action<Slider> handler = null)
    {
        Slider s = Child<Slider>(parent, name);
        s.minValue = min;
        s.maxValue = max;
        if (handler != null) s.onValueChanged.AddListener(_ => handler(s));
        return s;
    }

    static GameObject Camera()
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        return camera;
    }
}
