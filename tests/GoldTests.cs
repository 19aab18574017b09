/*
 * Checks the game in the scene "juegodesdearriba" end to end. Each test calls Gold to load the
 * scene and run one frame, then drives the game through Click, Named and Find and through Run
 * commands ("frames N" to advance, "call Type Method" to invoke a script method, "mouse x y" to
 * place the pointer). Assertions read the scripts' fields, the UI texts, or the text that Run
 * returns. Vector3 comparisons use the stub's Equals, which allows a tiny tolerance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GoldTests : Play
{
    /// <summary>
    /// Gives the first Gamecontroller found once the freshly loaded scene has run a single frame,
    /// so its start-up work has already happened.
    /// </summary>
    static Gamecontroller Gold()
    {
        Scenes.Load("juegodesdearriba");
        Run("frames 1");
        return Find<Gamecontroller>();
    }

    [Theory]
    [InlineData("Fundidora", "MenuFundidora")]
    [InlineData("Mina", "MenuMina")]
    [InlineData("Lumberjack", "MenuLumberjack")]
    [InlineData("Plataforma", "MenuPlataforma")]
    [InlineData("Bunker", "MenuBunker")]
    public void Clicking_a_building_opens_its_menu_until_the_back_button(string building, string menu)
    {
        Gamecontroller gamecontroller = Gold();
        Click(building);
        Run("frames 12");
        // After 12 frames the click must have set the selection to the building itself, with its
        // menu, the back button and the marker shown, and the marker scaled to 5.5 on x.
        Assert.Equal(building, gamecontroller.mousecontroller.selctedobj.name);
        Assert.True(Named(menu).activeSelf);
        Assert.True(Named("backbutton").activeSelf);
        Assert.Equal(5.5f, gamecontroller.bolita.transform.localScale.x);
        // Deselecting and letting 12 frames pass must hide the menu, the back button and the
        // marker again.
        Run("call Mousecontroller Selectingtrue", "frames 12");
        Assert.False(Named(menu).activeSelf);
        Assert.False(Named("backbutton").activeSelf);
        Assert.False(gamecontroller.bolita.activeSelf);
    }

    [Fact]
    public void Clicking_a_tree_reaches_the_ground_and_selects_nothing()
    {
        Gamecontroller gamecontroller = Gold();
        Click("Arbol");
        Assert.True(gamecontroller.mousecontroller.selctedobj == null);
    }

    [Theory]
    [InlineData("Fundidora", "fpoint", "fpoint1")]
    [InlineData("Mina", "fpoint", "fpoint2")]
    [InlineData("Lumberjack", "lpoint", "lpoint1")]
    [InlineData("Plataforma", "npoint", "npoint1")]
    [InlineData("Bunker", "bpoint", "bpoint1")]
    public void Camera_flies_to_the_selected_building_view_and_looks_at_its_target(string building, string point, string target)
    {
        Gold();
        Transform camera = Camera.main.transform;
        // The distance is measured before the click, so with a start at 20 units the camera must
        // be nearer than 16 after 30 frames.
        float distance = Vector3.Distance(camera.position, Named(point).transform.position);
        Click(building);
        Run("frames 30");
        Assert.True(Vector3.Distance(camera.position, Named(point).transform.position) < distance - 4);
        Vector3 toTarget = Named(target).transform.position - camera.position;
        // rotation * (0, 0, 1) is the camera's forward axis. It must be within 0.01 of the unit
        // direction to the target.
        Assert.True(Vector3.Distance(camera.rotation * new Vector3(0, 0, 1), toTarget / toTarget.magnitude) < 0.01f);
        Run("call Mousecontroller Selectingtrue", "frames 2");
        // Two frames after deselecting, the camera must be back at height 80 with zero rotation.
        Assert.Equal(80, camera.position.y);
        Assert.Equal(Vector3.zero, camera.rotation.eulerAngles);
    }

    [Theory]
    [InlineData(799, 799, 96, 53)]
    [InlineData(0, 0, -37, 29)]
    public void Camera_edge_scrolls_at_height_80_inside_its_bounds(float x, float y, float worldx, float worldz)
    {
        Gold();
        // Both rows put the pointer at an extreme and scroll for 100 frames, long enough to reach
        // the bound. The expected x and z are where the camera stops, still at height 80.
        Run("mouse " + x + " " + y, "frames 100");
        Assert.Equal(new Vector3(worldx, 80, worldz), Camera.main.transform.position);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Smelter_makes_gold_from_wood_and_ore_and_shows_it(bool burningbar)
    {
        Gamecontroller gamecontroller = Gold();
        Fundidora fundidora = Find<Fundidora>();
        if (!burningbar)
        {
            // Running once with burningtrees null shows the smelter must produce gold with or
            // without that bar.
            fundidora.burningtrees = null;
        }
        gamecontroller.wood = 10;
        fundidora.minerales = 2000;
        Run("frames 1");
        // One frame after the wood is set to 10, the materials bar's x scale must show that 10.
        Assert.Equal(10, fundidora.materiales.transform.localScale.x);
        Assert.Contains("Tu dinero: 1", Run("frames 510"));
    }

    [Fact]
    public void Smelter_upgrades_cost_five_times_more_each_time_down_to_their_floors()
    {
        Gamecontroller gamecontroller = Gold();
        Fundidora fundidora = Find<Fundidora>();
        // With no gold the first purchase is refused, so the wood needed stays at 10.
        fundidora.Maderamenos();
        Assert.Equal(10, fundidora.maderanecesaria);
        gamecontroller.oro = 10000000;
        for (int i = 0; i < 12; i++)
        {
            fundidora.Maderamenos();
            fundidora.Maseficiencia();
        }
        Assert.Equal(1, fundidora.maderanecesaria);
        Assert.Equal(0.5f, fundidora.eficiencia);
        // Costs multiply by 5: nine wood purchases take the need from 10 to 1 (its floor) and cost
        // 10+50+…+10·5^8 = 4882810, leaving the price at 10·5^9. Nine efficiency purchases cost
        // 1+5+…+5^8 = 488281, leaving the price at 5^9 = 1953125. The last three rounds buy
        // nothing.
        Assert.Equal(10 * 1953125, fundidora.costomadera);
        Assert.Equal(1953125, fundidora.costeficiencia);
        Assert.Equal("Tu dinero: " + (10000000 - 4882810 - 488281), gamecontroller.dinerotxt.text);
    }

    [Fact]
    public void Ore_carts_loop_at_the_speed_cube_pace_and_deliver_a_load_each_lap()
    {
        Gold();
        // The x scale of the cube named Velocidad sets the carts' pace. At 20 it must deliver at
        // least 100 ore in 60 frames, but less than 199.
        Named("Velocidad").transform.localScale = new Vector3(20, 1, 1);
        Run("frames 60");
        Assert.InRange(Find<Fundidora>().minerales, 100, 198);
    }

    [Fact]
    public void Mine_sells_four_more_carts_at_prices_rising_by_10_and_raises_the_cart_cap_to_300_for_2_gold_a_step()
    {
        Gamecontroller gamecontroller = Gold();
        Minana minana = Find<Minana>();
        minana.Mascarritos();
        // Without gold the purchase fails, and the price text shows the refusal.
        Assert.Equal("No suficiente dinero", minana.costootrocarrito.text);
        gamecontroller.oro = 100;
        for (int i = 0; i < 5; i++)
        {
            Run("call Mina Mascarritos");
        }
        // Four carts at 10, 20, 30 and 40 spend exactly 100. The fifth call finds the limit and
        // costs nothing.
        Assert.Equal(0, gamecontroller.oro);
        Assert.All(minana.carritos, carro => Assert.True(carro.activeSelf));
        minana.Mascarritos();
        Assert.Equal("Limite de mejoras alcanzado", minana.costootrocarrito.text);
        gamecontroller.oro = 45;
        for (int i = 0; i < 25; i++)
        {
            minana.Bettercars();
        }
        Assert.Equal(300, minana.carrito.maxgold);
        // Twenty steps at 2 gold spend 40 of the 45 and bring the cap to 300. The five later calls
        // buy nothing even though 5 gold remains, because the cap is reached.
        Assert.Equal(5, gamecontroller.oro);
    }

    [Fact]
    public void Felled_tree_regrows_into_the_count_and_the_world_bar()
    {
        Gamecontroller gamecontroller = Gold();
        GameObject[] trees = Find<Coingenerator>().coins;
        Assert.All(trees, tree => Assert.InRange(tree.transform.position.z, 40, 50));
        // Both cutters are switched off, so tree 7, shrunk here by hand, is the only felled tree.
        Named("Cortador0").SetActive(false);
        Named("Lenador").SetActive(false);
        trees[7].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        gamecontroller.numberoftrees--;
        Run("frames 1");
        // With the shared count one lower, the world bar reads 19 after a frame. Once the tree has
        // regrown to full size (2, 2, 2), it reads 20 again.
        Assert.Equal(19, gamecontroller.Worldbar.transform.localScale.x);
        Run("frames 800");
        Assert.Equal(new Vector3(2, 2, 2), trees[7].transform.localScale);
        Assert.Equal(20, gamecontroller.Worldbar.transform.localScale.x);
    }

    [Fact]
    public void Cutter_fells_the_nearest_standing_tree_and_carries_its_log_to_the_depot()
    {
        Gold();
        Named("Carritomadera").SetActive(false);
        Named("Lenador").SetActive(false);
        Vector3 start = Named("Cortador0").transform.position;
        // Picks the tree with the smallest squared distance from the cutter's start, the one it is
        // expected to fell first.
        GameObject nearest = Find<Coingenerator>().coins.OrderBy(tree => (tree.transform.position - start).sqrMagnitude).First();
        Run("frames 600");
        Assert.NotEqual(new Vector3(2, 2, 2), nearest.transform.localScale);
        // After 600 frames that tree must be below full size and the depot must hold 10 wood.
        Assert.Equal(10, Find<Lumberjack>().wood);
    }

    [Fact]
    public void Depot_upgrades_rise_by_one_gold_up_to_ten_backpacks_and_five_cutters()
    {
        Gamecontroller gamecontroller = Gold();
        Lumberjack lumberjack = Find<Lumberjack>();
        lumberjack.Backpacks();
        // With no gold the backpack purchase fails, and its price text shows the refusal.
        Assert.Equal("No sificiente dinero", lumberjack.costoleñadormejortxt.text);
        gamecontroller.oro = 1000;
        for (int i = 0; i < 12; i++)
        {
            lumberjack.Backpacks();
            lumberjack.Maslenadores();
        }
        // Twelve rounds are more than either limit needs, so the later calls cost nothing and both
        // price texts end on the limit message. The spend is 81 for backpacks and 26 for cutters.
        Assert.Equal(10, lumberjack.backpaacks);
        Assert.All(lumberjack.leñadoresclan, cutter => Assert.True(cutter.activeSelf));
        Assert.Equal(1000 - 81 - 26, gamecontroller.oro);
        Assert.Equal("Limite de mejoras alcanzado", lumberjack.costoleñadormejortxt.text);
        Assert.Equal("Limite de mejoras alcanzado", lumberjack.costootroleñadortxt.text);
    }

    [Fact]
    public void Old_cutter_fells_the_trees_in_order_from_the_shared_count_and_pays_wood()
    {
        Gamecontroller gamecontroller = Gold();
        GameObject[] trees = Find<Coingenerator>().coins;
        // Tree 0 and the old cutter are placed 2 units apart on the z axis, so that tree is the
        // first one reached.
        trees[0].transform.position = new Vector3(0, 0, 10);
        Named("Lenador").transform.position = new Vector3(0, 0, 12);
        Run("frames 100");
        Assert.Equal(1, Find<Lenador>().treetokill);
        Assert.Equal(99, gamecontroller.numberoftrees);
        Assert.Equal(10, gamecontroller.wood);
        Run("frames 800");
        // After the regrowth time, the shared count must equal the number of trees back at full
        // scale, so felling and regrowing keep the count in step.
        Assert.Equal(trees.Count(tree => tree.transform.localScale == new Vector3(2, 2, 2)), gamecontroller.numberoftrees);
    }

    [Fact]
    public void Wood_carts_move_the_depot_wood_to_the_smelter_stock()
    {
        Gamecontroller gamecontroller = Gold();
        Lumberjack lumberjack = Find<Lumberjack>();
        lumberjack.wood = 150;
        Run("frames 200");
        // Of the 150 depot wood, 100 must reach the smelter stock within 200 frames, with 50 still
        // riding in the cart.
        Assert.Equal(100, gamecontroller.wood);
        Assert.Equal(50, Find<Carritomadera>().woodinbacksit);
        lumberjack.wood = 30;
        Run("call NEWWOODCAR Addwoodtofurnance", "call NEWWOODCAR Addwoodtofurnance");
        // After the depot is reset to 30, two direct calls must add exactly those 30 to the stock
        // and leave the depot at 0.
        Assert.Equal(130, gamecontroller.wood);
        Assert.Equal(0, lumberjack.wood);
    }

    [Theory]
    [InlineData("Plataforma", "Oscte", "MenuPlataforma", "Navecita2")]
    [InlineData("Bunker", "Aatb", "MenuBunker", "Casinada")]
    public void Launch_pad_and_bunker_menus_buy_a_step_for_10_gold(string building, string buy, string menu, string model)
    {
        Gamecontroller gamecontroller = Gold();
        gamecontroller.oro = 15;
        Click(building);
        // With 15 gold, the first purchase costs 10 and leaves 5. The second is refused, so the
        // text must read 5.
        Assert.Contains("Tu dinero: 5", Run("call " + building + " " + buy, "call " + building + " " + buy));
        Assert.True(Named(menu).activeSelf);
        Assert.True(Named(model).activeSelf);
    }

    [Theory]
    [InlineData(1, "Navecita2", "Casinada")]
    [InlineData(4, "Navecita2", "Inicio")]
    [InlineData(5, "Navecita3", "Inicio")]
    [InlineData(6, "Navecita3", "Casitodo")]
    [InlineData(10, "Navecitacompleta", "Casitodo")]
    public void Launch_pad_and_bunker_show_the_stage_model_of_their_progress(int progress, string navecita, string bunker)
    {
        Gold();
        Find<Navesitalauncher>().progreso = progress;
        Find<Bunker>().progress = progress;
        Run("frames 1");
        // Each Where must yield exactly the one expected name, so only one stage model per
        // building is active. The rows show the switch points: the pad moves to Navecita3 between
        // 4 and 5, the bunker reaches Inicio by 4 and Casitodo by 6, and 10 shows the complete
        // pad.
        Assert.Equal(new[] { navecita }, new[] { "Navecita2", "Navecita3", "Navecitacompleta" }.Where(n => Named(n).activeSelf));
        Assert.Equal(new[] { bunker }, new[] { "Casinada", "Inicio", "Casitodo" }.Where(n => Named(n).activeSelf));
    }

    [Fact]
    public void Loop_mover_goes_round_its_waypoints_and_starts_again()
    {
        Gold();
        Paths camion = Find<Paths>();
        camion.spd = 60;
        var points = new List<int>();
        for (int i = 0; i < 140; i++)
        {
            Run("frames 1");
            points.Add(camion.currentpoint);
        }
        // Repeated entries are collapsed, so a record such as 1, 1, 2, 3, 3, 0, 1 becomes 1, 2, 3,
        // 0, 1. This shows the mover passing point 3 and starting again at 0.
        Assert.Equal(new[] { 1, 2, 3, 0, 1 }, points.Where((point, i) => i == 0 || point != points[i - 1]));
    }
}
