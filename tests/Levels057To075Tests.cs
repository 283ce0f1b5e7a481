/*
 * Plays levels 57 to 75 from start to finish. Each xUnit test builds its level's scene one object
 * at a time through a Location, links the level scripts' public fields to each other and to
 * level.controller, and calls level.Start. It then feeds input in the order the puzzle needs and
 * asserts level.Completed. Taps, item use, selection, shaking and keypad entry go through
 * Location's static helpers, while drags, presses, tilts and single frames go through EngineHost.
 * Location.Run is called between steps so timed reactions finish first, and objects are found
 * again by the names given to Add, so those strings are part of the wiring.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Levels057To075Tests
{
    [Fact]
    public void Level057()
    {
        Location level = new Location(57);
        // The music box opens the door and reports to the level controller once the puzzle is
        // solved.
        Level057MusicBox box = level.Add<Level057MusicBox>("MusicBox", 0, -2);
        box.door = level.Add("Door", 0, 0).transform;
        box.controller = level.controller;
        // The notes sit at x = -1, 0 and 1 (from i - 1), below the box.
        box.notes = new Level057Note[3];
        for (int i = 0; i < 3; i++)
        {
            box.notes[i] = level.Add<Level057Note>("Note" + i, i - 1, -3);
            // AudioClip.Create with 22050 samples, one channel at 44100 Hz and no streaming gives
            // each note a half-second clip; the pitches come out as 1, 1.2 and 1.4.
            box.notes[i].clip = AudioClip.Create("N" + i, 22050, 1, 44100, false);
            box.notes[i].pitch = 1 + i * 0.2f;
            box.notes[i].musicBox = box;
        }
        // Target state for each dial, in dial order.
        int[] valid = { 2, 4, 0 };
        box.controllers = new Level057Controller[3];
        for (int i = 0; i < 3; i++)
        {
            box.controllers[i] = level.Add<Level057Controller>("Dial" + i, i - 1, 1.275f);
            box.controllers[i].validState = valid[i];
            // Every dial starts at state 1, and the tap counts below depend on that.
            box.controllers[i].currentState = 1;
            box.controllers[i].musicBox = box;
        }
        level.Start();
        Location.Tap("MusicBox", 2);
        Location.Tap("Note1", 0.5f);
        for (int i = 0; i < 3; i++)
        {
            // (valid + 4) % 5 is the number of steps from state 1 to the target on a five-state
            // cycle. Target 2 needs 1 tap, target 4 needs 3 taps, and target 0 needs 4 taps (1 to
            // 2, 3, 4, then back to 0).
            for (int n = (valid[i] + 4) % 5; n > 0; n--) Location.Tap("Dial" + i, 0.1f);
        }
        // The final run gives the box time to react to the last dial before the check.
        Location.Run(4.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level058()
    {
        Location level = new Location(58);
        Level058LeverController levers = level.Add<Level058LeverController>("Levers", 0, 2, 1, false);
        // The expected string is compared against the lever values "1", "2" and "3" set below.
        levers.validValue = "312";
        levers.controller = level.controller;
        levers.doorNumbers = levers.GetComponent<SpriteRenderer>();
        levers.levers = new Collider2D[3];
        for (int i = 0; i < 3; i++)
        {
            Level058Lever lever = level.Add<Level058Lever>("Lever" + (i + 1), i - 1, 0);
            lever.value = (i + 1).ToString();
            // The up and down sprites differ only by name.
            lever.upLever = new Sprite { name = "up" };
            lever.downLever = new Sprite { name = "down" };
            lever.leverController = levers;
            levers.levers[i] = lever.GetComponent<Collider2D>();
        }
        level.Start();
        // There are five taps on three levers, and Lever3 and Lever2 are each tapped twice, so the
        // order is not simply the digits of validValue. No extra run follows the last 0.4 s tap.
        foreach (string lever in new[] { "Lever3", "Lever2", "Lever3", "Lever1", "Lever2" }) Location.Tap(lever, 0.4f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level059()
    {
        Location level = new Location(59);
        Level059EmptyFlask mix = level.Add<Level059EmptyFlask>("EmptyFlask", 0, -1, 1, false);
        mix.waterInFlask = level.Sprite("Water", 0, -1, 0, false);
        mix.magic = level.Sprite("Magic", 0, 2, 0, false);
        mix.monster = level.Sprite("Monster", 0, 2, 0, false);
        mix.man = level.Sprite("Man", 0, 2, 0, false);
        mix.doorColors = level.Sprite("DoorColors", 0, 3, 1, false);
        mix.frog = level.Add("Frog", 0, 2, 1, false).transform;
        mix.sign = level.Add<Level059Sign>("Sign", 1, 3, 0, false);
        mix.controller = level.controller;
        // Six letters against five flasks of two pours each: R appears twice, and Y, B, A and F
        // appear once each, so no flask runs dry.
        mix.validValue = "RYBRAF";
        string[] names = { "Red", "Yellow", "Blue", "Aquamarin", "Fiolet" };
        mix.flasks = new Level059Flask[5];
        for (int i = 0; i < 5; i++)
        {
            mix.flasks[i] = level.Add<Level059Flask>(names[i], i - 2, -3);
            mix.flasks[i].emptyFlask = mix.transform;
            mix.flasks[i].count = 2;
            // The value is the first letter of the flask name: Red R, Yellow Y, Blue B, Aquamarin
            // A, Fiolet F.
            mix.flasks[i].value = names[i].Substring(0, 1);
        }
        level.Start();
        // For each letter, Pour drags the matching flask from where it stands to (0, -1), where
        // EmptyFlask sits, and waits 0.6 s. After the last letter it drags the filled flask up
        // through (0, 1) to (0, 2), the height of Magic, Monster, Man and Frog.
        void Pour(string pours)
        {
            foreach (char c in pours)
            {
                // Array.Find returns the first name starting with the letter. All five initials
                // differ, so each letter selects exactly one flask.
                string flask = System.Array.Find(names, n => n[0] == c);
                EngineHost.Drag(Location.Find(flask), Location.Find(flask).transform.position, new Vector2(0, -1));
                Location.Run(0.6f);
            }
            EngineHost.Drag(Location.Find("EmptyFlask"), new Vector2(0, -1), new Vector2(0, 1), new Vector2(0, 2));
        }
        Pour("RRYYBBA"); // seven pours: the wrong spell, then the flasks refill
        // The twelve-second wait lets the wrong result play out and the flasks refill. The second
        // pour then uses R twice again within its count of 2.
        Location.Run(12);
        Pour(mix.validValue);
        Location.Run(4);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level060()
    {
        Location level = new Location(60);
        Entity saw = level.Add<Entity>("Saw", 2, -2);
        Level060Stair stair = level.Add<Level060Stair>("Stair", -2, 0);
        stair.sawResultEntity = saw;
        // The stair carries a disabled Entity of its own, which the croco reads as
        // stairMetalEntity. Level 62 uses the same setup for the rack.
        stair.gameObject.AddComponent<Entity>().enabled = false;
        Entity key = level.Add<Entity>("Key", 0, 1, 1, false);
        Level060Croco croco = level.Add<Level060Croco>("Croco", 0, 1);
        croco.crocoAnimator = croco.gameObject.AddComponent<Animator>();
        croco.stairMetalInCroco = level.Sprite("MetalInCroco", 0, 1, 0, false);
        croco.key = key.GetComponent<SpriteRenderer>();
        croco.stairMetalEntity = stair.GetComponent<Entity>();
        // Level060CrocoAnimator sits on the croco's object and shares its Animator, its key
        // renderer and the croco's own collider.
        Level060CrocoAnimator events = croco.gameObject.AddComponent<Level060CrocoAnimator>();
        events.crocoAnimator = croco.crocoAnimator;
        events.key = croco.key;
        events.stairMetal = croco.GetComponent<Collider2D>();
        Level060Lock lockTarget = level.Add<Level060Lock>("Lock", 1, -1);
        lockTarget.keyEntity = key;
        lockTarget.controller = level.controller;
        lockTarget.openedLock = level.Sprite("OpenedLock", 1, -1, 0, false);
        lockTarget.closedLock = lockTarget.GetComponent<SpriteRenderer>();
        lockTarget.hideElements = new[] { lockTarget.closedLock };
        level.Start();
        Location.Tap("Saw", 0.6f);
        Location.Tap("Croco", 1);
        // The animation-complete handler is called directly, right after the croco is tapped.
        Location.Find<Level060CrocoAnimator>("Croco").OnCompleteAnimation();
        // Output captures what is written while the saw is used on the stair and the stair is
        // tapped. Assert.Single on the regex matches requires the NogMetal sound to appear exactly
        // once in that span.
        string sawing = Location.Output(() => { Location.Use("Saw", "Stair", 0.1f); Location.Tap("Stair", 2.5f); });
        Assert.Single(Regex.Matches(sawing, "Sound: NogMetal"));
        // The sawn stair is then used on the croco, and the key it yields opens the lock.
        Location.Use("Stair", "Croco", 0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Lock", 2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level061()
    {
        Location level = new Location(61);
        Level061ChainsController chains = level.Add<Level061ChainsController>("Chains", 0, 0, 1, false);
        chains.door = level.Add("Door", 0, 0).transform;
        chains.controller = level.controller;
        // Target state for each chain.
        int[] valid = { 3, 0, 2 };
        chains.chains = new Level061Chain[3];
        for (int i = 0; i < 3; i++)
        {
            chains.chains[i] = level.Add<Level061Chain>("Chain" + i, i - 1, 5);
            chains.chains[i].validState = valid[i];
            chains.chains[i].chainsController = chains;
        }
        level.Start();
        for (int i = 0; i < 3; i++)
        {
            // (valid + 3) % 4 taps reach each target on a four-state cycle starting at 1: target 3
            // needs 2 taps, target 0 needs 3 taps, and target 2 needs 1 tap. No starting state is
            // set here, so the counts depend on the chain's own default.
            for (int n = (valid[i] + 3) % 4; n > 0; n--) Location.Tap("Chain" + i, 0.6f);
        }
        Location.Run(2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level062()
    {
        Location level = new Location(62);
        Level062ShakePhone board = level.Add<Level062ShakePhone>("Board", 0, 2, 1, false);
        // The board hangs at y = 2 and its floor sprite waits hidden at y = -2.
        board.boardOnFloor = level.Sprite("BoardOnFloor", 0, -2, 0, false);
        Level062Rack rack = level.Add<Level062Rack>("Rack", 2, 0);
        rack.clothesOnRack = level.Sprite("ClothesOnRack", 2, 0.5f, 1, false);
        rack.clothesOnFloor = level.Sprite("ClothesOnFloor", 2, -2, 0, false);
        // The rack's disabled Entity is what the crack receives as rackEntity.
        rack.gameObject.AddComponent<Entity>().enabled = false;
        Entity key = level.Add<Entity>("Key", -1, -2, 0, false);
        Level062Crack crack = level.Add<Level062Crack>("Crack", -1, -2, 0);
        crack.rackEntity = rack.GetComponent<Entity>();
        crack.boardOnFloor = board.boardOnFloor;
        crack.key = key.GetComponent<SpriteRenderer>();
        Level062Door door = level.Add<Level062Door>("Door", -2, 1);
        door.keyEntity = key;
        door.controller = level.controller;
        level.Start();
        // The shake comes first, before the rack is touched.
        Location.Shake();
        Location.Run(1);
        // The rack is tapped twice, then used on the crack, which holds the key's renderer.
        Location.Tap("Rack", 1);
        Location.Tap("Rack", 0.6f);
        Location.Use("Rack", "Crack", 1.5f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level063()
    {
        Location level = new Location(63);
        Entity[] keys = new Entity[3];
        string[] names = { "Bronze", "Silver", "Gold" };
        // Only the bronze key gets 1 as the fourth argument; silver and gold get 0, and their
        // renderers are later handed to the locks as nextKey.
        for (int i = 0; i < 3; i++) keys[i] = level.Add<Entity>(names[i] + "Key", i - 1, -2, i == 0 ? 1 : 0, false);
        Level063SlidePaper paper = level.Add<Level063SlidePaper>("Paper", -1, -2);
        paper.bronzeKey = keys[0].GetComponent<Collider2D>();
        Level063BronzeLock bronze = level.Add<Level063BronzeLock>("BronzeLock", -1, 1);
        bronze.closedBox = level.Sprite("ClosedBox", -1, 0, 1, false);
        bronze.openedBox = level.Sprite("OpenedBox", -1, 0, 0, false);
        Level063SilverLock silver = level.Add<Level063SilverLock>("SilverLock", 0, 1);
        silver.ambry = level.Sprite("Ambry", 0, 0, 1, false);
        Level063GoldLock gold = level.Add<Level063GoldLock>("GoldLock", 1, 1);
        gold.controller = level.controller;
        gold.door = level.Add("Door", 0, 2, 1, false).transform;
        // The locks form a chain: the bronze lock holds the silver key and the silver lock holds
        // the gold key. Only the gold lock knows the door and the controller.
        bronze.nextKey = keys[1].GetComponent<SpriteRenderer>();
        silver.nextKey = keys[2].GetComponent<SpriteRenderer>();
        Level063Lock[] locks = { bronze, silver, gold };
        for (int i = 0; i < 3; i++)
        {
            locks[i].keyEntity = keys[i];
            locks[i].rotateAngle = 90;
            // Each lock turns by 90 and ends where it already stands.
            locks[i].endPosition = locks[i].transform.position;
        }
        bronze.locker = bronze.GetComponent<SpriteRenderer>();
        silver.locker = silver.GetComponent<SpriteRenderer>();
        gold.locker = gold.GetComponent<SpriteRenderer>();
        level.Start();
        // A short 0.3-unit downward drag on the paper, which holds the bronze key's collider.
        EngineHost.Drag(Location.Find("Paper"), new Vector2(-1, -2.3f), new Vector2(-1, -2.6f));
        Location.Run(1);
        // Names are joined as "BronzeKey" and "BronzeLock", and so on. Bronze must come first,
        // because each lock holds the next key.
        for (int i = 0; i < 3; i++)
        {
            Location.Tap(names[i] + "Key", 0.6f);
            Location.Use(names[i] + "Key", names[i] + "Lock", 1.5f);
        }
        Location.Run(1);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level064()
    {
        Location level = new Location(64);
        // Seeding Unity's Random makes the lamp sequence repeat exactly from run to run.
        Random.InitState(64);
        Level064BtnController buttons = level.Add<Level064BtnController>("Buttons", 0, 0, 1, false);
        buttons.controller = level.controller;
        buttons.scaleLine = level.Add("ScaleLine", 2, 0, 1, false).transform;
        buttons.buttons = new Level064Button[9];
        buttons.lamps = new Level064Lamp[9];
        for (int i = 0; i < 9; i++)
        {
            // Buttons form a 3 by 3 grid at (i % 3 - 1, i / 3 - 1); button 5 sits at (1, 0), and
            // its lamp is three rows higher at (1, 3).
            buttons.buttons[i] = level.Add<Level064Button>("Button" + i, i % 3 - 1, i / 3 - 1, 0);
            buttons.lamps[i] = level.Add<Level064Lamp>("Lamp" + i, i % 3 - 1, i / 3 + 2, 0, false);
        }
        level.Start();
        bool[] held = new bool[9];
        // Frames are stepped one at a time for at most 3000 frames. The loop stops as soon as the
        // level reports completion.
        for (int f = 0; f < 3000 && !level.Completed; f++)
        {
            for (int i = 0; i < 9; i++)
            {
                // A lamp counts as lit only when its alpha is above 0.99, so fading values in
                // between are ignored.
                bool lit = Location.Find<SpriteRenderer>("Lamp" + i).color.a > 0.99f;
                // On a rising edge the button is pressed with pointer id i, so several buttons can
                // be held at once. On a falling edge the same id is released, and held keeps the
                // previous frame's state.
                if (lit && !held[i]) EngineHost.Press(Location.Find("Button" + i), i);
                if (!lit && held[i]) EngineHost.Release(i);
                held[i] = lit;
            }
            EngineHost.Frame();
        }
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level065()
    {
        Location level = new Location(65);
        Entity knife = level.Add<Entity>("Knife", 2, -2);
        Level065Tip tip = level.Add<Level065Tip>("Tip", 0, 2, 0);
        tip.knifeEntity = knife;
        Level065SquareController squares = level.Add<Level065SquareController>("Field", 0, 0, 1, false);
        squares.controller = level.controller;
        squares.field = squares.GetComponent<SpriteRenderer>();
        squares.squares = new Level065Square[4];
        for (int i = 0; i < 4; i++)
        {
            squares.squares[i] = level.Add<Level065Square>("Square" + i, i % 2, i / 2, 0);
            // Squares 0 and 3 (i % 3 == 0) need state 1, and squares 1 and 2 need 0. That makes
            // the target one diagonal of the 2 by 2 field at (i % 2, i / 2).
            squares.squares[i].validState = i % 3 == 0 ? 1 : 0;
            squares.squares[i].squareController = squares;
        }
        level.Start();
        // The knife has to be used on the tip before the squares are tapped.
        Location.Tap("Knife", 0.6f);
        Location.Use("Knife", "Tip", 2);
        Location.Tap("Square0", 0.1f);
        Location.Tap("Square3", 0.1f);
        // Broken again before the door opens: it stays shut until the pattern is right
        Location.Tap("Square1", 0.5f);
        Assert.False(level.Completed);
        Location.Tap("Square1", 0.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level066()
    {
        Location level = new Location(66);
        Level066CircleController rings = level.Add<Level066CircleController>("Rings", 0, 0, 1, false);
        rings.controller = level.controller;
        rings.door = level.Add("Door", 0, 3).transform;
        rings.hideElements = new[] { rings.GetComponent<SpriteRenderer>() };
        rings.circles = new Transform[2];
        rings.parts = new Level066Part[7];
        // Slot offsets for ring 0, relative to the ring it is parented to.
        Vector2[] slots = { new Vector2(0, 1), new Vector2(-1, 0), new Vector2(0, -1) };
        // After A, B, A x3, B x3: P0 goes to B's top, A3 to the centre, B3 to A's bottom
        Vector2[] valid = { new Vector2(1, 2.21f), new Vector2(0, 1.21f), new Vector2(-1, 0.21f) };
        float[] turns = { 90, 0, 0, 270, 0, 0, 0 };
        for (int r = 0; r < 2; r++)
        {
            // Ring 0 sits at (-1, 1.21) and ring 1 at (1, 1.21), so their centres are two units
            // apart.
            Level066Circle ring = level.Add<Level066Circle>("Ring" + r, r * 2 - 1, 1.21f);
            ring.circleController = rings;
            rings.circles[r] = ring.transform;
            for (int i = 0; i < 3; i++)
            {
                // Ring 1 uses the mirrored offsets (0, -1), (1, 0) and (0, 1).
                Vector2 slot = r == 0 ? slots[i] : Vector2.zero - slots[i];
                // Parts 1 to 3 belong to ring 0 and parts 4 to 6 to ring 1; for example, ring 1's
                // slot 2 is index 1 + 3 + 2 = 6.
                rings.parts[1 + r * 3 + i] = level.Add<Level066Part>("Part" + r + i, slot.x, slot.y, 1, false, ring.transform);
            }
        }
        // Part 0 belongs to neither ring and sits midway between them at (0, 1.21).
        rings.parts[0] = level.Add<Level066Part>("Part", 0, 1.21f, 1, false);
        for (int i = 0; i < 7; i++)
        {
            // validPos starts as each part's current world position, recorded before the rotation,
            // so the turns below do not change it.
            rings.parts[i].validPos = rings.parts[i].transform.position;
            rings.parts[i].transform.eulerAngles = new Vector3(0, 0, turns[i]);
        }
        // Three parts get a new target: part 0 at ring 1's top (1, 2.21), part 3 at the centre (0,
        // 1.21), and part 6 at ring 0's bottom (-1, 0.21).
        rings.parts[0].validPos = valid[0];
        rings.parts[3].validPos = valid[1];
        rings.parts[6].validPos = valid[2];
        level.Start();
        foreach (int r in new[] { 0, 1, 0, 0, 0, 1, 1, 1 }) Location.Tap("Ring" + r, 0.6f);
        Location.Run(3);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level067()
    {
        Location level = new Location(67);
        Entity gloves = level.Add<Entity>("Gloves", 1.5f, 1.5f, 1, false);
        gloves.transform.eulerAngles = new Vector3(0, 0, 60);
        gloves.gameObject.AddComponent<Level067ShakePhone>();
        Level067DragAcidBox box = level.Add<Level067DragAcidBox>("AcidBox", 1.2f, -0.7f);
        // The opened acid box sits hidden at the same spot as the closed box and is handed to it
        // as openedAcidBox.
        Level067Acid acid = level.Add<Level067Acid>("OpenedAcidBox", 1.2f, -0.7f, 0, false);
        box.openedAcidBox = acid.GetComponent<SpriteRenderer>();
        acid.gloves = gloves;
        acid.gloveWithAcid = level.Add<Entity>("GloveWithAcid", 0, 0, 0, false);
        Level067Button button = level.Add<Level067Button>("Button", -1, 0);
        button.gloveWithAcid = acid.gloveWithAcid;
        button.acidOnDoor = level.Sprite("AcidOnDoor", -1, 0.5f, 0, false);
        button.panel = level.Sprite("Panel", -1, 0, 1, false);
        button.door = level.Add("Door", 0, 0, 1, false).transform;
        button.controller = level.controller;
        level.Start();
        Location.Shake();
        Location.Run(1);
        Location.Tap("Gloves", 0.6f);
        // An upward drag of one unit, from y = 1 to y = 2, with AcidBox as the target.
        EngineHost.Drag(Location.Find("AcidBox"), new Vector2(1.2f, 1), new Vector2(1.2f, 2));
        Location.Run(1);
        // The gloves go into the acid first, and the resulting GloveWithAcid is then used on the
        // button.
        Location.Use("Gloves", "OpenedAcidBox", 0.1f);
        Location.Use("GloveWithAcid", "Button", 2);
        Location.Tap("Button", 2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level068()
    {
        Location level = new Location(68);
        Entity chainItem = level.Add<Entity>("ChainItem", 2, -2);
        Entity key = level.Add<Entity>("Key", 0.75f, 0.7f, 1, false);
        Level068Chain pivot = level.Add<Level068Chain>("Hook", 0, 2);
        pivot.chainEntity = chainItem;
        // The chain and the weight are children of the hook, so they move with it.
        pivot.chain = level.Sprite("Chain", 0, -0.75f, 0, false, pivot.transform);
        pivot.weight = level.Add("WeightOnChain", 0, -1.5f, 0, false, pivot.transform).transform;
        pivot.safe = level.Add("Safe", 0.75f, 0.7f, 1, false).transform;
        pivot.closedSafeDoor = pivot.safe.GetComponent<SpriteRenderer>();
        pivot.openedSafeDoor = level.Sprite("OpenedSafe", 0.75f, 0.7f, 0, false);
        // The safe's key is passed as a collider and placed at the safe's position.
        pivot.keyEntity = key.GetComponent<Collider2D>();
        Level068Weight weight = level.Add<Level068Weight>("Weight", -2, -1.2f);
        weight.weightOnChain = pivot.weight.GetComponent<SpriteRenderer>();
        weight.chain = pivot;
        Level068Lock lockTarget = level.Add<Level068Lock>("Lock", -2, 1);
        lockTarget.keyEntity = key;
        lockTarget.controller = level.controller;
        lockTarget.hideElements = new[] { lockTarget.GetComponent<SpriteRenderer>() };
        level.Start();
        Location.Tap("ChainItem", 0.6f);
        Location.Use("ChainItem", "Hook", 0.6f);
        // The free weight is dragged up to (0, 0.5).
        EngineHost.Drag(Location.Find("Weight"), new Vector2(-1, 0), new Vector2(0, 0.5f));
        Location.Run(0.5f);
        // The tilt ramps x from 0.1 to 0.8 in eight steps of 0.02 s each, 0.16 s in total.
        for (int i = 1; i <= 8; i++)
        {
            EngineHost.SetAcceleration(new Vector3(i * 0.1f, 0, -1));
            Location.Run(0.02f);
        }
        // The acceleration then goes back to the flat reading (0, 0, -1) before the key is taken.
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
        Location.Run(1);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Lock", 1.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level069()
    {
        Location level = new Location(69);
        Entity hammer = level.Add<Entity>("Hammer", 2, -2);
        Level069Hemlet helmet = level.Add<Level069Hemlet>("Helmet", -2, 2);
        helmet.hemlet2 = new Sprite { name = "helmet2" };
        helmet.hammer = hammer;
        // The horn starts hidden at the helmet's position and is shared with the hole as
        // rogEntity.
        helmet.rogEntity = level.Add<Entity>("Horn", -2, 2, 0, false);
        Entity bag = level.Add<Entity>("BagWithWater", 0, -1, 0, false);
        Level069Hole hole = level.Add<Level069Hole>("Hole", 0, 0, 0);
        hole.rogEntity = helmet.rogEntity;
        hole.water = level.Sprite("Water", 0, -0.5f, 0, false);
        hole.splatWater = level.Sprite("Splat", 0, -0.5f, 0, false);
        hole.bag = level.Sprite("Bag", 0, -1, 1, false);
        hole.bagWithWater = bag.GetComponent<SpriteRenderer>();
        Entity key = level.Add<Entity>("Key", 2, 1, 0, false);
        Level069Flame flame = level.Add<Level069Flame>("Flame", 2, 1);
        flame.bagWithWaterEntity = bag;
        flame.key = key.GetComponent<SpriteRenderer>();
        flame.bagWithWater = level.Sprite("BagOnFlame", 2, 1.5f, 0, false);
        flame.waterSplat = level.Sprite("FlameSplat", 2, 1, 0, false);
        flame.steam = flame.gameObject.AddComponent<ParticleSystem>();
        Level069Lock lockA = level.Add<Level069Lock>("LockA", -1, -2);
        Level069Lock lockB = level.Add<Level069Lock>("LockB", 1, -2);
        SpriteRenderer locker = level.Sprite("Locker", 0, -2, 1, false);
        // Both locks share the key, the locker sprite and the controller, and each names the other
        // as nextLock.
        foreach (Level069Lock l in new[] { lockA, lockB })
        {
            l.keyEntity = key;
            l.nextLock = l == lockA ? lockB : lockA;
            l.locker = locker;
            l.controller = level.controller;
        }
        level.Start();
        Location.Tap("Hammer", 0.6f);
        Location.Use("Hammer", "Helmet", 1.5f);
        Location.Use("Horn", "Hole", 4.5f);
        Location.Tap("BagWithWater", 0.6f);
        Location.Use("BagWithWater", "Flame", 1.5f);
        Location.Tap("Key", 0.6f);
        // The key goes into LockA, and then LockB is tapped.
        Location.Use("Key", "LockA", 1.5f);
        Location.Tap("LockB", 1);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level070()
    {
        Location level = new Location(70);
        Level070RobotController robot = level.Add<Level070RobotController>("Robot", 0, 1);
        robot.hand = level.Sprite("Hand", 1, 1, 1, false);
        robot.handWithKey = level.Sprite("HandWithKey", 1, 1, 0, false);
        robot.key = level.Add<Entity>("Key", 1, 1, 0, false).GetComponent<SpriteRenderer>();
        robot.parts = new Level070Part[3];
        for (int i = 0; i < 3; i++)
        {
            // Part 0 gets 0 and false, while parts 1 and 2 get 1 and true. Part 0's renderer is
            // handed to the shelf as footPart below.
            robot.parts[i] = level.Add<Level070Part>("Part" + i, i - 1, -2, i == 0 ? 0 : 1, i > 0);
            robot.parts[i].robotPart = level.Sprite("RobotPart" + i, 0, i, 0, false);
            robot.parts[i].robot = robot;
        }
        // Shaking the shelf is the step that brings out the foot part, which is why Shake comes
        // first.
        Level070ShakePhone shake = level.Add<Level070ShakePhone>("Shelf", -2, 2, 1, false);
        shake.cover = level.Sprite("Cover", -2, 2, 0, false);
        shake.backet = level.Sprite("Backet", -2, 2, 0, false);
        shake.footPart = robot.parts[0].GetComponent<SpriteRenderer>();
        Level070Door door = level.Add<Level070Door>("Door", -2, 0);
        // The door's key Entity is read from the same object as the robot's key renderer.
        door.keyEntity = robot.key.GetComponent<Entity>();
        door.controller = level.controller;
        level.Start();
        Location.Shake();
        Location.Run(0.6f);
        // Each part is tapped once, and the four-second run gives the robot time to hand over the
        // key.
        for (int i = 0; i < 3; i++) Location.Tap("Part" + i, 0.2f);
        Location.Run(4);
        Location.Use("Key", "Door", 2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level071()
    {
        Location level = new Location(71);
        Level071ButtonsController door = level.Add<Level071ButtonsController>("Door", 0, 0, 1, false);
        door.controller = level.controller;
        door.buttons = new Level071Button[4];
        for (int i = 0; i < 4; i++)
        {
            door.buttons[i] = level.Add<Level071Button>("Button" + i, i - 1.5f, -2);
            // The target colours are 1, 2, 3, 1.
            door.buttons[i].validColor = i % 3 + 1;
            door.buttons[i].btnController = door;
        }
        level.Start();
        for (int i = 0; i < 4; i++)
        {
            // Button i is tapped i % 3 + 1 times, exactly its validColor: 1, 2, 3 and 1 taps.
            for (int n = 0; n <= i % 3; n++) Location.Tap("Button" + i, 0.1f);
        }
        Location.Run(2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level072()
    {
        Location level = new Location(72);
        Level072ShakePhone box = level.Add<Level072ShakePhone>("Box", 0, 2, 1, false);
        box.boxOnFloor = level.Sprite("BoxOnFloor", -0.5f, -0.5f, 0, false);
        Entity knife = level.Add<Entity>("Knife", -1, -1, 0, false);
        Entity cutter = level.Add<Entity>("Cutter", 1, -1, 0, false);
        // Selecting the knife and then the cutter combines them into LaserCutter.
        knife.combineWith = cutter;
        knife.combineResult = level.Add<Entity>("LaserCutter", 0, 0, 0, false);
        box.knife = knife.GetComponent<SpriteRenderer>();
        box.cuter = cutter.GetComponent<SpriteRenderer>();
        Level072Chain chain = level.Add<Level072Chain>("Chain", 0, 1);
        chain.cuterWithLaser = knife.combineResult;
        chain.dust = chain.gameObject.AddComponent<ParticleSystem>();
        // The alien's dust effect is its own ParticleSystem, and the alien's sprite is read from
        // that same object.
        chain.alienDust = level.Add("Alien", 1, 1, 1, false).AddComponent<ParticleSystem>();
        chain.alien = chain.alienDust.GetComponent<SpriteRenderer>();
        chain.door = level.Sprite("Door", 0, 1, 1, false);
        chain.controller = level.controller;
        level.Start();
        Location.Shake();
        Location.Run(1);
        Location.Tap("Knife", 0.6f);
        Location.Tap("Cutter", 0.6f);
        Location.Select("Knife");
        Location.Select("Cutter");
        // The long thirteen-second wait lets the cutting effect run to the end before the check.
        Location.Use("LaserCutter", "Chain", 13);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level073()
    {
        Location level = new Location(73);
        Level073TillPhone panel = level.Add<Level073TillPhone>("Panel", 0, 2, 1, false);
        Entity battery = level.Add<Entity>("Battery", 1, 0, 1, false);
        Level073Button button = level.Add<Level073Button>("Button", 1, 2);
        button.cap = level.Add("Cap", 1, 0, 1, false).transform;
        button.battary = battery.GetComponent<Collider2D>();
        button.tillController = panel;
        Level073Drone drone = level.Add<Level073Drone>("Drone", -1, 0);
        drone.battaryEntity = battery;
        drone.openedDrone = level.Sprite("OpenedDrone", -1, 0, 0, false);
        drone.battaryInDrone = level.Sprite("BatteryInDrone", -1, 0, 0, false);
        drone.title = level.Sprite("Title", -1, 0.5f, 0, false);
        // The keypad created for code "4719" gets a door of its own.
        level.Keypad<Level073Keyboard>("4719", 0, -2).door = level.Add("Door", 0, 3, 1, false).transform;
        level.Start();
        // The tilt (0.5, 0, -0.85) is held while the button is tapped, then reset to the flat (0,
        // 0, -1).
        EngineHost.SetAcceleration(new Vector3(0.5f, 0, -0.85f));
        Location.Run(0.6f);
        Location.Tap("Button", 0.6f);
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
        Location.Tap("Battery", 0.6f);
        Location.Tap("Drone", 0.6f);
        Location.Use("Battery", "Drone", 1.5f);
        Location.Tap("Drone", 1);
        // After the battery goes in and the drone is tapped, the title must be fully opaque before
        // the code is typed.
        Assert.Equal(1, Location.Find<SpriteRenderer>("Title").color.a);
        Location.Type("Keypad", "4719");
        Location.Run(1.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level074()
    {
        Location level = new Location(74);
        // A fixed seed keeps any random motion in this level the same on every run.
        Random.InitState(74);
        Level074Hit stump = level.Add<Level074Hit>("Stump", 0, -1);
        stump.axeEntity = level.Add<Entity>("Axe", -2, 2);
        stump.key = level.Add<Entity>("Key", 0, -1.5f, 0, false).GetComponent<SpriteRenderer>();
        stump.logs = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            Level074Log log = level.Add<Level074Log>("Log" + i, 1 + i, 0);
            // Logs and halves start kinematic, so physics does not move them until the scripts say
            // so.
            log.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
            log.stump = stump.transform;
            log.hitController = stump;
            log.halfController = level.Add<Level074LogHalf>("Halves" + i, 0, 0, 1, false);
            log.halfController.halfs = new Rigidbody2D[2];
            for (int h = 0; h < 2; h++)
            {
                log.halfController.halfs[h] = level.Add<Rigidbody2D>("Half" + i + h, h - 0.5f, -0.7f, 0, false);
                log.halfController.halfs[h].isKinematic = true;
            }
            stump.logs[i] = log.transform;
        }
        Level074Door door = level.Add<Level074Door>("Door", -2, 0);
        door.keyEntity = stump.key.GetComponent<Entity>();
        door.controller = level.controller;
        level.Start();
        Location.Tap("Axe", 0.6f);
        Location.Select("Axe");
        for (int i = 0; i < 3; i++)
        {
            // For each log: drag it onto the stump, press at (0, 0.5), and move to (0, -1) in the
            // next frame. That is a 1.5-unit downward swing within one frame, followed by a
            // release and a half-second wait.
            EngineHost.Drag(Location.Find("Log" + i), new Vector2(0, -0.7f));
            EngineHost.Frame();
            EngineHost.Press(Location.Find("Stump"), 0, new Vector2(0, 0.5f));
            EngineHost.Frame();
            EngineHost.MoveTo(new Vector2(0, -1));
            EngineHost.Frame();
            EngineHost.Release();
            Location.Run(0.5f);
        }
        Location.Run(0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level075()
    {
        Location level = new Location(75);
        Level075Loup holder = level.Add<Level075Loup>("Holder", 0, 1);
        Entity[] parts = new Entity[3];
        SpriteRenderer[] placed = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            parts[i] = level.Add<Entity>("LoupPart" + i, i - 1, -2);
            placed[i] = level.Sprite("PlacedPart" + i, 0.4f, 1.1f, 0, false);
        }
        // part, part1 and part2 pair in order with loupPart, loupPart1 and loupPart2. All of them
        // share the assembled loup's position (0.4, 1.1).
        holder.part = parts[0];
        holder.part1 = parts[1];
        holder.part2 = parts[2];
        holder.loupPart = placed[0];
        holder.loupPart1 = placed[1];
        holder.loupPart2 = placed[2];
        holder.loupEntity = level.Add<Entity>("Loup", 0.4f, 1.1f, 0, false).GetComponent<SpriteRenderer>();
        Level075Tip tip = level.Add<Level075Tip>("Tip", 2, 2, 0);
        // The tip takes the Entity on the same object as the loup's renderer.
        tip.loupEntity = holder.loupEntity.GetComponent<Entity>();
        level.Keypad<Level075Keyboard>("8306", 0, -1);
        level.Start();
        for (int i = 0; i < 3; i++)
        {
            Location.Tap("LoupPart" + i, 0.6f);
            // Each part is tapped and then used on the holder, in index order.
            Location.Use("LoupPart" + i, "Holder", 1.5f);
        }
        Location.Run(1);
        Location.Use("Loup", "Tip", 1);
        // The code is typed only after the loup has been used on the tip.
        Location.Type("Keypad", "8306");
        Location.Run(1.2f);
        Assert.True(level.Completed);
    }
}

