/*
 * Loads the mundo scene, drives it with mouse, click, call and frame commands, and reads the
 * WorldController's resources, the lots' Vacant flags and the active scene. Place is the usual
 * path to a building: wait for the shop to settle, click a shop item, hover a lot for a frame,
 * click the lot, and return what that lot's Vacant was assigned. Because the tests share one
 * world, each one starts by reloading the scene through World.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    /// <summary>
    /// Runs one frame after loading, so the controller has been updated once before any test
    /// changes its fields.
    /// </summary>
    static WorldController World()
    {
        Scenes.Load("mundo");
        Run("frames 1");
        return Find<WorldController>();
    }

    // Buys a shop item once the shop has slid to rest, and places its building on a lot.
    static GameObject Place(string item, string lot)
    {
        // The sixty frames let the shop come to rest before the click, and the single hover frame
        // moves the ghost building onto the lot before the press.
        Run("frames 60");
        Click(item);
        Run("mouse " + lot, "frames 1", "down", "up");
        // On a lot that is already taken, this is still the first building.
        return Named(lot).GetComponent<Vacant>().assigned;
    }

    static bool[] Lots(System.Func<Vacant, bool> flag)
    {
        // Reads one flag from each of the six lots, Lote0 to Lote5 in index order, so that
        // assertions can compare whole arrays.
        return Enumerable.Range(0, 6).Select(i => flag(Named("Lote" + i).GetComponent<Vacant>())).ToArray();
    }

    [Fact]
    public void Shop_item_lights_up_on_hover_and_its_building_is_placed_on_a_free_lot()
    {
        WorldController world = World();
        BuyMe item = Named("ComprarMina").GetComponent<BuyMe>();
        Run("mouse ComprarMina", "frames 10");
        Assert.True(item.product.transform.localScale.x > 4.5f);
        Assert.Equal(10, item.luz.intensity);
        Assert.True(item.publicidad.activeSelf);
        Run("down", "up", "frames 1");
        // The mine costs 5 of the 10 starting energy, which leaves 5, and buying it makes all six
        // lots active for placement.
        Assert.Equal(5, world.energy);
        Assert.Equal(new[] { true, true, true, true, true, true }, Lots(lot => lot.activo));
        // Hovering a lot turns off the item's light and advert and moves ghostobj onto that lot.
        Run("mouse Lote2", "frames 1");
        Assert.Equal(1, item.luz.intensity);
        Assert.False(item.publicidad.activeSelf);
        Assert.Equal(Named("Lote2").transform.position, world.ghostobj.transform.position);
        // Thirty frames later the mine belongs to Lote2, buyer mode is off and the shop sits below
        // z -70.
        Run("down", "up", "frames 30");
        Assert.Same(Named("Lote2").GetComponent<Vacant>(), Find<Mine>().owner);
        Assert.False(world.buyermod);
        Assert.True(Named("Tienda").transform.position.z < -70);
    }

    /// <summary>
    /// Each row is a worked case. A panel bought with 10 energy spends all 10 and adds one to
    /// goodhumanlevel. With only 5 energy, it spends 10 steel instead and adds nothing. A furnace
    /// spends 10 energy. With 5 of each, nothing is spent, and buyer mode ends with no ghost.
    /// </summary>
    [Theory]
    [InlineData("ComprarPanel", 10, 10, 0, 10, 1, true)]
    [InlineData("ComprarPanel", 5, 10, 5, 0, 0, true)]
    [InlineData("ComprarHorno", 10, 0, 0, 0, 0, true)]
    [InlineData("ComprarHorno", 5, 5, 5, 5, 0, false)]
    public void Shop_is_paid_with_energy_first_else_steel_else_placement_stops(string item, int energy, int steel, int energyLeft, int steelLeft, int good, bool bought)
    {
        WorldController world = World();
        world.energy = energy;
        world.materials = steel;
        // Buyer mode is switched on by hand, and the item's OnMouseUp is then called directly,
        // with no hover or shop animation.
        world.buyermod = true;
        Run("call " + item + " OnMouseUp");
        Assert.Equal(new[] { energyLeft, steelLeft, good }, new[] { world.energy, world.materials, world.goodhumanlevel });
        Assert.Equal(bought, world.buyermod);
        // The cast uses Unity's object truth test, which is false once ghostobj is null or
        // destroyed.
        Assert.Equal(bought, (bool)world.ghostobj);
    }

    [Fact]
    public void An_occupied_lot_takes_no_second_building()
    {
        WorldController world = World();
        GameObject first = Place("ComprarMina", "Lote2");
        // The second purchase leaves the building on Lote2 unchanged and keeps both buyer mode and
        // the ghost active.
        Place("ComprarMina", "Lote2");
        Assert.Same(first, Named("Lote2").GetComponent<Vacant>().assigned);
        Assert.True(world.buyermod);
        Assert.True(world.ghostobj);
    }

    [Fact]
    public void Mine_and_furnace_turn_untapped_ore_into_mineral_and_steel()
    {
        WorldController world = World();
        // Fifteen energy covers the mine at 5 and the furnace at 10.
        world.energy = 15;
        Place("ComprarMina", "Lote2");
        Place("ComprarHorno", "Lote3");
        string shown = Run("frames 45");
        Assert.Contains("Steel : 1 | + 1", shown);
        Assert.True(world.inexplotado < 10000);
        // With precision 3, the health is compared to three decimal places.
        Assert.Equal(99.95f, world.saludmundo, 3);
    }

    [Fact]
    public void Work_button_switches_a_furnace_off_and_on()
    {
        WorldController world = World();
        // Mineral is stocked so that the furnace has input without depending on any mine.
        world.mineral = 100;
        Place("ComprarHorno", "Lote3");
        // The first Boton click switches the furnace off, and steel is sampled after that click,
        // so the next 60 frames must add nothing.
        Click("Boton");
        int steel = world.materials;
        Run("frames 60");
        Assert.False(Find<Furnance>().working);
        Assert.Equal(steel, world.materials);
        Click("Boton");
        Run("frames 40");
        Assert.True(world.materials > steel);
    }

    [Fact]
    public void Oil_well_turns_oil_into_energy_and_hurts_the_world()
    {
        WorldController world = World();
        Place("ComprarPozo", "Lote0");
        // World energy is checked as an exact total after the purchase and 510 frames, and health
        // must have fallen below 100.
        Run("frames 510");
        Assert.Equal(1, world.energy);
        Assert.True(world.saludmundo < 100);
    }

    [Fact]
    public void Solar_panel_hands_energy_to_the_world_by_day_and_none_at_night()
    {
        WorldController world = World();
        PanelS panel = Place("ComprarPanel", "Lote2").GetComponent<PanelS>();
        // With the panel filled just under 100, a unit reaches the world within 30 frames.
        panel.energy = 99.9f;
        Run("frames 30");
        Assert.Equal(1, world.energy);
        // With the sun turned to 200 degrees, the refilled panel must hand over nothing in 20
        // frames.
        world.sunobj.transform.localEulerAngles = new Vector3(200, 0, 0);
        panel.energy = 99.9f;
        Run("frames 20");
        Assert.Equal(1, world.energy);
    }

    [Fact]
    public void Windmill_charges_from_the_wind_and_turns_its_turbine()
    {
        WorldController world = World();
        WindmillS molino = Place("ComprarMolino", "Lote2").GetComponent<WindmillS>();
        molino.energy = 99.9f;
        Run("frames 10");
        Assert.Equal(1, world.energy);
        Assert.NotEqual(0, molino.turbina.transform.localEulerAngles.y);
    }

    [Theory]
    [InlineData(45, 50.56f)]
    [InlineData(135, 49.44f)]
    [InlineData(270, 0)]
    public void Sun_gives_energy_by_its_angle_and_none_at_night(float angle, float sunenergy)
    {
        WorldController world = World();
        world.sunobj.transform.localEulerAngles = new Vector3(angle, 0, 0);
        Run("frames 1");
        Assert.Equal(sunenergy, world.sunenergy, 0.05f);
        Run("frames 1");
        Assert.Equal(sunenergy / 10, world.sunbar.transform.localScale.x, 0.01f);
    }

    [Fact]
    public void Wind_drifts_between_its_bounds()
    {
        WorldController world = World();
        float least = 100, most = 0;
        for (int i = 0; i < 600; i++)
        {
            Run("frames 1");
            Assert.InRange(world.wind, 10, 100);
            // Since wind already lies within 10..100, Clamp(wind, 0, least) keeps the running
            // minimum and Clamp(wind, most, 100) keeps the running maximum.
            least = Mathf.Clamp(world.wind, 0, least);
            most = Mathf.Clamp(world.wind, most, 100);
        }
        Assert.True(most - least > 5);
    }

    [Theory]
    [InlineData(4, 0, 0, "malo")]
    [InlineData(100, 7, 0, "bueno")]
    [InlineData(100, 7, 6, "mundo")]
    [InlineData(100, 6, 0, "mundo")]
    public void World_ends_by_health_or_by_purchases_past_the_lots(float health, int purchases, int good, string scene)
    {
        WorldController world = World();
        world.saludmundo = health;
        world.ocupedvacantas = purchases;
        world.goodhumanlevel = good;
        Run("frames 1");
        Assert.Equal(scene, Engine.scene);
    }

    [Fact]
    public void Tower_menu_buys_stages_for_energy_and_steel_and_the_second_ends_the_game()
    {
        WorldController world = World();
        world.energy = 20;
        world.materials = 20;
        Click("Torre");
        // A stage costs 10 energy and 10 steel, so 20 of each drops to 10, while the text still
        // reads Progress = 0/3.
        Assert.Contains("Progress = 0/3", Run("call Torre Progressing"));
        Assert.Equal(new[] { 10, 10 }, new[] { world.energy, world.materials });
        Assert.True(Named("Etapa1").activeSelf);
        Assert.False(Named("Etapa0").activeSelf);
        Run("call Torre Close");
        Assert.False(Named("MenuTorre").activeSelf);
        // Close hides MenuTorre, but Progressing can still be called, and this second stage loads
        // Bunker.
        Run("call Torre Progressing");
        Assert.Equal("Bunker", Engine.scene);
    }

    [Theory]
    [InlineData(10, 0, false, "mundo")]
    [InlineData(0, 10, false, "mundo")]
    [InlineData(10, 10, true, "navecita")]
    public void Tower_stage_needs_both_energy_and_steel_and_nave_picks_the_ending(int energy, int steel, bool nave, string scene)
    {
        WorldController world = World();
        Pillarofneutron torre = Find<Pillarofneutron>();
        // With progress at 1, the next stage ends the game only if both resources reach 10, and
        // nave true sends it to navecita.
        torre.progress = 1;
        torre.nave = nave;
        world.energy = energy;
        world.materials = steel;
        Run("call Torre Progressing");
        Assert.Equal(scene, Engine.scene);
    }

    [Fact]
    public void Zones_mark_the_lots_they_touch_and_a_mine_reads_its_lot()
    {
        World();
        Assert.Equal(new[] { true, true, false, false, false, false }, Lots(lot => lot.petroler));
        Assert.Equal(new[] { false, false, false, false, true, true }, Lots(lot => lot.carboner));
        // The starting energy pays for both mines at 5 each. wow reads 2 on Lote2, which is in
        // neither zone, and 0 on Lote4, a carboner lot.
        Assert.Equal(2, Place("ComprarMina", "Lote2").GetComponent<Mine>().wow);
        Assert.Equal(0, Place("ComprarMina", "Lote4").GetComponent<Mine>().wow);
    }

    [Fact]
    public void Dragging_the_joystick_pans_the_camera_inside_its_limits()
    {
        World();
        Transform camera = Camera.main.transform;
        // After 30 frames of dragging, the camera is near x 30. After 200 more, it rests at its
        // limit of 100, 100, 0, and once released, moving the mouse no longer pans it.
        Run("mouse JoyStick", "down", "mouse 130 100", "frames 30");
        Assert.InRange(camera.position.x, 28, 32);
        Run("frames 200");
        Assert.Equal(new Vector3(100, 100, 0), camera.position);
        Run("up", "mouse 70 100", "frames 5");
        Assert.Equal(100, camera.position.x);
    }

    [Fact]
    public void Decorations_circle_spin_and_follow()
    {
        World();
        Vector3 start = Named("Luna").transform.position;
        Run("frames 10");
        Vector3 torre = Named("Torre").transform.position;
        Vector3 luna = Named("Luna").transform.position;
        Assert.NotEqual(start, luna);
        // Luna circles Torre at radius 10 and at its height, Moneda has turned to 55 degrees, and
        // Etiqueta stays at Torre plus -1, 2, 0.
        Assert.Equal(10, Vector3.Distance(luna, torre), 0.001f);
        Assert.Equal(torre.y, luna.y);
        Assert.Equal(55, Named("Moneda").transform.localEulerAngles.y, 0.01f);
        Assert.Equal(torre + new Vector3(-1, 2, 0), Named("Etiqueta").transform.position);
    }
}
