// The host's part: builds each scene of the build settings in code when it loads, from src/'s own
// scripts, with only the objects, names, tags, hierarchy and colliders that the jobs touch. Art is
// blank, and the scenes hold no game logic of their own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Menu links its room buttons to this list by index: button i loads entry i + 2, so Cafeteria
    /// loads 2.Cafeteria and Spinner loads LandScape_Spinner 1, and the order here must match.
    /// </summary>
    public static readonly string[] BuildSettings =
    {
        "0.Splash", "1.MainMenu", "2.Cafeteria", "3.Kitchen", "4.MusicRoom", "5.PlayRoom", "6.Playground",
        "7.SleepingRoom", "8.WashRoom", "LandScape_Spinner 1",
    };

    /// <summary>How many placeholders an array or list gets.</summary>
    const int Few = 4;

    /// <summary>
    /// items is the current room's item parent, set by Room; prefabs is the inactive parent that
    /// holds the prefab objects. Build resets both for each scene.
    /// </summary>
    static GameObject items, prefabs;

    /// <summary>Registers the build settings' scenes and loads the first.</summary>
    public static void Start()
    {
        // The handler is added before Host.Start so that the scene load it starts also triggers
        // Build.
        SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
        Host.Start(BuildSettings);
    }

    static void Build(string scene)
    {
        // A scene built without Room leaves items null, which skips the reordering at the end of
        // Build.
        items = null;
        prefabs = Obj("Prefabs");
        // Each prefab is made under this object, so it is inactive in the hierarchy.
        prefabs.SetActive(false);
        switch (scene)
        {
            case "0.Splash": Splash(); break;
            case "1.MainMenu": Menu(); break;
            case "2.Cafeteria": Cafeteria(); break;
            case "3.Kitchen": Kitchen(); break;
            case "4.MusicRoom": MusicRoom(); break;
            case "5.PlayRoom": PlayRoom(); break;
            case "6.Playground": Playground(); break;
            case "7.SleepingRoom": SleepingRoom(); break;
            case "8.WashRoom": WashRoom(); break;
            // Any name not listed here, LandScape_Spinner 1 among them, is built as the spinner.
            default: Spinner(); break;
        }
        // Dragged items are drawn over the room's other parts.
        if (items != null) items.transform.SetAsLastSibling();
    }

    static void Splash()
    {
        Add<Splash>(Obj("Splash"));
        var sound = Obj("SoundManager");
        Add<AudioSource>(sound);
        Fill(Add<SoundManager>(sound));
    }

    static void Menu()
    {
        // Fill returns the script, so ExitPanel and InAppPanel already exist when they are hidden
        // and when buttons are added under ExitPanel.
        var menu = Fill(Add<MainMenu>(Obj("MainMenu")));
        Hide(menu.ExitPanel, menu.InAppPanel);
        foreach (string button in new[] { "MoreGames", "RateUs", "PrivacyPolicy", "NoAds" }) Add<Button>(Obj(button, menu.gameObject));
        Add<Button>(Obj("ExitYes", menu.ExitPanel));
        Add<Button>(Obj("ExitNo", menu.ExitPanel));
        // Eight rooms against ten scene names, so i + 2 runs from 2 to 9 and stays within range.
        string[] rooms = { "Cafeteria", "Kitchen", "MusicRoom", "PlayRoom", "Playground", "SleepingRoom", "WashRoom", "Spinner" };
        for (int i = 0; i < rooms.Length; i++)
        {
            var button = Obj(rooms[i]);
            Add<Button>(button);
            Add<LoadNewScene>(button).SceneName = BuildSettings[i + 2];
        }
        var panel = Obj("test");
        Fill(Add<test>(panel));
        Add<IntitializeAdmob>(Obj("Admob", panel));
    }

    static void Spinner()
    {
        Hud();
        var spinner = Add<SpinnerHandler>(Obj("SpinnerHandler"));
        spinner.colorFirst = "FFCC00";
        spinner.colorSecond = "3366FF";
        // Coin slices weigh 1, 2, 3 and 4, from coins / 10, and each of the three item slices
        // weighs 1, thirteen in all.
        spinner.spinerItems = new[] { 10, 20, 30, 40 }
            .Select(coins => new SpinerItem { spinnerItemType = SpinnerItemType.Currency, currencyAmount = coins, probability = coins / 10f })
            .Concat(new[] { "Monkey", "LionMale_Spin", "Chocni" }
            .Select(item => new SpinerItem { itemObjectName = item, spinnerObjectSprite = new Sprite(item), probability = 1 }))
            .ToList();
        spinner.knots = Obj("knots", spinner.gameObject);
        spinner.seprator = Obj("seprator", spinner.gameObject);
        // Few knots and few lines: knot0 to knot3 under knots, line0 to line3 under seprator.
        for (int i = 0; i < Few; i++)
        {
            Add<Image>(Obj("knot" + i, spinner.knots));
            Add<Outline>(Obj("line" + i, spinner.seprator));
        }
        Fill(spinner);
        // This relies on Fill having given each element its ItemImage and itemImageContainer; the
        // image is then moved under its container.
        foreach (SpinnerElementContainer slot in spinner.spinnerElements) slot.ItemImage.transform.SetParent(slot.itemImageContainer.transform);
    }

    /// <summary>
    /// What every room has: its script, the HUD, the drag script with the items' parent, the
    /// character selector with its three rows and the new-character icon, and the characters: two in
    /// the room and one in the Baby row. The room adds its items and scenery.
    /// </summary>
    static T Room<T>(string name, bool diners = false) where T : MonoBehaviour
    {
        var script = Add<T>(Obj(name));
        Hud();
        // The one ItemParent object goes both to the drag script and to items, where Item puts new
        // items by default; draggedObject and _tempPlayer are left unfilled.
        var drag = Add<DragAndDropCaltalia>(Obj("DragAndDrop"));
        drag.ItemParent = items = Obj("ItemParent");
        Fill(drag, "draggedObject", "_tempPlayer");
        Obj("Floor", null, 0, 10);

        var selector = Add<ChacterPopupController>(Obj("Characters"));
        selector.Icon = Add<Animator>(Obj("Icon", selector.gameObject));
        Add<Image>(selector.Icon.gameObject).sprite = new Sprite("Icon");
        Add<Button>(selector.Icon.gameObject);
        // Under the icon go three child images, Icon0 to Icon2, each with a sprite of the same
        // name.
        for (int i = 0; i < 3; i++) Add<Image>(Obj("Icon" + i, selector.Icon.gameObject)).sprite = new Sprite("Icon" + i);
        // The three rows sit at x -22, half a unit apart from y -7.4 down to -8.4.
        selector.ChildPanel = Row("Baby", selector, -7.4f);
        selector.AdultPanel = Row("Adults", selector, -7.9f);
        selector.ParentsPanel = Row("Parents", selector, -8.4f);
        selector.CharButtons = new[] { "BabyBtn", "AdultsBtn", "ParentsBtn" }.Select(b => Add<Button>(Obj(b, selector.gameObject))).ToArray();
        // All three row buttons start disabled.
        Off(selector.CharButtons);
        var newChar = Add<NewCharIcon>(Obj("NewCharIcon"));
        // The new-character icon shares the selector's Baby row.
        newChar.ChildPanel = selector.ChildPanel;
        Add<Button>(newChar.gameObject);
        if (diners)
        {
            Diner("Boy1", items, 10);
            Diner("EntryWomen", items, 13);
            // The baby goes in the Baby row at x -2 with inPanel set; the other two stand among
            // the items at x 10 and 13.
            Diner("Baby1", selector.ChildPanel, -2, true);
        }
        else
        {
            Character("Boy1", items, 10);
            Character("Girl1", items, 13);
            Character("Baby1", selector.ChildPanel, -2, true);
        }
        return script;
    }

    static GameObject Row(string name, ChacterPopupController selector, float y)
    {
        var row = Obj(name, selector.gameObject, -22, y);
        // The row's area is a child at (2, 0) tagged CharacterPanel, with a trigger box 8 wide and
        // 1 high.
        Box(Obj(name + "Area", row, 2, 0, "CharacterPanel"), true, 8);
        return row;
    }

    /// <summary>The coin count, ten heart slots, the heart prefab and the home button.</summary>
    static void Hud()
    {
        var hud = Add<UiController>(Obj("HUD"));
        hud.SceneName = "1.MainMenu";
        hud.HeartNumber = Add<Text>(Obj("HeartNumber", Obj("HeartBg", hud.gameObject)));
        // Ten heart slots along y 12, at x 0 to 9.
        hud.HearthPositions = Enumerable.Range(0, 10).Select(i => Obj("HearthPositions" + i, hud.gameObject, i, 12).transform).ToArray();
        hud.heartPrefab = Prefab("Heart");
        Add<Button>(hud.heartPrefab);
        Add<HeartClickedScript>(hud.heartPrefab);
        Add<Button>(Obj("Home", hud.gameObject));
    }

    /// <summary>A character of the rooms, standing: child 0 standing, child 1 sitting, then its face.</summary>
    static PlayerSittingController Character(string name, GameObject parent, float x, bool inPanel = false)
    {
        var go = Body(name, parent, x);
        // Stand and Sit each have a solid box 1 by 0.8 at y -0.6; Sit starts inactive.
        Box(Obj("Stand", go, 0, -0.6f), false, 1, 0.8f);
        Box(Obj("Sit", go, 0, -0.6f), false, 1, 0.8f).gameObject.SetActive(false);
        // The face, at y 0.6 and tagged Face, gets a body and a trigger box 0.8 square, with
        // PlayerEatingController on it.
        var face = Obj("Face", go, 0, 0.6f, "Face");
        Add<Rigidbody2D>(face);
        Box(face, true, 0.8f, 0.8f);
        var eating = Add<PlayerEatingController>(face);
        eating.Glasses = Sprites("Glasses", 6);
        Fill(eating);
        var character = Add<PlayerSittingController>(go);
        character.inPanel = inPanel;
        character.PickAbleItems = Sprites("PickAbleItems", 33);
        Fill(character);
        // These parts are turned off only after both Fill calls have made them.
        Off(eating.GlassesSit, eating.GlassesStand, character.PickingPos, character.PlasterHead, character.PlasterHand,
            character.PlasterLeg, character.SitPlasterHead, character.SitPlasterHand, character.SitPlasterLeg, character.WalkingStick);
        // The pickers are components, so their objects are hidden rather than the components
        // turned off.
        Hide(character.SitPicker.gameObject, character.StandPicker.gameObject);
        return character;
    }

    /// <summary>A character of the cafeteria, standing: child 0 standing, child 1 sitting.</summary>
    static PlayerController Diner(string name, GameObject parent, float x, bool inPanel = false)
    {
        var go = Body(name, parent, x);
        // Unlike Character, the diner's Stand and Sit have no colliders.
        Obj("Stand", go);
        Hide(Obj("Sit", go));
        var diner = Add<PlayerController>(go);
        diner.inPanel = inPanel;
        diner.Glasses = Sprites("Glasses", 8);
        diner.PickAbleItems = Sprites("PickAbleItems", 28);
        Fill(diner);
        Off(diner.GlassesSit, diner.GlassesStand, diner.PickingPos, diner.SitPicker, diner.StandPicker);
        // Each glasses anchor is moved to 0.6 above the body, the height of Character's face.
        foreach (Transform anchor in diner.GlassesPositions) anchor.localPosition = new Vector3(0, 0.6f, 0);
        return diner;
    }

    /// <summary>A character's body, two units tall, with an animator.</summary>
    static GameObject Body(string name, GameObject parent, float x)
    {
        var go = Obj(name, parent, x, 0);
        Add<Rigidbody2D>(go);
        // The body has a solid box one unit wide and two high.
        Box(go, false, 1, 2);
        Add<Animator>(go);
        return go;
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent.transform);
        // The position is set after parenting, so x and y are local to the parent, or to the scene
        // root when there is none.
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

    static BoxCollider2D Box(GameObject go, bool trigger = false, float width = 1, float height = 1)
    {
        var box = Add<BoxCollider2D>(go);
        box.isTrigger = trigger;
        box.size = new Vector2(width, height);
        return box;
    }

    /// <summary>Something to drag: an image with a body and a box.</summary>
    static GameObject Item(string name, float x, string tag = "Untagged", GameObject parent = null)
    {
        // Items go under the current item parent unless a parent is given, at local y 5, with a
        // sprite named after the item.
        var go = Obj(name, parent ?? items, x, 5, tag);
        Add<Image>(go).sprite = new Sprite(name);
        Add<Rigidbody2D>(go);
        Box(go);
        return go;
    }

    /// <summary>A box to drop things on, left out of the drag by its tag.</summary>
    static GameObject Target(string name, GameObject parent, float x, string tag = "surface")
    {
        // Targets sit at local y -6 with a 1 by 1 trigger box and the surface tag unless another
        // is given.
        var go = Obj(name, parent, x, -6, tag);
        Box(go, true);
        return go;
    }

    static GameObject Prefab(string name)
    {
        var go = Obj(name, prefabs);
        Add<Image>(go);
        return go;
    }

    static AudioSource Sound(GameObject go)
    {
        var source = Add<AudioSource>(go);
        // The clip takes the object's name, so Show reports a sound as clip followed by that name.
        source.clip = new AudioClip(go.name);
        return source;
    }

    static Sprite[] Sprites(string name, int count)
    {
        // Names run from name0 to name(count - 1): Sprites("Glasses", 6) gives Glasses0 to
        // Glasses5.
        return Enumerable.Range(0, count).Select(i => new Sprite(name + i)).ToArray();
    }

    static void Off(params Behaviour[] parts) { foreach (Behaviour part in parts) part.enabled = false; }

    static void Hide(params GameObject[] parts) { foreach (GameObject part in parts) part.SetActive(false); }

    /// <summary>
    /// Gives every public field still unset a placeholder of its type named after the field: a child
    /// object with that component, a blank sprite or clip, or a few of them for an array or list.
    /// </summary>
    static T Fill<T>(T script, params string[] unset) where T : Component
    {
        // Passing the script's own object puts every object made for a field under it.
        FillFields(script, script.gameObject, unset);
        return script;
    }

    static void FillFields(object owner, GameObject at, string[] unset)
    {
        foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A value-type field always reads back non-null once boxed, so it is never filled; a
            // field with HideInInspector or a name in unset is skipped too.
            if (field.GetValue(owner) != null || unset.Contains(field.Name) || field.IsDefined(typeof(HideInInspector))) continue;
            object value = Placeholder(field.FieldType, field.Name, at);
            // A null result, as for a string field, leaves the field untouched.
            if (value != null) field.SetValue(owner, value);
        }
    }

    static object Placeholder(Type type, string name, GameObject at)
    {
        if (type.IsArray)
        {
            var array = Array.CreateInstance(type.GetElementType(), Few);
            // An array of value types keeps its Few default elements, such as four zeros for an
            // int array.
            if (type.GetElementType().IsValueType) return array;
            // Elements take the field's name with their index: a Sprite[] field named Boxes gets
            // Boxes0 to Boxes3.
            for (int i = 0; i < Few; i++) array.SetValue(Placeholder(type.GetElementType(), name + i, at), i);
            return array;
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            var list = (IList)Activator.CreateInstance(type);
            // A List is filled from the array its element type would get, so it also holds Few
            // elements named in the same way.
            foreach (object o in (Array)Placeholder(type.GetGenericArguments()[0].MakeArrayType(), name, at)) list.Add(o);
            return list;
        }
        if (type == typeof(Sprite)) return new Sprite(name);
        if (type == typeof(AudioClip)) return new AudioClip(name);
        if (type == typeof(GameObject)) return Obj(name, at);
        if (type == typeof(Transform)) return Obj(name, at).transform;
        // AudioSource is tested before the general Component case so that it gets a clip from
        // Sound.
        if (type == typeof(AudioSource)) return Sound(Obj(name, at));
        if (typeof(Component).IsAssignableFrom(type)) return Obj(name, at).AddComponent(type);
        if (type.IsClass && type != typeof(string) && type.IsDefined(typeof(SerializableAttribute), false))
        {
            object o = Activator.CreateInstance(type);
            // A serializable class gets its own child object, named after the field, under which
            // its fields are filled in turn.
            FillFields(o, Obj(name, at), new string[0]);
            return o;
        }
        return null;
    }
}
