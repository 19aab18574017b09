// Builds each scene by name as the Unity player loads it: the objects, their scripts and the
// values that the Inspector would set. Scenes are built in code, and models are plain boxes.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Rebuilt by each Build, so it always points at the current scene's canvas; Menu, Gold and
    /// World hang their labels and menus under it.
    /// </summary>
    static Transform canvas;

    /// <summary>Makes the named scene the active one; the scripts load the next ones.</summary>
    public static void Load(string name)
    {
        // Set before loading so that scenes the scripts ask for later, which Engine.Frame loads
        // through Engine.Load, are built here too.
        Engine.build = Build;
        Engine.Load(name);
    }

    // The endings (malo, navecita, Bunker, bueno) are empty scenes.
    static void Build(string name)
    {
        // Built first for every scene, so the endings, which match no branch below, hold only this
        // canvas.
        canvas = Obj("Canvas", 0, 0, 0).AddComponent<Canvas>().transform;
        if (name == "Menu")
        {
            Menu();
        }
        else if (name == "juegodesdearriba")
        {
            Gold();
        }
        else if (name == "mundo")
        {
            World();
        }
    }

    static void Menu()
    {
        Obj("Menu", 0, 0, 0).AddComponent<Menu>().advertencia = Hidden("advertencia", canvas);
        Obj("Sceenmover", 0, 0, 0).AddComponent<Sceenmover>();
    }

    static void Gold()
    {
        // The ground's top face is at y 0, and it spans x and z from -110 to 190. Buildings of
        // height 10 centred at y 5 stand on it without touching it, since Overlap needs the y gap,
        // 6, to be strictly below the reach, (2+10)/2 = 6.
        GameObject terreno = Box("terreno", 40, -1, 40, 300, 2, 300);
        Gamecontroller gamecontroller = Obj("Gamecontroller", 0, 0, 0).AddComponent<Gamecontroller>();
        gamecontroller.tag = "Gamecontroller";
        gamecontroller.dinerotxt = Label("Dinero", "Tu dinero: 0", canvas);
        gamecontroller.bolita = Obj("bolita", 0, 17, 0);
        gamecontroller.Worldbar = Obj("Worldbar", 0, 0, 0, canvas);
        Mousecontroller mousecontroller = Obj("Mousecontroller", 0, 0, 0).AddComponent<Mousecontroller>();
        gamecontroller.mousecontroller = mousecontroller;

        Fundidora fundidora = Box("Fundidora", 0, 5, 0, 10, 10, 10).AddComponent<Fundidora>();
        Obj("Modelofundidora", 0, 0, 0, fundidora.transform).AddComponent<Animator>();
        fundidora.gamecontroller = gamecontroller;
        fundidora.menueficiencia = Hidden("MenuFundidora", canvas);
        fundidora.costoeficienciatxt = Label("CostoEficiencia", "", fundidora.menueficiencia.transform);
        fundidora.costomaderatxt = Label("CostoMadera", "", fundidora.menueficiencia.transform);
        fundidora.productionbarbar = Obj("BarraProduccion", 0, 8, 0, fundidora.transform);
        fundidora.burningtrees = Obj("BarraLena", 0, 9, 0, fundidora.transform);
        fundidora.materiales = Obj("BarraMinerales", 0, 10, 0, fundidora.transform);

        Minana minana = Box("Mina", -30, 5, 0, 10, 10, 10).AddComponent<Minana>();
        minana.gamecontroller = gamecontroller;
        minana.menucarritos = Hidden("MenuMina", canvas);
        minana.botonmascarritosymas = Obj("BotonMasCarritos", 0, 0, 0, minana.menucarritos.transform);
        minana.botoncarritorapido = Obj("BotonCarritoRapido", 0, 0, 0, minana.menucarritos.transform);
        minana.costocarritorapidotxt = Label("CostoCarritoRapido", "", minana.menucarritos.transform);
        minana.costootrocarrito = Label("CostoOtroCarrito", "", minana.menucarritos.transform);
        // A single speed object is shared by every cart's Path.
        GameObject speedcube = Obj("Velocidad", 0, 0, 0);
        speedcube.transform.localScale = new Vector3(10, 1, 1);
        // One route shared by all carts, from x -24 to x -6, one unit short of Fundidora's box,
        // which spans x -5 to 5; carts have no Renderer, so they collide with nothing.
        Transform[] ruta = { Obj("SalidaMina", -24, 1, 10).transform, Obj("EntradaFundidora", -6, 1, 10).transform };
        for (int i = 0; i < minana.carritos.Length; i++)
        {
            GameObject carro = Obj("Carrito" + i, -24, 1, 10);
            // Only the first cart starts active; the others are built inactive, and Program.Named
            // still finds them through its fallback to inactive objects.
            carro.SetActive(i == 0);
            Carrito carrito = carro.AddComponent<Carrito>();
            carrito.fundidora = fundidora;
            carrito.materialbar = Obj("CargaCarrito" + i, 0, 0, 0);
            carrito.materialamount = Obj("BarraCarrito" + i, 0, 0, 0, carrito.materialbar.transform);
            Path path = carro.AddComponent<Path>();
            path.path = ruta;
            path.speedcube = speedcube;
            path.Carrito = carrito;
            path.fundidora = fundidora;
            path.Gamecontroller = gamecontroller;
            minana.carritos[i] = carro;
        }
        // Must come after the loop, which fills carritos; an empty carritos array would make this
        // index throw.
        minana.carrito = minana.carritos[0].GetComponent<Carrito>();

        Lumberjack lumberjack = Box("Lumberjack", 30, 5, 0, 10, 10, 10).AddComponent<Lumberjack>();
        lumberjack.gamecontroller = gamecontroller;
        lumberjack.menucarritos = Hidden("MenuLumberjack", canvas);
        lumberjack.costoleñadormejortxt = Label("CostoMochila", "", lumberjack.menucarritos.transform);
        lumberjack.costootroleñadortxt = Label("CostoOtroLenador", "", lumberjack.menucarritos.transform);
        lumberjack.woodbar = Obj("BarraDeposito", 0, 8, 0, lumberjack.transform);
        for (int i = 0; i < lumberjack.leñadoresclan.Length; i++)
        {
            // All cutters stand at the same point, each a 1 by 2 by 1 box, so once more than one
            // is active they overlap and get collision messages from each other every frame.
            // Against the ground the y gap, 2, equals the reach, so there is no contact.
            GameObject cortador = Box("Cortador" + i, 30, 1, 12, 1, 2, 1);
            cortador.SetActive(i == 0);
            // The talando clip sends Talado.
            cortador.AddComponent<Animator>().events["talando"] = "Talado";
            Lenador20 lenador20 = cortador.AddComponent<Lenador20>();
            lenador20.lumberjack = lumberjack;
            lenador20.gamecontroller = gamecontroller;
            lenador20.lumberjackobj = lumberjack.gameObject;
            lenador20.woodbackpack = Obj("Mochila" + i, 0, 0, 0);
            lenador20.woodbar = Obj("BarraMochila" + i, 0, 0, 0, lenador20.woodbackpack.transform);
            lumberjack.leñadoresclan[i] = cortador;
        }

        // Prefab takes the tree out of the scene list, so this one gets no Start, Update or
        // collisions; it only serves as coingenerator's template.
        GameObject arbol = Box("Arbol", 0, 0, 0, 2, 2, 2);
        arbol.AddComponent<Arbolitous>();
        Coingenerator coingenerator = Obj("Bosque", 0, 0, 0).AddComponent<Coingenerator>();
        coingenerator.coinprefab = Engine.Prefab(arbol);
        Lenador lenador = Obj("Lenador", 0, 0, 20).AddComponent<Lenador>();
        lenador.gamecontroller = gamecontroller;
        lenador.mainbase = fundidora.gameObject;
        lenador.coingenerator = coingenerator;
        lenador.woodbackpack = Obj("MochilaLenador", 0, 0, 0);
        lenador.woodbar = Obj("BarraLenador", 0, 0, 0, lenador.woodbackpack.transform);

        // Mirrors the mine's route on the lumber side: from x 24, just off the Lumberjack box (x
        // 25 to 35), to x 6, one unit from Fundidora.
        Carritomadera carritomadera = Obj("Carritomadera", 24, 1, 10).AddComponent<Carritomadera>();
        carritomadera.path = new[] { Obj("SalidaDeposito", 24, 1, 10).transform, Obj("EntradaLena", 6, 1, 10).transform };
        carritomadera.fundidora = fundidora;
        carritomadera.lumberjack = lumberjack;
        carritomadera.Gamecontroller = gamecontroller;
        GameObject carro2 = Obj("NEWWOODCAR", 24, 1, 14);
        // This Animator gets no events, so SetTrigger on it sends no message.
        carro2.AddComponent<Animator>();
        NEWWOODCAR newwoodcar = carro2.AddComponent<NEWWOODCAR>();
        newwoodcar.lumberjack = lumberjack;
        newwoodcar.furnance = fundidora;
        newwoodcar.gamecontroller = gamecontroller;

        Navesitalauncher navecita = Box("Plataforma", -30, 5, 80, 10, 10, 10).AddComponent<Navesitalauncher>();
        navecita.gamecontroller = gamecontroller;
        navecita.menu = Hidden("MenuPlataforma", canvas);
        navecita.progress = Label("Progreso", "", navecita.menu.transform);
        navecita.navecita2 = Hidden("Navecita2", navecita.transform);
        navecita.navecita3 = Hidden("Navecita3", navecita.transform);
        navecita.navecitacmpleta = Hidden("Navecitacompleta", navecita.transform);

        Bunker bunker = Box("Bunker", 30, 5, 80, 10, 10, 10).AddComponent<Bunker>();
        bunker.gamecontroller = gamecontroller;
        bunker.menu = Hidden("MenuBunker", canvas);
        bunker.progreso = Label("ProgresoBunker", "", bunker.menu.transform);
        bunker.casinada = Hidden("Casinada", bunker.transform);
        bunker.inicio = Hidden("Inicio", bunker.transform);
        bunker.casitodo = Hidden("Casitodo", bunker.transform);
        bunker.todo = Hidden("Todo", bunker.transform);

        mousecontroller.terreno = terreno;
        mousecontroller.fundidoraobj = fundidora.gameObject;
        mousecontroller.minaobj = minana.gameObject;
        mousecontroller.lumberjackobj = lumberjack.gameObject;
        mousecontroller.backbutton = Hidden("backbutton", canvas);
        mousecontroller.plataformadelanzamiento = navecita.gameObject;
        mousecontroller.bunker = bunker.gameObject;
        // Only the ground and the buildings can be picked.
        foreach (GameObject seleccionable in new[] { terreno, fundidora.gameObject, minana.gameObject, lumberjack.gameObject, navecita.gameObject, bunker.gameObject })
        {
            seleccionable.layer = 8;
        }
        // 1 << 8 is 256, which Physics.Raycast's test, mask & 1 << layer, passes only for layer 8,
        // so a raycast given this mask skips every box not set to layer 8 above, such as the
        // cutters.
        mousecontroller.selctablelayers = 1 << 8;
        mousecontroller.fundidora = fundidora;
        mousecontroller.minana = minana;
        mousecontroller.navecita = navecita;
        mousecontroller.bunkerscript = bunker;
        mousecontroller.lumberjack = lumberjack;

        // With this camera, pixel (400, 400) lies over world (0, 29). The command mouse Fundidora
        // sets (400, 371); the ray from (0, 80, 0) straight down enters Fundidora's top at y 10,
        // distance 70, before the ground at 80, so Fundidora gets the pointer messages.
        GameObject camara = Obj("MainCamera", 0, 80, 29);
        // Camera.main finds the camera by this tag; without it Engine sends no pointer messages
        // and Program.OnScreen uses raw positions.
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();
        Camarascrit camarascrit = camara.AddComponent<Camarascrit>();
        camarascrit.mousecontroller = mousecontroller;
        camarascrit.border = 20;
        // Each numbered point sits on a building's centre (fpoint1 Fundidora, fpoint2 Mina,
        // lpoint1 Lumberjack, npoint1 Plataforma, bpoint1 Bunker), and each unnumbered one is 35
        // above and 30 back in z from its building.
        camarascrit.fpoint = Obj("fpoint", 0, 40, -30);
        camarascrit.fpoint1 = Obj("fpoint1", 0, 5, 0);
        camarascrit.fpoint2 = Obj("fpoint2", -30, 5, 0);
        camarascrit.lpoint = Obj("lpoint", 30, 40, -30);
        camarascrit.lpoint1 = Obj("lpoint1", 30, 5, 0);
        camarascrit.npoint = Obj("npoint", -30, 40, 50);
        camarascrit.npoint1 = Obj("npoint1", -30, 5, 80);
        camarascrit.bpoint = Obj("bpoint", 30, 40, 50);
        camarascrit.bpoint1 = Obj("bpoint1", 30, 5, 80);

        Paths camion = Obj("Camion", -40, 1, 30).AddComponent<Paths>();
        camion.spd = 5;
        // A closed rectangle at z 30 and 60 between x -40 and 60; the truck starts on its first
        // corner.
        camion.path = new[] { Obj("Ruta0", -40, 1, 30).transform, Obj("Ruta1", 60, 1, 30).transform, Obj("Ruta2", 60, 1, 60).transform, Obj("Ruta3", -40, 1, 60).transform };
        camion.fundidora = fundidora;
        camion.Gamecontroller = gamecontroller;
    }

    static void World()
    {
        WorldController world = Obj("WorldController", 0, 0, 0).AddComponent<WorldController>();
        // The bars' base length.
        world.transform.localScale = new Vector3(10, 1, 1);
        world.maincanvas = canvas.GetComponent<Canvas>();
        world.energyTXT = Label("Energia", "", canvas);
        world.materialTXT = Label("Acero", "", canvas);
        world.sunbar = Obj("BarraSol", 0, 0, 0, canvas);
        world.windbar = Obj("BarraViento", 0, 0, 0, canvas);
        world.worldbar = Obj("BarraMundo", 0, 0, 0, canvas);
        world.sunobj = Obj("Sol", 0, 200, 0);
        world.sunobj.AddComponent<Light>();
        GameObject texto = Obj("TextoFlotante", 0, 0, 0);
        texto.AddComponent<Text>();
        texto.AddComponent<Animator>();
        world.TXTUPDATE = Engine.Prefab(texto);
        world.min = 10;
        world.energy = 10;

        // One bar prefab is shared by the furnace, the well, the panel and the windmill.
        GameObject barra = Engine.Prefab(Obj("Barra", 0, 0, 0));
        GameObject boton = Box("Boton", 0, 0, 0, 2, 1, 2);
        BotonWork botonwork = boton.AddComponent<BotonWork>();
        botonwork.work = Obj("work", 0, 0, 0, boton.transform);
        botonwork.stop = Obj("stop", 0, 0, 0, boton.transform);
        // Prefab also takes work and stop out of the scene, since it recurses through the
        // children; the furnace and the well both get this button.
        Engine.Prefab(boton);
        // These five buildings are set up in the scene and then taken out by Prefab in the shop
        // loop below, so they live only as templates and their scripts never run.
        Mine mina = Obj("Mina", 0, 0, -30).AddComponent<Mine>();
        mina.slow = 100;
        Furnance horno = Obj("Horno", 0, 0, -30).AddComponent<Furnance>();
        horno.botonwork = boton;
        horno.bottonpot = Obj("bottonpot", 0, 2, -6, horno.transform).transform;
        horno.barraprefab = barra;
        Petroleous pozo = Obj("Pozo", 0, 0, -30).AddComponent<Petroleous>();
        pozo.botonwork = boton;
        pozo.bottonpot = Obj("bottonpot", 0, 2, -6, pozo.transform).transform;
        pozo.barraprefab = barra;
        pozo.maxpetroleous = 20;
        PanelS panel = Obj("Panel", 0, 0, -30).AddComponent<PanelS>();
        panel.barraprefab = barra;
        WindmillS molino = Obj("Molino", 0, 0, -30).AddComponent<WindmillS>();
        molino.barraobj = barra;
        molino.turbinaobj = Engine.Prefab(Obj("Turbina", 0, 0, 0));
        molino.maxspd = 10;

        MenuBuyer tienda = Box("Tienda", 0, 1, -60, 70, 1, 12).AddComponent<MenuBuyer>();
        tienda.moto = Obj("TiendaGuardada", 0, 1, -120).transform;
        Component[] productos = { mina, horno, pozo, panel, molino };
        // Prices line up with productos by index: the mine costs 5, the rest 10.
        int[] costos = { 5, 10, 10, 10, 10 };
        world.wmfp = new List<GameObject>();
        world.wmfpprefabs = new List<GameObject>();
        for (int i = 0; i < productos.Length; i++)
        {
            // Names come from the objects, so the shop items are ComprarMina, ComprarHorno,
            // ComprarPozo, ComprarPanel and ComprarMolino, at local x -28, -14, 0, 14 and 28.
            string nombre = productos[i].name;
            BuyMe item = Box("Comprar" + nombre, -28 + 14 * i, 1.5f, 0, 10, 2, 10, tienda.transform).AddComponent<BuyMe>();
            Obj("Luz" + nombre, 0, 3, 0, item.transform).AddComponent<Light>();
            item.publicidad = Hidden("Anuncio" + nombre, item.transform);
            item.product = Obj("Modelo" + nombre, 0, 2, 0, item.transform);
            item.product.transform.localScale = new Vector3(4, 4, 4);
            item.cost = costos[i];
            item.ns = 1.5f;
            item.spd = 0.1f;
            // Both lists stay parallel: index i holds the shop model and the prefab of the same
            // product.
            world.wmfp.Add(item.product);
            world.wmfpprefabs.Add(Engine.Prefab(productos[i].gameObject));
        }
        // Needs the item named ComprarPanel from the loop above to exist and be active when this
        // runs.
        GameObject.Find("ComprarPanel").tag = "bueno";

        for (int i = 0; i < 6; i++)
        {
            Box("Lote" + i, -50 + 20 * i, 0, 0, 8, 1, 8).AddComponent<Vacant>();
        }
        // The zones sit half a unit lower and overlap lots: ZonaPetroleo (x -55 to -25) meets
        // Lote0 and Lote1, ZonaCarbon (x 25 to 55) meets Lote4 and Lote5, as their y gap, 0.5, is
        // below the reach of 1. Engine sends those pairs collision messages every frame, while
        // Lote2 and Lote3 touch no zone.
        Box("ZonaPetroleo", -40, -0.5f, 0, 30, 1, 10).AddComponent<Zones>().petroler = true;
        Box("ZonaCarbon", 40, -0.5f, 0, 30, 1, 10).AddComponent<Zones>().carboner = true;

        Pillarofneutron torre = Box("Torre", 0, 10, 40, 10, 20, 10).AddComponent<Pillarofneutron>();
        // Only the first stage starts visible.
        torre.progressarray = new[] { Obj("Etapa0", 0, 0, 0, torre.transform), Hidden("Etapa1", torre.transform), Hidden("Etapa2", torre.transform) };
        torre.menu = Obj("MenuTorre", 0, 0, 0, canvas).AddComponent<PON>();
        torre.txtprogress = Label("ProgresoTorre", "", torre.menu.transform);

        GameObject camara = Obj("MainCamera", 0, 100, 0);
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();
        Cameramovement cameramovement = camara.AddComponent<Cameramovement>();
        cameramovement.limitmax = Obj("LimiteMax", 100, 0, 100).transform;
        cameramovement.limitmin = Obj("LimiteMin", -100, 0, -100).transform;
        // Engine's OnScreenBox takes half the scale as the reach, so a press counts within 20
        // pixels either way of this object's position on x and y.
        JoyStick joystick = Obj("JoyStick", 100, 100, 0, canvas).AddComponent<JoyStick>();
        joystick.transform.localScale = new Vector3(40, 40, 1);

        Obj("Luna", 10, 20, 40).AddComponent<Orbit>().nucleo = torre.gameObject;
        Obj("Moneda", -60, 5, 40).AddComponent<Soyunamoneda>().xmanda = 30;
        Obj("Etiqueta", 0, 0, 0).AddComponent<Norotation>().metalurgia = torre.gameObject;
    }

    // An object at a point: local under a parent, else in the world.
    static GameObject Obj(string name, float x, float y, float z, Transform parent = null)
    {
        // The parent is set before the position so that x, y and z are read relative to it.
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        return gameObject;
    }

    // A model: an object with a renderer, which the pointer and the collisions touch.
    static GameObject Box(string name, float x, float y, float z, float width, float height, float depth, Transform parent = null)
    {
        GameObject gameObject = Obj(name, x, y, z, parent);
        // The scale is also the box's size: Engine's Overlap and Physics.Raycast reach half the
        // localScale either way, so a box under a parent keeps its own size, not one scaled by the
        // parent.
        gameObject.transform.localScale = new Vector3(width, height, depth);
        gameObject.AddComponent<MeshRenderer>();
        return gameObject;
    }

    static GameObject Hidden(string name, Transform parent)
    {
        GameObject gameObject = Obj(name, 0, 0, 0, parent);
        // Hidden objects are skipped by Start, Update, pointer and collision handling, which all
        // test activeInHierarchy.
        gameObject.SetActive(false);
        return gameObject;
    }

    static Text Label(string name, string text, Transform parent)
    {
        Text label = Obj(name, 0, 0, 0, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
