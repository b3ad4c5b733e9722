// The host's part: the seven rooms, each built from its own script with the scenery, items and
// names that its jobs touch. Targets lie in a row at y -6, items in a row at y 5, and the characters
// stand between them; the selector's rows come up on the left.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Cafeteria()
    {
        // Passing true makes Room build its characters with Diner, the PlayerController kind,
        // rather than with Character.
        var cafe = Room<Cafeteria>("Cafeteria", true);
        GameObject room = cafe.gameObject;
        cafe.MainDoor = Add<Animation>(Obj("MainDoor", room));
        // The Button lets a tap command reach MainDoor; without it, only the Animation would be on
        // the object.
        Add<Button>(cafe.MainDoor.gameObject);
        var coffee = Obj("CoffeeMachine", room);
        Add<Button>(coffee);
        // CoffeeLayer sits two levels down, under CoffeePot under CoffeeMachine.
        cafe.CoffeeLayer = Add<Image>(Obj("CoffeeLayer", Obj("CoffeePot", coffee)));
        var jug = Target("Jug", room, -12);
        Add<JugColliderController>(jug);
        cafe.Juice = Add<Image>(Obj("Juice", jug));
        Fill(Add<OvenItemController>(Target("Oven", room, -9)));
        Target("Chair", room, -6, "Chair");
        // Fill runs after the fields set by hand above, so it only fills the ones still null; Off
        // and Hide act on objects that Fill made, so they must come after it.
        Fill(cafe);
        Off(cafe.CoffeeLayer, cafe.OvenDooropen, cafe.OvenLight);
        Hide(cafe.OvenitemIndicator.gameObject);
        // The items lie in the row at y 5, two units apart from x -12 to 6.
        Item("Bread", -12, "OvenItem");
        Item("Apple", -10, "Fruit");
        Add<Animator>(Item("Burger", -8, "Eatable2Parts"));
        Add<Animator>(Item("Sandwich", -6, "Eatable3Parts"));
        Add<Animator>(Item("Pizza", -4, "Eatable5Parts"));
        Item("GLasses1", -2, "Glasses");
        Item("CoffeeCup", 0, "PickAbleItems");
        Item("ChipsCan", 2, "PickAbleItems");
        Item("Bag1", 4, "Bag");
        Add<DestroyEatable>(Item("Fries", 6));
    }

    static void Kitchen()
    {
        var kitchen = Room<Kitchen>("Kitchen");
        GameObject room = kitchen.gameObject;
        kitchen.Car = Add<Animation>(Obj("Car", room));
        Add<Button>(kitchen.Car.gameObject);
        var milk = Obj("MilkMachine", room);
        Add<Button>(milk);
        kitchen.Falling = Add<Image>(Obj("Falling", milk));
        kitchen.WaterFromTap = Add<Image>(Obj("WaterFromTap", room));
        Sound(kitchen.WaterFromTap.gameObject);
        // The bread slice is made under the inactive Prefabs object and gets a body and a solid
        // box.
        kitchen.BreadSlicePrefabs = Prefab("BreadSlice");
        Add<Rigidbody2D>(kitchen.BreadSlicePrefabs);
        Box(kitchen.BreadSlicePrefabs);
        // The fridge sits at (-12, -11) inside the room. The Yogurt is made under it rather than
        // under the item parent, at local (0, 5), with its box collider turned off.
        kitchen.frigItemsContainer = Obj("Fridge", room, -12, -11).transform;
        Off(Item("Yogurt", 0, "PickAbleItems", kitchen.frigItemsContainer.gameObject).GetComponent<BoxCollider2D>());
        // The shelf's TempParent is the same fridge container that holds the Yogurt.
        Add<FrigItemColliderController>(Target("FridgeShelf", room, -9)).TempParent = kitchen.frigItemsContainer;
        Target("Chair", room, -6, "Chair");
        Fill(kitchen);
        Hide(kitchen.leftOpen, kitchen.RightOpen, kitchen.DoorOpen);
        Off(kitchen.Falling, kitchen.Falling_Colliding, kitchen.WaterFromTap);
        // White with alpha 0 leaves the sink water and bubbles fully transparent at the start.
        kitchen.SinkWater.color = kitchen.Bubbles.color = new Color(1, 1, 1, 0);
        // Cup and EmptyCup both receive their values from Fill above, so this has to follow it.
        kitchen.Cup.sprite = kitchen.EmptyCup;
        Off(Add<Animator>(Item("Cookie", -12, "CanEat")));
        Item("Glasses1", -10, "Glasses");
        Item("CupCake", -8, "PickAbleItems");
        Item("HeadPlaster", -6, "PickAbleItems");
        Item("WalkingStick", -4, "PickAbleItems");
        Item("Spoon", -2, "PickAbleItems");
        Item("Cheese", 0);
        // Monkey and LionMale_Spin are also names of items on the spinner that Scenes.Spinner
        // builds.
        Add<SpinnerItemsUnlock>(Item("Monkey", 2, "Glasses"));
        Add<SpinnerItemsUnlock>(Item("LionMale_Spin", 4, "Glasses"));
    }

    static void MusicRoom()
    {
        var music = Room<MusicRoom>("MusicRoom");
        // MusicRoom gets 14 character sprites and 8 brush tip sprites, named Characters0 to
        // Characters13 and burshTip0 to burshTip7.
        music.Characters = Sprites("Characters", 14);
        music.burshTip = Sprites("burshTip", 8);
        Fill(music);
        Hide(music.leftOpen, music.RightOpen);
        Off(music.Ray);
        var painting = Add<PracticePainting>(Target("PracticeCanvas", music.gameObject, -12));
        painting.Prefab = Prefab("Paint");
        // Naming objects keeps Fill from giving that field a value, so it stays as the script left
        // it.
        Fill(painting, "objects");
        var clock = Obj("WallClock", music.gameObject);
        Sound(clock);
        Fill(Add<WallClock>(clock));
        Item("Bursh", -12);
        Item("Bursh2", -10);
    }

    static void PlayRoom()
    {
        var play = Room<PlayRoom>("PlayRoom");
        GameObject room = play.gameObject;
        play.Car = Add<Animation>(Obj("Car", room));
        Add<Button>(play.Car.gameObject);
        Add<AudioSource>(play.Car.gameObject);
        play.Radio = Add<Animation>(Obj("Radio", room));
        Add<AudioSource>(play.Radio.gameObject);
        play.Signal = Add<Animation>(Obj("Signal", room));
        Sound(play.Signal.gameObject);
        play.Train = Add<Animator>(Obj("Train", room));
        Sound(play.Train.gameObject);
        Fill(play);
        Hide(play.DoorOpen);
        Off(play.Train, play.LeverRight, play.GoLeft, play.GoRight);
        // The object's name has a space, so a command has to quote it: show "bg 1".
        Sound(Obj("bg 1", room)).Play();
        string[] slots = { "Enginr", "Boggi1", "Boggi2", "Boggi3" };
        for (int i = 0; i < slots.Length; i++)
        {
            // The four slots lie at x -12, -9, -6 and -3 in the target row.
            var slot = Target(slots[i], room, -12 + 3 * i);
            Add<Image>(slot);
            var train = Add<TrainColliderController>(slot);
            train.Engine = Sprites("Engine", 3);
            train.Boxes = Sprites("Boxes", 7);
            // Each slot gets nine positions, all (0, 0).
            train.positions = new Vector2[9];
        }
        Item("ToyTrain", -12, "Engine");
        Item("CenterRed", -10, "TrainBox");
        Item("bucket", -8);
        Item("BigBear", -6);
    }

    static void Playground()
    {
        var ground = Room<Playground>("Playground");
        GameObject room = ground.gameObject;
        // Five balloon objects, Balloons0 to Balloons4, each with an Animation.
        ground.Balloons = Enumerable.Range(0, 5).Select(i => Add<Animation>(Obj("Balloons" + i, room))).ToArray();
        // The plane is a target tagged Chair with a PlaneSeat child; its Animation is added to the
        // same object.
        var plane = Target("Plane", room, -12, "Chair");
        Obj("PlaneSeat", plane);
        ground.Plane = Add<Animation>(plane);
        ground.Swing = Add<Animation>(Obj("Swing", room));
        ground.Csa = Add<Animation>(Obj("Csa", room));
        // Each ride gets a sound whose clip is named after the ride.
        foreach (Animation ride in new[] { ground.Plane, ground.Swing, ground.Csa }) Sound(ride.gameObject);
        string[] seats = { "Swing1", "Swing2", "CsaLeft", "CsaRight" };
        // The four seats are tagged Chair and lie at x -9, -6, -3 and 0.
        for (int i = 0; i < seats.Length; i++) Target(seats[i], room, -9 + 3 * i, "Chair");
        foreach (var slide in new[] { Target("Slide", room, 3, "Slide"), Target("SmallSlide", room, 6, "Slide") })
        {
            Add<Animation>(slide);
            Add<SlideController>(slide);
        }
        var leaves = Target("LeaveController", room, 9);
        // Unlike the other targets, the leaf controller's box is solid, not a trigger.
        leaves.GetComponent<BoxCollider2D>().isTrigger = false;
        Add<LeaveController>(leaves);
        var mud = Obj("Mud", room);
        // The mud image starts off; MudController sits on the same object.
        Off(Add<Image>(mud));
        Add<MudController>(mud);
        Fill(ground);
        Item("Ball", -12, "Player");
        Item("Leaf1", -10, "Leave");
        // Room makes these characters untagged, so retagging them must follow it; GameObject.Find
        // looks them up by name.
        foreach (string character in new[] { "Boy1", "Girl1", "Baby1" }) GameObject.Find(character).tag = "Character";
    }

    static void SleepingRoom()
    {
        var bedroom = Room<SleepingRoom>("SleepingRoom");
        GameObject room = bedroom.gameObject;
        // Beds stand at x -12 and -9, tagged Bed.
        bedroom.Bed1 = Bed("Bed1", room, -12);
        bedroom.Bed2 = Bed("Bed2", room, -9);
        // BedCollider.BedTrigger finds a bed by its name and shows the child named after the
        // character, so each bed needs those hidden children.
        Add<BedCollider>(Obj("Beds", room));
        // Three mats, Ghada1 to Ghada3, at x -6, -3 and 0, each hidden once made.
        bedroom.Ghadday = new[] { "Ghada1", "Ghada2", "Ghada3" }.Select((name, i) =>
        {
            var outline = Target(name, room, -6 + 3 * i);
            Add<Image>(outline);
            Add<Animation>(outline);
            Add<SleepingMatCollider>(outline);
            outline.SetActive(false);
            return outline;
        }).ToArray();
        var shelves = Obj("Shelves", room);
        var cabinets = Obj("Cabinets", shelves);
        // Teddy and Blocks go inside the cabinets at local (3, 5) and (6, 5); each cabinet sits at
        // (0, -11) under Cabinets.
        Item("Teddy", 3, "Untagged", Obj("LeftCabinet", cabinets, 0, -11));
        Item("Blocks", 6, "Untagged", Obj("RightCabinet", cabinets, 0, -11));
        // The bedroom's ItemParent is the shelves object, not the drag script's item parent.
        bedroom.ItemParent = shelves.transform;
        Fill(bedroom);
        Hide(bedroom.DoorOpen, bedroom.leftOpen, bedroom.RightOpen);
        Off(bedroom.Lamp1ON, bedroom.Lamp2ON, bedroom.Lamp3ON);
        Item("Green", -12, "MatRoller");
        Item("Red", -10, "MatRoller");
        Item("Purple", -8, "MatRoller");
    }

    /// <summary>A bed that a character can be dropped on, with a hidden sleeper for each character.</summary>
    static Animation Bed(string name, GameObject room, float x)
    {
        var bed = Target(name, room, x, "Bed");
        // Only Boy1 and Baby1 get a sleeper, so BedTrigger can only find a child for those two
        // names.
        foreach (string sleeper in new[] { "Boy1", "Baby1" })
        {
            var asleep = Obj(sleeper, bed);
            Add<Image>(asleep);
            asleep.SetActive(false);
        }
        Sound(bed);
        // The sound is added before the Animation, and the Animation is what Bed returns for the
        // bedroom's fields.
        return Add<Animation>(bed);
    }

    static void WashRoom()
    {
        var wash = Room<WashRoom>("WashRoom");
        GameObject room = wash.gameObject;
        wash.Vacuum = Add<Animation>(Obj("Vacuum", room));
        Add<Button>(wash.Vacuum.gameObject);
        // Each water image starts off, with a sound clip named after it.
        wash.TapWater2 = Tap("TapWater2", room);
        wash.BasinTapWater = Tap("BasinTapWater", room);
        wash.BasinTapWater2 = Tap("BasinTapWater2", room);
        wash.ToiletPaperPrefabs = Prefab("ToiletPaper");
        // The toilet seat is a Chair-tagged target; only its collider is kept in the field, and
        // its object is hidden further down.
        wash.ToiletSeatCollider = Target("ToiletSeat", room, -12, "Chair").GetComponent<BoxCollider2D>();
        Target("TubCollider_DayCare", room, -9, "Chair");
        Obj("TubPlayerPosition-Mask", room);
        Add<TowelCollider>(Target("TowelRail", room, -6));
        // The towel is an item at x -12 in the item row and is hidden further down with the other
        // start-hidden parts.
        wash.Towel = Item("Towel", -12);
        var tissues = Obj("TissueBox", room);
        Sound(tissues);
        var box = Add<TissueController>(tissues);
        box.TissuePrefab = Prefab("Tissue");
        Fill(box);
        Fill(wash);
        // Hide and Off follow both Fill calls, since several of these objects are made by Fill.
        Hide(wash.Partical, wash.Towel, wash.ToiletSeatCollider.gameObject, wash.openDoor);
        Off(wash.TapWater, wash.CurtainClose, wash.TowelStandEmpty, wash.ToiletWater, wash.FlushLeverOn, wash.OpenDoorL,
            wash.OpenDoorR, wash.Frog1, wash.Duck1, wash.Osworld1);
        // Both basins' water starts fully transparent, white with alpha 0.
        wash.BasinWater.color = wash.BasinWater2.color = new Color(1, 1, 1, 0);
        // Hair Dryer has a space in its name, so commands must quote it.
        Sound(Item("ToothBursh", -10));
        Sound(Item("Hair Dryer", -8));
    }

    /// <summary>Water from a tap: an image, off, with the tap's sound.</summary>
    static Image Tap(string name, GameObject room)
    {
        var water = Add<Image>(Obj(name, room));
        Sound(water.gameObject);
        // The image starts off while its AudioSource stays in place on the same object.
        water.enabled = false;
        return water;
    }
}
