// The scene, as the engine's scene file would hold it: the objects, their components and the
// fields an editor would wire. Y up; the player stands at (0,1,0) and faces +Z.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in code. Motor.Fotograma runs behaviours in the order Motor.Activos
/// gives, which is creation order, so the order of the statements here also sets the order of
/// Awake, Start and Update between scripts.
/// </summary>
public static class Escena
{
    public static void Construir()
    {
        // Resetting first means a second build starts from an empty world with cleared input,
        // timeScale 1 and no pending scene. Without it, the objects made below would sit beside
        // those of an earlier build.
        Motor.Reiniciar();
        GameObject generales = Objeto("Generales");
        SpritesGenerales sprites = generales.AddComponent<SpritesGenerales>();
        // Each name becomes a field name by prefix, so "Hacha" sets SpriteHacha. Campo finds the
        // field by reflection, so a name with no matching field fails with a
        // NullReferenceException.
        foreach (string nombre in new[] { "Madera", "SetaRoja", "Null", "Iron", "Hacha", "Lanza", "Cuenco", "Tablon", "Palo", "PicoMadera" })
            Campo(sprites, "Sprite" + nombre, new Sprite(nombre));
        generales.AddComponent<CuadrosGenerales>();
        generales.AddComponent<IntercanviarObjetos>().ScriptGeneral = generales;
        ObjetoSeleccionado seleccion = generales.AddComponent<ObjetoSeleccionado>();
        Inventario inventario = generales.AddComponent<Inventario>();
        MenuManager menu = generales.AddComponent<MenuManager>();

        // HUD: HP, the inventory panel with its 20 slots (-4..0 are the hotbar), the five hotbar
        // cells, the clock, the level and the pause panel.
        Text textoHP = Objeto("TextoHP").AddComponent<Text>();
        Image barraHP = Objeto("BarraHP").AddComponent<Image>();
        inventario.PanelInventario = Objeto("PanelInventario");
        inventario.PosInventario = Objeto("PosInventario", 0, 300, 0);
        GameObject[] cuadros = new GameObject[20];
        for (int n = -4; n <= 15; n++)
        {
            Objeto("Fondo_" + n, 60 * n, 300, 0);
            GameObject g = Objeto("Cuadro_" + n, 60 * n, 300, 0);
            Cuadro cuadro = g.AddComponent<Cuadro>();
            cuadro.NumeroCuadro = n;
            cuadro.MiImagen = g.AddComponent<Image>();
            // Cells -4 and -3 start holding the axe and the spear, and every other cell starts
            // with the empty sprite. Program.Casilla prints the sprite's name, so these two show
            // as Hacha and Lanza.
            cuadro.MiImagen.sprite = n == -4 ? sprites.SpriteHacha : n == -3 ? sprites.SpriteLanza : sprites.SpriteNull;
            cuadro.SpriteNull = sprites.SpriteNull;
            cuadro.MiTexto = g.AddComponent<Text>();
            // A step token clic:Cuadro_n finds this object by name and invokes this listener.
            g.AddComponent<Button>().onClick.AddListener(cuadro.OnMouseDown);
            g.AddComponent<ObjetosGenerales>();
            // The array index is n + 4, so cuadros[0] is Cuadro_-4 and cuadros[4] is Cuadro_0.
            cuadros[n + 4] = g;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject g = Objeto("BarraAccion_" + i, 60 * i, 0, 0);
            g.AddComponent<Image>();
            BarraAccion barra = g.AddComponent<BarraAccion>();
            barra.NumeroBarraAccion = i;
            barra.MiTexto = g.AddComponent<Text>();
            g.AddComponent<Button>().onClick.AddListener(barra.SetNewWeapon);
            // Every hotbar cell gets the same five links: field BarraAccion_k points at cuadros[k
            // - 1]. For k = 1 that is Cuadro_-4 and for k = 5 it is Cuadro_0.
            for (int k = 1; k <= 5; k++) Campo(barra, "BarraAccion_" + k, cuadros[k - 1]);
            // CuadroPrincipal_i pairs hotbar position i with inventory cell i - 5. For i = 1 that
            // is Cuadro_-4.
            Campo(seleccion, "CuadroPrincipal_" + i, cuadros[i - 1]);
        }
        GameObject panelPausa = Objeto("PanelPausa");
        // The pause button stays outside the panel, so it can still be clicked while the panel is
        // hidden.
        Boton("BotonPausa", null, () => menu.Pause(true));
        Boton("BotonSeguir", panelPausa.transform, () => menu.Pause(false));
        Boton("BotonMenu", panelPausa.transform, menu.Menu);
        // The panel is switched off only after its two buttons are attached as children, so they
        // start hidden with it. In the engine GameObject.Find skips inactive objects, and
        // Pantalla's "paused" line relies on that.
        panelPausa.SetActive(false);
        // These are private fields set by name, so a misspelled name throws here rather than
        // leaving the field empty.
        Campo(menu, "_pausePanel", panelPausa);
        Campo(menu, "_levelText", Objeto("TextoNivel").AddComponent<Text>());
        Campo(menu, "_timeText", Objeto("TextoHora").AddComponent<Text>());

        // The player, the camera and the hands with the held models.
        GameObject jugador = Objeto("Jugador", 0, 1, 0, tag: "Player");
        jugador.AddComponent<CharacterController>();
        Player player = jugador.AddComponent<Player>();
        player.HpText = textoHP;
        player.HpImage = barraHP;
        Movimiento movimiento = jugador.AddComponent<Movimiento>();
        // The camera is a child 0.6 above the player's origin, so it moves with the player and the
        // eye sits at world y 1.6.
        GameObject camara = Objeto("Camara", 0, 0.6f, 0, jugador.transform);
        GameObject manos = Objeto("Manos", 0, 0, 0, camara.transform);
        manos.AddComponent<Animation>();
        movimiento.Hands = manos;
        camara.AddComponent<Camera>();
        camara.AddComponent<Puntero>().Cam = camara;
        HachaSelect hacha = camara.AddComponent<HachaSelect>();
        hacha.Cam = camara;
        hacha.Hand = manos;
        hacha.Objeto = Modelo("ModeloHacha", manos);
        // Lanzable returns an inactive template kept out of the world, so only its copies ever
        // run.
        hacha.MiPrefab = Lanzable("LanzarHacha", "Arma");
        LanzaSelect lanza = camara.AddComponent<LanzaSelect>();
        lanza.Cam = camara;
        lanza.Hand = manos;
        lanza.Objeto = Modelo("ModeloLanza", manos);
        lanza.MiPrefab = Lanzable("LanzarLanza", "Arma");
        // The flying spear is built as an ordinary object and then turned into a template. It
        // holds the spear's thrown prefab, a rigidbody and a 0.5 trigger box.
        GameObject voladora = Objeto("LanzaVoladora");
        voladora.AddComponent<LanzaVoladora>().LanzarLanza = lanza.MiPrefab;
        voladora.AddComponent<Rigidbody>();
        Caja(voladora, 0.5f, 0.5f, 0.5f, true);
        lanza.LanzaVoladora = Motor.Prefab(voladora);
        PicoMaderaSelect pico = camara.AddComponent<PicoMaderaSelect>();
        pico.Cam = camara;
        pico.Hand = manos;
        pico.Objeto = Modelo("ModeloPicoMadera", manos);
        pico.MiPrefab = Lanzable("LanzarPicoDeMadera", "Arma");
        // The wood, plank and stick scripts get no Hand. Their thrown prefabs are tagged Bloque
        // instead of Arma, and each also gets a small prefab for the crafting grid.
        MaderaSelect madera = camara.AddComponent<MaderaSelect>();
        madera.Cam = camara;
        madera.Objeto = Modelo("ModeloMadera", manos);
        madera.MiPrefab = Lanzable("LanzarMadera", "Bloque");
        madera.MiPrefabParaCraftear = ParaCraftear("MaderaCraft");
        TablonSelect tablon = camara.AddComponent<TablonSelect>();
        tablon.Cam = camara;
        tablon.Objeto = Modelo("ModeloTablon", manos);
        tablon.MiPrefab = Lanzable("LanzarTablon", "Bloque");
        tablon.MiPrefabParaCraftear = ParaCraftear("TablonCraft");
        PaloSelect palo = camara.AddComponent<PaloSelect>();
        palo.Cam = camara;
        palo.Objeto = Modelo("ModeloPalo", manos);
        palo.MiPrefab = Lanzable("LanzarPalo", "Bloque");
        palo.MiPrefabParaCraftear = ParaCraftear("PaloCraft");

        // A box 1 tall centred at y -0.5 puts the floor's top at y 0, spanning 200 by 200.
        Caja(Objeto("Suelo", 0, -0.5f, 0), 200, 1, 200);

        // The crafting table ahead: nine cells in rows, row 1 nearest the player, the empty-cell
        // marker above them and the four results beside the grid.
        GameObject mesa = Objeto("MesaDeCraft", 0, 0.3f, 2.5f);
        Caja(mesa, 1.6f, 0.6f, 1.6f);
        MesaDeCraft mesaScript = mesa.AddComponent<MesaDeCraft>();
        for (int k = 0; k < 9; k++)
        {
            // Column k % 3 gives x -0.5, 0 or 0.5, and row k / 3 gives z 2, 2.5 or 3. For example,
            // k = 4 gives the centre cell CuadroCraft_5 at (0, 0.65, 2.5). Its 0.1-tall box sits
            // from 0.6 to 0.7, just on the table top.
            GameObject celda = Objeto("CuadroCraft_" + (k + 1), -0.5f + 0.5f * (k % 3), 0.65f, 2 + 0.5f * (k / 3), tag: "Craft");
            Caja(celda, 0.4f, 0.1f, 0.4f);
            celda.AddComponent<CuadroCraftScript>();
            // MesaDeCraft's fields Cuadro_1 to Cuadro_9 receive the cells in the same order as
            // their names.
            Campo(mesaScript, "Cuadro_" + (k + 1), celda);
        }
        Caja(Objeto("Controlador", 0, 3.5f, 2.5f), 2, 0.1f, 2);
        // All four results are built at the same spot beside the grid, each with a renderer and
        // MiMesa set to the table.
        Resultado<CraftTablon>("TablonEnMesaDeCraft", mesa);
        Resultado<CraftPalo>("PaloEnMesaDeCraft", mesa);
        Resultado<CraftCuenco>("CuencoEnMesaDeCraft", mesa);
        CraftPicoMadera picoEnMesa = Resultado<CraftPicoMadera>("PicoMaderaEnMesaDeCraft", mesa);
        for (int i = 1; i <= 4; i++)
        {
            // Four parts are stacked 0.1 apart under the pickaxe result, at local y 0.1 to 0.4.
            // Each has its own renderer, so Pantalla's "shown" line lists whichever parts are
            // enabled.
            GameObject parte = Objeto("PicoMadera_" + i, 0, 0.1f * i, 0, picoEnMesa.transform);
            parte.AddComponent<Renderer>();
            Campo(picoEnMesa, "Yo_" + i, parte);
        }

        // Trees and iron around the player, within the 3 units they fly from.
        float[] arboles = { -2, 2, -2, -2, 2, -2, 2.63f, 0.96f };
        for (int i = 0; i < 4; i++)
        {
            // A trunk 3 tall centred at y 1.5 stands on the floor from y 0 to 3.
            GameObject arbol = Objeto("Arbol_" + (i + 1), arboles[2 * i], 1.5f, arboles[2 * i + 1], tag: "Arbol");
            arbol.AddComponent<Madera>();
            arbol.AddComponent<Rigidbody>();
            Caja(arbol, 0.5f, 3, 0.5f);
        }
        // At (-2.6, -1) the iron lies about 2.79 from the player.
        GameObject hierro = Objeto("Hierro", -2.6f, 0.9f, -1, tag: "Iron");
        hierro.AddComponent<Iron>();
        hierro.AddComponent<Rigidbody>();
        Caja(hierro, 0.8f, 1.8f, 0.8f);

        // Containers: the chest to the right, the drawer to the left, the mini cabinet behind on
        // the right and the weapon rack ahead on the right.
        GameObject cofre = Objeto("Cofre", 1.5f, 0.3f, 0, tag: "Chest");
        Caja(cofre, 1, 0.6f, 1);
        // The lid is a child at the chest's top face, local y 0.3, so it moves with the chest.
        GameObject tapa = Objeto("TapaCofre", 0, 0.3f, 0, cofre.transform);
        tapa.AddComponent<Animation>();
        cofre.AddComponent<CofreScript>().MiCofre = tapa;
        // The trigger above the chest is a separate object, not a child, at world y 0.8.
        Caja(Objeto("DentroDelCofre", 1.5f, 0.8f, 0), 0.6f, 0.4f, 0.6f, true);
        GameObject cajon = Objeto("Cajon", -1.5f, 0.3f, 0);
        Caja(cajon, 1, 0.6f, 1);
        cajon.AddComponent<CajonScript>();
        cajon.AddComponent<Animator>();
        GameObject armario = Objeto("MiniArmario", 2.6f, 1, -1);
        Caja(armario, 0.6f, 2, 0.6f);
        // The door is a child at local z 0.3, on the face of the 0.6-wide cabinet that looks
        // toward +Z.
        GameObject puerta = Objeto("PuertaMiniArmario", 0, 0, 0.3f, armario.transform);
        puerta.AddComponent<Animator>();
        armario.AddComponent<MiniArmarioScript>().MiPuerta = puerta;
        GameObject estanteria = Objeto("EstanteriaArmas", 1, 1, 1);
        Caja(estanteria, 0.6f, 2, 0.6f);
        estanteria.AddComponent<EstanteriaArmasScript>().PosArmas = Objeto("PosArmas", 0, 0.5f, 0, estanteria.transform);

        // The zombie far behind the player, and a rock in its path.
        GameObject zombi = Objeto("Zombi", 0, 1, -25, tag: "Dino");
        zombi.AddComponent<Zombie>().Cabeza = Objeto("Cabeza", 0, 0.6f, 0, zombi.transform);
        zombi.AddComponent<Rigidbody>();
        Caja(zombi, 0.8f, 2, 0.8f);
        // A second call adds a second collider: a solid 0.8×2×0.8 body inside a larger 2×1.4×2
        // trigger.
        Caja(zombi, 2, 1.4f, 2, true);
        // The rock lies at z -18, between the zombie at -25 and the player at 0, with its top at y
        // 0.4.
        Caja(Objeto("Roca", 0, 0.2f, -18), 1, 0.4f, 1);
    }

    /// <summary>
    /// The parent is set before localPosition, so the coordinates are relative to padre, or world
    /// coordinates when padre is null.
    /// </summary>
    static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0, Transform padre = null, string tag = "Untagged")
    {
        GameObject g = new GameObject(nombre) { tag = tag };
        g.transform.parent = padre;
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// Each call adds its own collider, so one object can carry several.
    /// </summary>
    static void Caja(GameObject g, float x, float y, float z, bool trigger = false)
    {
        Collider caja = g.AddComponent<Collider>();
        caja.size = new Vector3(x, y, z);
        caja.isTrigger = trigger;
    }

    static GameObject Modelo(string nombre, GameObject manos)
    {
        // Held models sit right of, below and ahead of the hands, so they follow the camera.
        GameObject modelo = Objeto(nombre, 0.3f, -0.3f, 0.5f, manos.transform);
        modelo.AddComponent<Renderer>();
        return modelo;
    }

    /// <summary>
    /// The template keeps scale 0.3. Motor.Instanciar copies that scale, the tag and every
    /// component, and names the copy with (Clone); Pantalla's "clones" line shows both the name and
    /// the scale.
    /// </summary>
    static GameObject Lanzable(string nombre, string tag)
    {
        GameObject g = Objeto(nombre, tag: tag);
        g.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        g.AddComponent<LanzarObjeto>();
        g.AddComponent<Rigidbody>();
        Caja(g, 1, 1, 1);
        return Motor.Prefab(g);
    }

    static GameObject ParaCraftear(string nombre)
    {
        // A crafting prefab has only a box at scale 0.15, and no script or rigidbody.
        GameObject g = Objeto(nombre);
        g.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
        Caja(g, 1, 1, 1);
        return Motor.Prefab(g);
    }

    static T Resultado<T>(string nombre, GameObject mesa) where T : Component, new()
    {
        GameObject g = Objeto(nombre, 1.2f, 0.8f, 2.5f);
        Caja(g, 0.4f, 0.4f, 0.4f);
        g.AddComponent<Renderer>();
        T craft = g.AddComponent<T>();
        // MiMesa is set by name, so every type used for T must declare a field named MiMesa.
        Campo(craft, "MiMesa", mesa);
        return craft;
    }

    /// <summary>
    /// The object's name is what a clic:NAME step token looks up.
    /// </summary>
    static void Boton(string nombre, Transform padre, UnityAction accion) => Objeto(nombre, padre: padre).AddComponent<Button>().onClick.AddListener(accion);

    // Wires a field as the editor does, private [SerializeField] ones included.
    static void Campo(object o, string campo, object valor) => o.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, valor);
}
