/*
 * Builds scene Main in code. It creates the game's controller objects, the play and start canvases
 * with their buttons, texts and sliders, the camera rig, the water pieces and the sound pieces,
 * and fills in their fields. Build runs inside Engine.LoadScene while the engine is building, so
 * Add only attaches components. Find makes each object of a path on demand, so several Adds with
 * one path all land on the same object. Set and Get reach fields by name through reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Bradador.VFX.StylisedWater;
using Cinemachine;
using GameAudioScriptingEssentials;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Scene "Main" built in code the way the Unity scene held it: serialized private fields are set by
/// name, as a scene load does, and the engine wakes the objects in creation order afterwards.
/// </summary>
public static class MainScene
{
    public static void Build()
    {
        // Each game state is tied to an event asset loaded from Resources under GameEvent/; for
        // example, GameState.Flood maps to GameEvent/Flood.
        Add<GameController>("GameController").StateActionConfig = new List<StateActionPair>
        {
            Pair(GameState.Start, "GameStart"), Pair(GameState.Play, "GamePlay"),
            Pair(GameState.Flood, "Flood"), Pair(GameState.Over, "GameOver"),
        };
        Add<PlayerState>("PlayerState");
        Add<FunctionHandler>("FunctionHandler");
        Add<CounterHandler>("CounterHandler");
        Add<ExtraBounsController>("ExtraBounsController");
        Add<ObjectPool>("ObjectPool");
        Add<InputHandler>("InputHandler");
        Add<TowerController>("TowerController");

        var audio = Add<AudioController>("AudioController");
        // Every public AudioClipRandomizer field of AudioController gets its own child object
        // named after that field, so each sound the controller holds exists before the controller
        // wakes.
        foreach (var field in typeof(AudioController).GetFields())
            if (field.FieldType == typeof(AudioClipRandomizer))
                field.SetValue(audio, Add<AudioClipRandomizer>("AudioController/" + field.Name));

        var camera = Add<CameraHandler>("CameraHandler");
        camera.trackCamera = Add<CinemachineVirtualCamera>("CameraHandler/VirtualCamera");
        // The dolly sits on the VirtualCamera object itself, which is where Host.Screen asks
        // trackCamera for it.
        Add<CinemachineTrackedDolly>("CameraHandler/VirtualCamera");
        camera.trace = Add<CinemachineSmoothPath>("CameraHandler/Path");
        camera.trace.m_Waypoints = new[] { new CinemachineSmoothPath.Waypoint() };
        camera.rotateSpeed = 0.5f;

        var play = Add<PlayCanvasController>("PlayCanvas");
        play.MaxAngle = 10;
        foreach (var button in new[] { "SettingBtn", "DeckBtn", "DrawPileBtn", "DiscardPileBtn", "EndRoundBtn", "Mask" })
            Add<Button>("PlayCanvas/" + button);
        // EndRoundBtn starts inactive, so Engine.Click refuses the end command until something
        // activates the button.
        Find("PlayCanvas/EndRoundBtn").SetActive(false);
        Add<RectTransform>("PlayCanvas/HandCards").anchoredPosition = new Vector2(0, -400);
        foreach (var text in new[] { "Determination/Number", "Gold/Number", "FloodTimer/NextHeight", "FloodTimer/NextRound", "Spend/Number", "Heresy/HeresyNumber" })
            Add<Text>("PlayCanvas/" + text);
        foreach (var slider in new[] { "FloodHeight/BuildSlider", "FloodHeight/FloodSlider", "FloodHeight/DrownSlider", "Heresy/HeresySlider" })
            Add<Slider>("PlayCanvas/" + slider);

        Add<StartCanvasController>("StartCanvas");
        Add<Button>("StartCanvas/Mask");

        // card_prefab is written by name through reflection, and its value is the prefab loaded
        // from Resources at GUI/CardPoolFace.
        Set(Add<CardPool>("CardPool"), "card_prefab", Resources.Load<GameObject>("GUI/CardPoolFace"));

        var water = Add<WaterVolumeTransforms>("Water");
        var box = Find("Water/Box").transform;
        box.localScale = new Vector3(20, 3, 20);
        var material = new Material();
        material.SetFloat("_WaveFrequency", 0.5f);
        material.SetFloat("_WaveScale", 0.2f);
        material.SetFloat("_WaveSpeed", 1);
        Add<MeshRenderer>("Water").sharedMaterial = material;
        var helper = Add<WaterVolumeHelper>("WaterHelper");
        helper.WaterVolume = water;
        var floater = Add<WateverVolumeFloater>("Floater");
        floater.WaterVolumeHelper = helper;
        floater.transform.position = new Vector3(5, 0, 5);
        var boat = Add<boatfloating>("Boat");
        boat.transform.position = new Vector3(5, 3, 5);
        // The boat follows the floater, and below the follower follows the boat. Both links are
        // fields set by name, since the objects are only placed here.
        Set(boat, "follow", floater.gameObject);
        var follower = Add<followy>("Follower");
        follower.transform.position = new Vector3(5, 5, 5);
        Set(follower, "followObject", boat.gameObject);

        var player = Add<GASE_PlayerController>("Player");
        // Player and Zone each carry a Collider, which the engine's trigger check needs before it
        // can pair them. The zone sits at (0,0,3) with scale 2.
        Add<Collider>("Player");
        Set(player, "footsteps", Add<AudioClipRandomizer>("Player/Footsteps"));
        var zone = Add<GASE_ZoneScripts>("Zone");
        Add<Collider>("Zone");
        zone.transform.position = new Vector3(0, 0, 3);
        zone.transform.localScale = new Vector3(2, 2, 2);
        ((UnityEvent)Get(zone, "OnZoneEnter")).AddListener(Add<AudioClipRandomizer>("Zone/EnterSound").PlaySFX);
        ((UnityEvent)Get(zone, "OnZoneLeave")).AddListener(Add<AudioClipRandomizer>("Zone/LeaveSound").PlaySFX);
    }

    /// <summary>The scene pieces whose positions the screen shows.</summary>
    public static readonly string[] Pieces = { "Floater", "Boat", "Follower", "Player" };

    static StateActionPair Pair(GameState state, string asset) =>
        new StateActionPair { State = state, Event = Resources.Load<EventBase>("GameEvent/" + asset) };

    /// <summary>The object at that path, made with its parents where missing.</summary>
    static GameObject Find(string path)
    {
        Transform parent = null;
        foreach (string name in path.Split('/'))
        {
            // The first name in the path is looked up scene-wide, and each later name only among
            // the previous object's children.
            Transform next = parent == null ? GameObject.Find(name)?.transform : parent.Find(name);
            if (next == null)
            {
                // A missing object is made here and parented, so a later Add with the same path
                // reuses it; this is how Water gets both WaterVolumeTransforms and MeshRenderer.
                next = new GameObject(name).transform;
                next.parent = parent;
            }
            parent = next;
        }
        return parent.gameObject;
    }

    static T Add<T>(string path) where T : Component => Find(path).AddComponent<T>();

    /// <summary>A serialized private field, set by name.</summary>
    public static void Set(object target, string field, object value) => Field(target, field).SetValue(target, value);

    public static object Get(object target, string field) => Field(target, field).GetValue(target);

    /// <summary>
    /// Both public and non-public instance fields of the object's type are searched. When no field
    /// has that name, the lookup gives null and Set or Get throws NullReferenceException.
    /// </summary>
    static FieldInfo Field(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
}
