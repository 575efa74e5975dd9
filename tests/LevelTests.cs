/*
 * Drives the level scripts through the Scene helpers. Each test builds the objects a scene would
 * hold and sets their fields by hand. It then plays fixed 0.02 s frames or taps keys, and asserts
 * on active flags, positions, Time.timeScale, the loaded level name and the scripts' static
 * fields. Those statics are shared, and the assembly runs tests one at a time, so a test that
 * reads one sets it first instead of relying on what an earlier test left. Play(s) runs round(s /
 * 0.02) frames; Tap holds a key for one frame, then plays two more.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the Scene constructor resets the engine and the
/// clone list before every one.
/// </summary>
public class LevelTests : Scene
{
    // The victory count falls as the enemies die; at 0 the text shows and "inicial" loads after 1.8 s.
    [Fact]
    public void Victory_shows_at_zero_enemies_and_loads_the_start_after_1_8_s()
    {
        var text = Go("textoWin");
        text.SetActive(false);
        var w = Add<win>("win");
        // One expected enemy, so a single goblin kill must bring the count to 0.
        w.valor = 1;
        w.textoWin = text;
        var g = Add<goblin>("goblin");
        g.vida = 2;
        g.gameObject.AddComponent<Animator>();
        g.gameObject.AddComponent<NavMeshAgent>();
        g.gameObject.AddComponent<BoxCollider>();
        // Five frames let the scripts start; the goblin is registered but the victory text is
        // still hidden.
        Play(0.1f);
        Assert.Equal(1, win.nInimigos);
        Assert.False(text.activeSelf);

        // The object has the clone name and a collider, and sits at the origin on the goblin; over
        // the next 50 frames the count reaches 0.
        Go("bolaFogo(Clone)").AddComponent<BoxCollider>();
        Play(1);
        Assert.Equal(0, win.nInimigos);
        Assert.True(text.activeSelf);
        // Nothing is loaded after this first second, because the 1.8 s delay cannot have run out
        // yet.
        Assert.Null(Application.loadedLevelName);
        Play(1);
        Assert.Equal("inicial", Application.loadedLevelName);
    }

    // P or Escape toggles the pause screen and the time; a held key toggles once.
    [Theory, InlineData(true), InlineData(false)]
    public void P_or_Escape_toggles_the_pause(bool nPauseScript)
    {
        var screen = Go("pauseTela");
        screen.SetActive(false);
        // The theory runs once per script; each gets the same screen object to toggle.
        if (nPauseScript) Add<nPause>("pause").pauseTela = screen;
        else Add<pause>("pause").pauseTela = screen;
        nPause.pauseLigado = 0;

        // P is held for five frames, yet the screen ends up shown, so a held key counts as one
        // toggle.
        Hold(KeyCode.P, 0.1f);
        Assert.True(screen.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Only nPause writes the static; with the pause script it stays at the 0 set above.
        Assert.Equal(nPauseScript ? 1 : 0, nPause.pauseLigado);

        // A single Escape frame undoes the pause for both scripts: the screen hides, time returns
        // to 1 and the static ends at 0.
        Hold(KeyCode.Escape, 0.02f);
        Assert.False(screen.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, nPause.pauseLigado);
    }
}

public class LevelPartsTests : Scene
{
    // M shows the map and pauses, N hides it and resumes; the map opens once until it is closed.
    [Theory, InlineData(true), InlineData(false)]
    public void M_shows_the_map_and_N_hides_it(bool mapaScript)
    {
        // Holds the object each script is expected to show on M and the one it hides; mapa swaps
        // its fourth and first objects, mapaJogo swaps its pointer and camera.
        GameObject shown, hidden;
        if (mapaScript)
        {
            var m = Add<mapa>("mapa");
            (m.aCoisaUm, m.aCoisaDois, m.aCoisaTres, m.aCoisaQuatro) = (Go("camera"), Go("mapa1"), Go("mapa2"), Go("mapa3"));
            (shown, hidden) = (m.aCoisaQuatro, m.aCoisaUm);
        }
        else
        {
            var m = Add<mapaJogo>("mapa");
            (m.ponteiro, m.cameraDoJogo) = (Go("ponteiro"), Go("camera"));
            (shown, hidden) = (m.ponteiro, m.cameraDoJogo);
        }
        shown.SetActive(false);
        Tap(KeyCode.M);
        Assert.True(shown.activeSelf);
        Assert.False(hidden.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Time is set back to 1 by hand, so the second M can prove the open map does not pause
        // again.
        Time.timeScale = 1;
        Tap(KeyCode.M);
        Assert.Equal(1, Time.timeScale);
        Tap(KeyCode.N);
        Assert.False(shown.activeSelf);
        Assert.True(hidden.activeSelf);
        // With the map already closed, N still sets time to 1 from 0.5.
        Time.timeScale = 0.5f;
        Tap(KeyCode.N);
        Assert.Equal(1, Time.timeScale);
        // After N, M opens the map again and pauses.
        Tap(KeyCode.M);
        Assert.Equal(0, Time.timeScale);
    }

    // The menu's buttons.
    [Fact]
    public void Menu_buttons_show_panels_load_levels_restart_and_quit()
    {
        var menu = Add<oMenu>("menu");
        (menu.historiaMenu, menu.missao) = (Go("historia"), Go("missao"));
        menu.historiaMenu.SetActive(false);
        menu.missao.SetActive(false);
        menu.historia();
        menu.iniciar();
        // historia and iniciar each show their own panel; both are checked in one assertion.
        Assert.True(menu.historiaMenu.activeSelf && menu.missao.activeSelf);
        menu.retorno();
        Assert.False(menu.missao.activeSelf);
        // Each button is paired with the exact level name it must load, spaces and accents
        // included.
        var levels = new (System.Action, string)[] { (menu.matriz, "matriz"), (menu.um, "zumbis - Cópia"), (menu.dois, "medium"),
            (menu.tres, "hard"), (menu.quatro, "very hard") };
        foreach (var (button, level) in levels)
        {
            button();
            Assert.Equal(level, Application.loadedLevelName);
        }
        Add<nPause>("pause").pauseTela = Go("pauseTela");
        Tap(KeyCode.P);
        // P pauses through nPause, so restart must undo both the time scale and the static.
        Assert.Equal((0f, 1), (Time.timeScale, nPause.pauseLigado));
        menu.restart();
        Assert.Equal((1f, 0, "inicial"), (Time.timeScale, nPause.pauseLigado, Application.loadedLevelName));
        menu.quit();
        Assert.False(Application.isPlaying);
        var intro = Add<tEntrada>("entrada");
        intro.oTExto = Go("texto");
        intro.desligar();
        Assert.False(intro.oTExto.activeSelf);
    }

    // A door cycles closed/open when W is released near the slime, and only then.
    [Fact]
    public void Door_opens_and_closes_with_W_only_near_the_slime()
    {
        // The slime starts 50 away on z; liga is set so that it publishes its place.
        var slime = Add<rastLesma>("lesma", 0, 0, 50);
        slime.liga = true;
        var door = Add<abrePorta>("porta");
        (door.portasAbertas, door.portasFechadas) = (Go("abertas"), Go("fechadas"));
        Tap(KeyCode.W);
        // Far from the slime, a W tap leaves the door in its closed state only.
        Assert.True(door.portasFechadas.activeSelf && !door.portasAbertas.activeSelf);
        slime.transform.position = new Vector3(0, 0, 10);
        // Two frames let the moved slime publish its new place before W is tried again.
        Play(0.04f);
        Assert.True(door.portasFechadas.activeSelf);
        // Near the slime, each released W flips the state: open, closed, open.
        Tap(KeyCode.W);
        Assert.True(door.portasAbertas.activeSelf && !door.portasFechadas.activeSelf);
        Tap(KeyCode.W);
        Assert.True(door.portasFechadas.activeSelf);
        Tap(KeyCode.W);
        Assert.True(door.portasAbertas.activeSelf);
    }

    /// <summary>
    /// While W is held, a cabinet at height 5 opens; the game cabinet stays shut at z -20 and opens
    /// with its item shown at z -5. Releasing W closes both. The roof hides once the slime moves
    /// from 100 to 50, and the repulsor's ball shows only while a "parede"-tagged wall shares its
    /// place.
    /// </summary>
    [Fact]
    public void Cabinets_open_while_W_is_held_near_and_roof_and_wall_light_follow_the_hero()
    {
        var cabinet = Add<armario>("armario", 0, 5, 0);
        (cabinet.portasAbertas, cabinet.portasFechadas) = (Go("abertas"), Go("fechadas"));
        // A floor with a collider at the origin, under the cabinet placed at height 5.
        Go("chao", 0, 0, 0).AddComponent<BoxCollider>();
        var game = Add<armarioDjogo>("armarioDjogo", 0, 0, -20);
        (game.portasAbertas, game.portasFechadas, game.item) = (Go("abertas2"), Go("fechadas2"), Go("item"));
        Input.Press(KeyCode.W);
        Play(0.04f);
        Assert.True(cabinet.portasAbertas.activeSelf && !cabinet.portasFechadas.activeSelf);
        Assert.True(game.portasFechadas.activeSelf && !game.item.activeSelf);
        game.transform.position = new Vector3(0, 0, -5);
        Play(0.04f);
        Assert.True(game.portasAbertas.activeSelf && game.item.activeSelf && !game.portasFechadas.activeSelf);
        // Releasing W shuts both cabinets, and the item hides again.
        Input.Release(KeyCode.W);
        Play(0.04f);
        Assert.True(cabinet.portasFechadas.activeSelf && game.portasFechadas.activeSelf && !game.item.activeSelf);

        var slime = Add<rastLesma>("lesma", 0, 0, 100);
        slime.liga = true;
        var roof = Add<nulificaTelhado>("telhado");
        roof.telhado = Go("telhado");
        Play(0.04f);
        Assert.True(roof.telhado.activeSelf);
        slime.transform.position = new Vector3(0, 0, 50);
        Play(0.04f);
        Assert.False(roof.telhado.activeSelf);

        var light = Add<repulsor>("repulsor", 0, 0, 300);
        light.gameObject.AddComponent<BoxCollider>();
        light.bola = Go("bola");
        light.bola.SetActive(false);
        var wall = Go("parede", 0, 0, 300);
        wall.tag = "parede";
        wall.AddComponent<BoxCollider>();
        Play(0.02f);
        Assert.True(light.bola.activeSelf);
        wall.transform.position = new Vector3(0, 0, 400);
        Play(0.02f);
        Assert.False(light.bola.activeSelf);
    }

    // Trackers publish their object's place; followers go there.
    [Fact]
    public void Trackers_publish_places_and_followers_follow()
    {
        rastLesma.rasL = rastrBesouro.rasB = Vector3.zero;
        var off = Add<rastLesma>("lesmaDesligada", 9, 9, 9);
        Add<magoRastreador>("oMago", 1, 0, 0);
        Add<rastreadorDePersonagem>("personagem", 2, 0, 0);
        Add<rastInimigo>("inimigo", 3, 0, 0);
        Add<Nrastreador>("PSFeitiço", 4, 0, 0);
        Add<psAgarrado>("psAgarrado", 5, 0, 0);
        Add<agarrante>("agarrante", 6, 0, 0).transform.eulerAngles = new Vector3(0, 30, 0);
        var beetle = Add<rastrBesouro>("besouro", 200, 0, 0);
        var follower = Add<segueMause>("segueMause");
        var beetleFollower = Add<seguirB>("seguirB");
        Play(0.04f);
        Assert.Equal(new[] { 1f, 2, 3, 4, 5, 6, 0, 0 }, new[] { magoRastreador.rastPersonagem.x, rastreadorDePersonagem.rastPersonagem.x,
            rastInimigo.rasInimigo.x, Nrastreador.PosPersonagem.x, psAgarrado.rastre.x, agarrante.rast.x, rastLesma.rasL.x, rastrBesouro.rasB.x });
        Assert.Equal(30, agarrante.rastAngle.y, 3);
        // The follower stands on the place published by the PSFeitiço tracker, at x 4.
        Assert.Equal(4, follower.transform.position.x);

        off.liga = true;
        beetle.transform.position = new Vector3(100, 0, 0);
        // The zombie place is written directly, so the arrow has a known target at x 7.
        nZumbi.rasZ = new Vector3(7, 0, 0);
        var arrow = Add<setaPZumbi>("setaPZumbi");
        Play(0.06f);
        Assert.Equal((9f, 100f, 100f, 7f), (rastLesma.rasL.x, rastrBesouro.rasB.x, beetleFollower.transform.position.x, arrow.transform.position.x));
    }

    /// <summary>
    /// The magnet takes its anchor's 45° yaw and lands at (3, 2, 5), which is the anchor at (1, 2,
    /// 3) plus 2 on x and z. The field starts at z 19.5 with the hero at 0, and it is still at 19.5
    /// after the hero moves to z 10.
    /// </summary>
    [Fact]
    public void Magnet_sits_by_its_anchor_and_the_force_field_keeps_19_from_the_hero()
    {
        var anchor = Go("ancora", 1, 2, 3);
        anchor.transform.eulerAngles = new Vector3(0, 45, 0);
        var magnet = Add<ima>("ima");
        magnet.lugarGruda = anchor;
        var hero = Add<rastreadorDePersonagem>("personagem");
        var field = Add<campoFoca>("campoFoca", 0, 0, 19.5f);
        Play(0.04f);
        Assert.Equal((3f, 2f, 5f), (magnet.transform.position.x, magnet.transform.position.y, magnet.transform.position.z));
        Assert.Equal(45, magnet.transform.eulerAngles.y, 3);
        hero.transform.position = new Vector3(0, 0, 10);
        Play(0.02f);
        Assert.Equal(19.5f, field.transform.position.z);
    }

    // The enemy pointers.
    [Fact]
    public void Pointer_shows_the_enemy_2_s_of_each_2_5_s_and_returns_to_the_hero_when_far()
    {
        Add<magoRastreador>("oMago");
        var enemy = Add<rastInimigo>("inimigo", 0, 0, 50);
        var arrow = Add<seta>("seta");
        // The arrow points at the enemy at 0.5 s, at the hero at 2.2 s and at the enemy again at
        // 2.6 s, which matches 2 s on the enemy, then 0.5 s back, in a 2.5 s cycle.
        Play(0.5f);
        Assert.Equal(50, arrow.transform.position.z);
        Play(1.7f);
        Assert.Equal(0, arrow.transform.position.z);
        Play(0.4f);
        Assert.Equal(50, arrow.transform.position.z);
        enemy.transform.position = new Vector3(0, 0, 100);
        // The enemy's new place at 100 shows for one frame; on the next frame the arrow is back at
        // the hero.
        Play(0.02f);
        Assert.Equal(100, arrow.transform.position.z);
        Play(0.02f);
        Assert.Equal(0, arrow.transform.position.z);
        enemy.transform.position = new Vector3(0, 0, 4000);
        Play(0.1f);
        // Far off at 4000, the arrow stays on the hero and deBoa is 1.
        Assert.Equal((0f, 1), (arrow.transform.position.z, arrow.deBoa));
    }

    /// <summary>
    /// The sender follows the hero to z 5, and its child wave carries a 100-unit box collider. The
    /// receptor at z 30 publishes its place between 1.5 s and 2.5 s of play, with its glow hidden.
    /// On the next frame the hero's place returns and the glow shows.
    /// </summary>
    [Fact]
    public void Receptor_publishes_its_place_when_the_wave_reaches_it_after_1_5_s()
    {
        var hero = Add<magoRastreador>("oMago");
        var sender = Add<transmissao>("transmissao");
        sender.onda = Go("onda");
        sender.onda.AddComponent<BoxCollider>().size = new Vector3(100, 100, 100);
        sender.onda.transform.parent = sender.transform;
        var r = Add<receptor>("receptor", 0, 0, 30);
        r.gameObject.AddComponent<BoxCollider>();
        r.onda = Go("brilho");
        var pointer = Add<nSeta>("nSeta");
        hero.transform.position = new Vector3(0, 0, 5);
        Play(0.1f);
        Assert.Equal(5, sender.transform.position.z);
        Assert.Equal(5, receptor.posiInimigo.z);
        while (receptor.posiInimigo.z != 30 && Time.time < 3) Engine.Frame(0.02f);
        Assert.InRange(Time.time, 1.5f, 2.5f);
        Assert.Equal(30, pointer.transform.position.z);
        Assert.False(r.onda.activeSelf);
        Engine.Frame(0.02f);
        Assert.Equal(5, receptor.posiInimigo.z);
        Assert.True(r.onda.activeSelf);
        // With the receptor destroyed, a written place of 100 no longer moves the pointer, which
        // stays on the hero at 5.
        UnityEngine.Object.Destroy(r.gameObject);
        Play(0.02f);
        receptor.posiInimigo = new Vector3(0, 0, 100);
        Play(0.02f);
        Assert.Equal(5, pointer.transform.position.z);
        Play(0.02f);
        Assert.Equal(5, pointer.transform.position.z);
    }

    // Releases and pickups.
    [Fact]
    public void Releasers_and_the_bag_act_only_for_the_hero()
    {
        var releaser = Add<liberaInimigos>("liberaInimigos");
        releaser.InimigoUm = Prefab("goblin");
        releaser.gameObject.AddComponent<BoxCollider>();
        var free = Add<liberar>("liberar", 10, 0, 0);
        free.monstro = Go("monstro");
        free.monstro.SetActive(false);
        free.gameObject.AddComponent<BoxCollider>();
        var bag = Add<bolsa>("bolsa", 20, 0, 0);
        bag.gameObject.AddComponent<BoxCollider>();
        // liberaSom makes one sound clone as the scene starts, before any hit.
        Add<liberaSom>("liberaSom").som = Prefab("som");
        Play(0.04f);
        Assert.Equal(1, Made("som(Clone)"));
        (VidaEner.balasRevolver, VidaEner.balas12, VidaEner.vida) = (1, 2, 30);
        foreach (var o in new MonoBehaviour[] { releaser, free, bag }) Hit(o.gameObject, "outro");
        // Unity's == null is true for destroyed objects, so this shows that a hit by an "outro"
        // destroys none of the three.
        Assert.False(releaser == null || free == null || bag == null);
        Assert.Equal(0, Made("goblin(Clone)"));

        // The releaser reacts to "oMago"; the monster releaser and the bag react to "PSFeitiço".
        Hit(releaser.gameObject, "oMago");
        Hit(free.gameObject, "PSFeitiço");
        Hit(bag.gameObject, "PSFeitiço");
        Play(0.02f);
        Assert.True(releaser == null && free == null && bag == null);
        Assert.Equal(1, Made("goblin(Clone)"));
        Assert.True(free.monstro.activeSelf);
        // The bag adds 6 revolver bullets (1 to 7), 8 shotgun shells (2 to 10) and 50 life (30 to
        // 80).
        Assert.Equal((7, 10, 80f), (VidaEner.balasRevolver, VidaEner.balas12, VidaEner.vida));
    }

    // Touching the grabber makes the grabbed its child at its place, with a sound; G stops it, desagarrante lets go.
    [Fact]
    public void Grabbed_rides_its_grabber_until_let_go()
    {
        var grabber = Go("agarrador", 100, 0, 0).transform;
        var g = Add<agarrado>("agarrado");
        g.agarrador = grabber;
        g.som = Prefab("som");
        g.gameObject.AddComponent<BoxCollider>();
        Go("agarrante").AddComponent<BoxCollider>();
        var hands = Add<desagarrante>("maos");
        (hands.agarrante, hands.desagarrate) = (Go("mao que agarra", 500), Go("mao que solta", 500));
        Play(0.04f);
        Assert.Same(grabber, g.transform.parent);
        // The grabbed object lands at the grabber's place plus (0.75, 3.49, 13.91).
        Assert.Equal((100.75f, 3.49f, 13.91f), (g.transform.position.x, g.transform.position.y, g.transform.position.z));
        Play(0.7f);
        // The sound clone only starts within the next 0.7 s.
        Assert.Equal(1, Made("som(Clone)"));

        Input.Press(KeyCode.G);
        Play(0.04f);
        Assert.Equal(0, g.teletranporte);
        Assert.True(hands.agarrante.activeSelf && !hands.desagarrate.activeSelf);
        Input.Release(KeyCode.G);
        Play(0.02f);
        Assert.True(hands.desagarrate.activeSelf && !hands.agarrante.activeSelf);
        // The name, trailing space included, must match as given for the release to happen.
        Hit(g.gameObject, "desagarrante ");
        Assert.Null(g.transform.parent);
    }

    // View helpers.
    [Fact]
    public void View_helpers_tilt_hide_resize_grow_and_animate()
    {
        // The camera tilt is checked against mouse heights on this 900-pixel screen: 700 gives
        // 341.107°, 500 gives 0.
        Screen.height = 900;
        var cam = Add<camera>("camera");
        var hidden = Add<meshRender>("malha");
        var rend = hidden.gameObject.AddComponent<Renderer>();
        // At x -1 only arcoC is scaled, to about 0.0123; at the origin arcoC is 0 and arcoD's z is
        // about 0.749.
        var bows = Add<transicaoArco>("arco", -1, 0, 0);
        (bows.arcoC, bows.arcoD) = (Go("arcoC"), Go("arcoD"));
        var item = Add<itens>("item", 0, 0, 50);
        item.gameObject.AddComponent<BoxCollider>();
        var wolf = Add<testeAnimacao>("lobisomen");
        var anim = wolf.gameObject.AddComponent<Animator>();
        wolf.nAnima = 2;
        Input.mousePosition = new Vector3(0, 700, 0);
        Play(0.04f);
        Assert.Equal(341.107f, cam.transform.localEulerAngles.x, 2);
        Assert.False(rend.enabled);
        Assert.Equal((0.01233532f, 0f), (bows.arcoC.transform.localScale.x, bows.arcoD.transform.localScale.x));
        // nAnima 2 sets the attack flag and clears the run flag; both names end in a space.
        Assert.True(anim.GetBool("atacandoL ") && !anim.GetBool("correndoL "));

        Input.mousePosition = new Vector3(0, 500, 0);
        bows.transform.position = Vector3.zero;
        Go("segueMause", 0, 0, 50).AddComponent<BoxCollider>();
        wolf.nAnima = 3;
        Play(0.04f);
        Assert.Equal(0, cam.transform.localEulerAngles.x, 3);
        Assert.Equal((0f, 0.749083f), (bows.arcoC.transform.localScale.x, bows.arcoD.transform.localScale.z));
        // An object named segueMause with a collider at the item's place grows the item to 101 on
        // x.
        Assert.Equal(101, item.transform.localScale.x);
        Assert.True(anim.GetBool("morto"));
    }
}
