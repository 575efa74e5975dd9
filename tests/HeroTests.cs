using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeroTests : Scene
{
    static GameObject Mage(VidaEner hud, out Animator anim)
    {
        // x 1500 lies inside the 1167 to 2002 span the mage is clamped to.
        var mage = Go("oMago", 1500, 10, 0);
        var m = mage.AddComponent<magoMov>();
        m.vida = hud.sVida;
        m.energia = hud.sEnergia;
        m.velociade = 10000;
        mage.AddComponent<Rigidbody>();
        anim = mage.AddComponent<Animator>();
        mage.AddComponent<BoxCollider>();
        return mage;
    }

    // The walking speed after one 0.01 s frame with the mouse held: the same at any frame rate.
    static Vector3 VelocityInAShortFrame(GameObject hero)
    {
        Input.Press(KeyCode.Mouse0);
        Engine.Frame(0.01f);
        Input.Release(KeyCode.Mouse0);
        // The result fits velociade × 0.02 rather than the 0.01 frame: 10000 gives 200 and 100
        // gives 2.
        return hero.GetComponent<Rigidbody>().velocity;
    }

    // The mage walks toward the mouse while it is held, and each enemy weapon takes a life.
    [Fact]
    public void Mage_walks_facing_the_mouse_and_each_enemy_weapon_takes_a_life()
    {
        var hud = Stats();
        var mage = Mage(hud, out var anim);
        // A mouse at x 90 turns the mage to 90° and sends it along +x only.
        Input.mousePosition = new Vector3(90, 0, 0);
        Hold(KeyCode.Mouse0, 0.5f);
        Assert.True(anim.GetBool("andando"));
        Assert.Equal(90, mage.transform.eulerAngles.y, 2);
        // 2002 is the level's upper x, so the walk may end pressed against it.
        Assert.InRange(mage.transform.position.x, 1550, 2002);
        Assert.Equal(0, mage.transform.position.z, 2);
        // These are the starting values: 100 life, 100 energy, 8 and 6 rounds.
        Assert.Equal((100f, 100f, 8, 6), (VidaEner.vida, VidaEner.energia, VidaEner.balas12, VidaEner.balasRevolver));
        Assert.Equal(200, VelocityInAShortFrame(mage).x, 2);

        string[] weapons = { "danoOgro", "flecha (1)(Clone)", "danoIMachado", "danoLança", "danoEspada", "danoEspada (1)",
            "danoEspada (2)", "danoBastao", "danoTroll", "danoTroll (1)" };
        // Each of the ten weapons takes one life: 100 - 10 = 90, and the bar follows.
        foreach (var w in weapons) Hit(mage, w);
        Assert.Equal(90, VidaEner.vida);
        Assert.Equal(90, hud.sVida.value);

        // Energy above 100 shows as 100 on the bar.
        VidaEner.energia = 150;
        Play(0.04f);
        Assert.Equal(100, hud.sEnergia.value);
    }

    [Theory]
    [InlineData(false, 100, 1)]
    [InlineData(true, 100, 0)]
    [InlineData(false, 10, 2)]
    [InlineData(true, 10, 1)]
    public void Mage_shield_keeps_life_and_low_energy_costs_one_more(bool shield, float energy, int loss)
    {
        var hud = Stats();
        var mage = Mage(hud, out _);
        Play(0.02f);
        VidaEner.energia = energy;
        Play(0.02f);
        // The held shield spares one life and low energy adds one per hit, so the loss is 1, 0, 2
        // or 1.
        if (shield) Input.Press(KeyCode.D);
        Hit(mage, "danoOgro");
        Assert.Equal(100 - loss, VidaEner.vida);
    }

    [Fact]
    public void Mage_dies_below_1_life_and_the_start_loads_after_1_8_s()
    {
        var hud = Stats();
        var mage = Mage(hud, out var anim);
        Play(0.02f);
        VidaEner.vida = 0;
        // By 1.5 s the mage is dead, its energy bar empty and its body kinematic, with no level
        // loaded yet; by 1.9 s the start level has loaded.
        Play(1.5f);
        Assert.True(anim.GetBool("morto"));
        Assert.Equal(0, hud.sEnergia.value);
        Assert.True(mage.GetComponent<Rigidbody>().isKinematic);
        Assert.Null(Application.loadedLevelName);
        Play(0.4f);
        Assert.Equal("inicial", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(900, 5, 700, 1167, 11, 617)]
    [InlineData(2100, 12, -900, 2002, 11, -831)]
    public void Mage_is_kept_inside_the_level(float x, float y, float z, float ex, float ey, float ez)
    {
        var mage = Mage(Stats(), out _);
        // Outside spots are clamped to x 1167..2002 and z -831..617, and y goes to 11 from both 5
        // and 12.
        mage.transform.position = new Vector3(x, y, z);
        Play(0.02f);
        var p = mage.transform.position;
        Assert.Equal((ex, ey, ez), (p.x, p.y, p.z));
    }

    static GameObject Assassin(bool ps, VidaEner hud, out dynamic script)
    {
        // pauseLigado is static, so each assassin starts unpaused whatever an earlier test left.
        nPause.pauseLigado = 0;
        var hero = Go("PSFeitiço", 0, -0.5f, 0);
        script = ps ? hero.AddComponent<PSMovimento>() : hero.AddComponent<MovimPs>();
        script.vida = hud.sVida;
        script.energia = hud.sEnergia;
        // PSMovimento gets 10000 and MovimPs 100, each enough to pass x 20 in half a second.
        script.velociade = ps ? 10000 : 100;
        script.cameraVivo = Go("cameraVivo");
        script.cameraMorto = Go("cameraMorto");
        script.cameraMorto.SetActive(false);
        hero.AddComponent<Rigidbody>();
        hero.AddComponent<Animator>();
        hero.AddComponent<BoxCollider>();
        return hero;
    }

    // The assassin walks while alive and not paused, is hurt by its enemies, and dies below 1.
    [Theory, InlineData(true), InlineData(false)]
    public void Assassin_walks_unless_paused_is_hurt_and_dies(bool ps)
    {
        var hud = Stats();
        var hero = Assassin(ps, hud, out var s);
        Input.mousePosition = new Vector3(90, 0, 0);
        Input.Press(KeyCode.Mouse0);
        Play(0.5f);
        // 3222 is PSMovimento's upper x.
        Assert.InRange(hero.transform.position.x, 20, 3222);
        Assert.Equal(90, hero.transform.eulerAngles.y, 2);
        Engine.Frame(0.01f);
        // Only PSMovimento's velocity is checked: 10000 × 0.02 = 200.
        if (ps) Assert.Equal(200, hero.GetComponent<Rigidbody>().velocity.x, 2);
        // While paused the hero does not move at all.
        nPause.pauseLigado = 1;
        float x = hero.transform.position.x;
        Play(0.2f);
        Assert.Equal(x, hero.transform.position.x);
        nPause.pauseLigado = 0;
        Input.Release(KeyCode.Mouse0);

        Hold(KeyCode.Q, 0.04f);
        Assert.Equal(2f, (float)s.nAnima);
        if (ps) Assert.True(hero.GetComponent<Animator>().GetBool("magia"));

        string[] enemies = ps ? new[] { "ataqueTelecinetico(Clone)", "Besouro", "carangueijo", "cuspiDaLesma(Clone)" } : new[] { "mordida ", "garra ", "garra" };
        foreach (var e in enemies) Hit(hero, e);
        // PSMovimento loses 36 to four hits and MovimPs loses 21 to three.
        Assert.Equal(ps ? 64 : 79, VidaEner.vida);

        VidaEner.vida = 0;
        Play(1.5f);
        Assert.True(s.cameraMorto.activeSelf);
        Assert.False(s.cameraVivo.activeSelf);
        Assert.Null(Application.loadedLevelName);
        Play(0.4f);
        Assert.Equal("inicial", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(true, -200, -2, -1200, -144, -0.9, -1084)]
    [InlineData(true, 3300, 1, 2800, 3222, -0.27, 2752)]
    [InlineData(false, -1500, -2, -1200, -1468, -0.9, -1084)]
    [InlineData(false, 2600, 1, 2800, 2537, -0.27, 2752)]
    public void Assassin_is_kept_inside_the_level(bool ps, float x, float y, float z, float ex, float ey, float ez)
    {
        var hero = Assassin(ps, Stats(), out _);
        // PSMovimento keeps x within -144..3222 and MovimPs within -1468..2537. Both keep z within
        // -1084..2752 and set y to -0.9 or -0.27.
        hero.transform.position = new Vector3(x, y, z);
        Play(0.02f);
        var p = hero.transform.position;
        Assert.Equal((ex, ey, ez), (p.x, p.y, p.z));
    }

    [Fact]
    public void Assassin_is_pushed_back_by_a_wall_and_waits_before_walking_on()
    {
        var hero = Assassin(false, Stats(), out _);
        Hold(KeyCode.Mouse0, 0.3f);
        float z = hero.transform.position.z;
        var wall = Go("parede", 0, -0.5f, z);
        wall.tag = "parede";
        wall.AddComponent<BoxCollider>();
        Play(0.02f);
        // The wall throws the hero back 2 in z. Once the wall is gone the hero still waits past
        // 0.1 s, then passes the old spot by 0.3 s.
        Assert.Equal(z - 2, hero.transform.position.z, 3);
        Object.Destroy(wall);
        Input.Press(KeyCode.Mouse0);
        Play(0.1f);
        Assert.Equal(z - 2, hero.transform.position.z, 3);
        Play(0.2f);
        Assert.True(hero.transform.position.z > z);
    }

    static GameObject Hunter<T>(out T script, out Slider life) where T : MonoBehaviour, new()
    {
        var hero = Go("personagem", 1500, 8.5f, 0);
        script = hero.AddComponent<T>();
        // Both hunter types must declare these five fields; GetField returns null otherwise and
        // SetValue then throws.
        foreach (var w in new[] { "espada", "revolver", "besta", "spell", "bomba" })
            typeof(T).GetField(w).SetValue(script, Go(w));
        if (script is novoMovi n)
        {
            n.campoForca = Go("campoForca");
            n.loss = Go("loss");
            n.loss.SetActive(false);
            n.municao = Add<Text>("municao");
            n.vida = Bar(100);
        }
        // Only novoMovi has a life bar, so for personagemMov life is null.
        life = (script as novoMovi)?.vida;
        hero.AddComponent<Rigidbody>();
        hero.AddComponent<Animator>();
        hero.AddComponent<BoxCollider>();
        return hero;
    }

    // Keys change the hunter's weapon; claws, mouths and spells hurt it unless the force field is up.
    [Fact]
    public void Hunter_changes_weapons_and_the_force_field_keeps_life()
    {
        var hero = Hunter<novoMovi>(out var h, out var life);
        h.velociade = 100;
        Assert.Equal(2, VelocityInAShortFrame(hero).z, 2);
        Play(0.04f);
        Assert.True(h.espada.activeSelf);
        Assert.Equal("sword:1", h.municao.text);
        // Each key shows its weapon and hides the one before.
        Tap(KeyCode.Q);
        Assert.True(h.revolver.activeSelf);
        Assert.False(h.espada.activeSelf);
        Tap(KeyCode.G);
        Assert.True(h.bomba.activeSelf);
        Tap(KeyCode.D);
        Assert.True(h.spell.activeSelf);
        Tap(KeyCode.S);
        Play(0.02f);
        // S raises the force field, and claw and ray then leave life at 100.
        Assert.True(h.campoForca.activeSelf);
        Assert.Equal("protection spell:1", h.municao.text);
        Hit(hero, "garra ");
        Hit(hero, "raio");
        Assert.Equal(100, life.value);
        Tap(KeyCode.Q);
        Play(0.04f);
        Assert.True(h.espada.activeSelf);
        Assert.Equal("sword:1", h.municao.text);

        foreach (var e in new[] { "garra ", "garraV", "garraG", "bocaDog", "bocaZumbi", "ataqueFantasma", "w", "raio" }) Hit(hero, e);
        // Eight unshielded hits take 12 of 100.
        Assert.Equal(88, life.value);
        Tap(KeyCode.S);
        Tap(KeyCode.A);
        Assert.True(h.espada.activeSelf);

        life.value = 0;
        // The loss screen shows by 1.9 s, and time stops between 1.9 and 2.1 s.
        Play(1.9f);
        Assert.True(h.loss.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Play(0.2f);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Hunter_model_cycles_its_weapons_with_A_and_wraps_after_4()
    {
        var hero = Hunter<personagemMov>(out var h, out _);
        h.velociade = 100;
        Assert.Equal(2, VelocityInAShortFrame(hero).z, 2);
        // A cycles sword, revolver, crossbow and bomb. D picks the spell out of turn, the next A
        // goes on to the bomb, and the next back to the sword.
        Tap(KeyCode.A);
        Tap(KeyCode.A);
        Assert.True(h.besta.activeSelf);
        Tap(KeyCode.D);
        Assert.True(h.spell.activeSelf);
        Tap(KeyCode.A);
        Assert.True(h.bomba.activeSelf);
        Tap(KeyCode.A);
        Play(0.02f);
        Assert.True(h.espada.activeSelf);
        Assert.False(h.bomba.activeSelf);
    }

    [Fact]
    public void Hunter_is_kept_inside_the_level()
    {
        var hero = Hunter<novoMovi>(out _, out _);
        hero.transform.position = new Vector3(1000, 20, 700);
        Play(0.02f);
        var p = hero.transform.position;
        // The hero is clamped to x 1167, z 617 and y 8; after it touches Terrain the same clamp
        // gives y 9.
        Assert.Equal((1167f, 8f, 617f), (p.x, p.y, p.z));
        Hit(hero, "Terrain");
        hero.transform.position = new Vector3(2100, 20, -900);
        Play(0.02f);
        p = hero.transform.position;
        Assert.Equal((2002f, 9f, -831f), (p.x, p.y, p.z));
    }

    // novaMovi stands on ground found by its ray, jumps with F there, falls in the air, walks with the mouse.
    [Fact]
    public void Ground_walker_jumps_on_ground_falls_in_the_air_and_walks_with_the_mouse()
    {
        // The ground box is 1 thick with its top at y 0.5, and from y 2 the walker counts as on
        // ground (terreno 1).
        Go("chao", 0, 0, 0).AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        var w = Add<novaMovi>("novaMovi", 0, 2, 0);
        w.velociade = 10;
        w.gameObject.AddComponent<Rigidbody>();
        w.gameObject.AddComponent<BoxCollider>();
        Play(0.04f);
        Assert.Equal(1, w.terreno);
        float y = w.transform.position.y;
        // F on the ground lifts the walker more than 0.5 in 0.02 s.
        Hold(KeyCode.F, 0.02f);
        Assert.True(w.transform.position.y > y + 0.5f);

        // At y 20 it counts as in the air (terreno 2): F gives no lift and it falls about 2 in 0.1
        // s.
        w.transform.position = new Vector3(0, 20, 0);
        Hold(KeyCode.F, 0.1f);
        Assert.Equal(2, w.terreno);
        Assert.Equal(18, w.transform.position.y, 1);

        // Walking with the mouse at velociade 10 for 0.1 s covers 1 in z.
        Hold(KeyCode.Mouse0, 0.1f);
        Assert.Equal(1, w.transform.position.z, 2);
        // A wall at z 1 pushes it back to 0.8.
        Go("parede", 0, w.transform.position.y, 1).AddComponent<BoxCollider>().gameObject.tag = "parede";
        Play(0.02f);
        Assert.Equal(0.8, w.transform.position.z, 2);

        // Off the ground box at y -10, its height is set to -6.1.
        w.transform.position = new Vector3(200, -10, 0);
        Play(0.02f);
        Assert.Equal(-6.1, w.transform.position.y, 2);
    }

    [Fact]
    public void Character_walks_with_W_on_the_ground_turns_and_cycles_its_weapons()
    {
        Go("chao", 0, 0, 0).AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        var m = Add<movimento>("movimento", 0, 1, 0);
        m.speed = 10;
        m.gravity = 20;
        m.rotSpeed = 90;
        m.gameObject.AddComponent<CharacterController>();
        var anim = m.gameObject.AddComponent<Animator>();
        // Settled on the box top at y 0.5, the idle state is transition 1.
        Play(0.4f);
        Assert.Equal(0.5, m.transform.position.y, 3);
        Assert.Equal(1, anim.GetInteger("transition"));

        // W at speed 10 covers 5 in 0.5 s with transition 2, staying at y 0.5.
        Hold(KeyCode.W, 0.5f);
        Assert.Equal(2, anim.GetInteger("transition"));
        Assert.Equal(5, m.transform.position.z, 2);
        Assert.Equal(0.5, m.transform.position.y, 3);

        // Q cycles arma and F attacks with it: transition 8 after one Q, 6 after two, and a third
        // Q wraps arma to 0.
        Tap(KeyCode.Q);
        Play(0.02f);
        Assert.Equal(4, anim.GetInteger("transition"));
        Hold(KeyCode.F, 0.02f);
        Assert.Equal(8, anim.GetInteger("transition"));
        Tap(KeyCode.Q);
        Hold(KeyCode.F, 0.02f);
        Assert.Equal(6, anim.GetInteger("transition"));
        Tap(KeyCode.Q);
        Assert.Equal(0, m.arma);

        // rotSpeed 90 held for 0.5 s turns it 45°.
        Hold(KeyCode.D, 0.5f);
        Assert.Equal(45, m.transform.eulerAngles.y, 1);
        // Off the ground it keeps going the way it faces.
        Input.Press(KeyCode.W);
        Play(0.04f);
        m.transform.position = new Vector3(0, 20, 0);
        Play(0.2f);
        // It moves 10 × 0.2 = 2 along 45°, which is 2 × cos 45° ≈ 1.41 on both x and z.
        Assert.Equal((1.41, 1.41), (System.Math.Round(m.transform.position.x, 2), System.Math.Round(m.transform.position.z, 2)));
    }

    // The assassin's weapon switch.
    [Fact]
    public void Assassin_switches_weapons_and_shows_the_revolver_after_0_9_s()
    {
        var t = Add<trocaArmas>("PSFeitiço");
        var anim = t.gameObject.AddComponent<Animator>();
        t.magia = Go("magia");
        t.revolver = Go("revolver");
        t.espingarda = Go("espingarda");
        t.vida = Bar(100);
        nPause.pauseLigado = 0;
        // At the start only the spell shows.
        Play(0.04f);
        Assert.True(t.magia.activeSelf && anim.GetBool("magia"));
        Assert.False(t.revolver.activeSelf || t.espingarda.activeSelf);

        // S sets the revolver bool at once but shows the gun later: hidden at 0.5 s, shown by 1.0
        // s.
        Hold(KeyCode.S, 0.5f);
        Assert.True(anim.GetBool("revolver"));
        Assert.False(t.magia.activeSelf || t.revolver.activeSelf);
        Play(0.5f);
        Assert.True(t.revolver.activeSelf);

        // D switches straight to the shotgun and clears the revolver.
        Hold(KeyCode.D, 0.04f);
        Assert.True(t.espingarda.activeSelf && anim.GetBool("espingarda"));
        Assert.False(t.revolver.activeSelf || anim.GetBool("revolver"));

        Input.Press(KeyCode.Mouse0);
        Play(0.04f);
        Assert.True(anim.GetBool("andando"));
        // A pause and zero life each stop the walking animation.
        nPause.pauseLigado = 1;
        Play(0.04f);
        Assert.False(anim.GetBool("andando"));
        nPause.pauseLigado = 0;
        t.vida.value = 0;
        Play(0.04f);
        Assert.False(anim.GetBool("andando"));
    }
}
