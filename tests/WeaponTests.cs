/*
 * Runs weapon, spell, projectile and effect behaviours in a simulated scene, then checks what they
 * spawn, what they spend and what they destroy. Each test builds objects with the Scene helpers
 * and wires prefabs and HUD references into public fields. It then advances time with Play or Hold
 * and asserts on clone counts from Made, on the static VidaEner counters and on whether a
 * component still exists. Wand and Gun are shared builders, so each theory row only changes the
 * key, the type or the expected numbers.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class WeaponTests : Scene
{
    /// <summary>
    /// Builds the mage wand with every prefab it casts. The lightning and shield objects start
    /// inactive, so the held-key test can watch them switch on and off. The "repulsao " name keeps
    /// its trailing space, so its clone is counted as "repulsao (Clone)".
    /// </summary>
    static disparaMagia Wand(VidaEner hud)
    {
        var w = Add<disparaMagia>("varinha");
        w.energia = hud.sEnergia;
        w.bolaFogo = Prefab("bolaFogo");
        w.projetilRaio = Prefab("raioProjetil");
        w.somRaio = Prefab("somRaio");
        w.magiaRepulsao = Prefab("repulsao ");
        w.magiaSono = Prefab("magiaSono");
        w.raio = Go("raio");
        w.raio.SetActive(false);
        w.campoForca = Go("campoForca");
        w.campoForca.SetActive(false);
        return w;
    }

    // Each spell of the mage costs its energy; the lightning and the shield stay on while their key is held.
    [Theory]
    [InlineData(KeyCode.F, "bolaFogo", 10)]
    [InlineData(KeyCode.A, "repulsao ", 10)]
    [InlineData(KeyCode.Q, "magiaSono", 10)]
    [InlineData(KeyCode.S, "raioProjetil", 30)]
    [InlineData(KeyCode.D, null, 10)]
    public void Mage_spell_costs_its_energy(KeyCode key, string spell, float cost)
    {
        var w = Wand(Stats());
        Input.Press(key);
        // 0.76 s passes the first 0.7 s cast once, so exactly one spell is cast; for S at cost 30
        // the energy then reads 100 − 30 = 70.
        Play(0.76f);
        Assert.Equal(100 - cost, VidaEner.energia);
        if (spell != null) Assert.Equal(1, Made(spell + "(Clone)"));
        // Only S (lightning) and D (shield) keep an object on while held; every other key returns
        // after the spawn checks.
        var held = key == KeyCode.S ? w.raio : key == KeyCode.D ? w.campoForca : null;
        if (key == KeyCode.S) Assert.Equal(1, Made("somRaio(Clone)"));
        if (held == null) return;
        Assert.True(held.activeSelf);
        Input.Release(key);
        // One frame after release is enough for the held object to switch off.
        Play(0.02f);
        Assert.False(held.activeSelf);
    }

    /// <summary>
    /// The rows expect 12 energy to be too little for F, even though F costs 10, and exactly 30 to
    /// be too little for S.
    /// </summary>
    [Theory]
    [InlineData(KeyCode.F, 12)]
    [InlineData(KeyCode.S, 30)]
    public void Too_little_energy_casts_nothing(KeyCode key, float energy)
    {
        var w = Wand(Stats());
        Play(0.02f);
        VidaEner.energia = energy;
        Input.Press(key);
        Play(0.74f);
        // A refused cast spawns nothing, leaves the lightning off and leaves the energy as it was.
        Assert.Empty(Seen.made);
        Assert.False(w.raio.activeSelf);
        Assert.Equal(energy, VidaEner.energia);
    }

    [Fact]
    public void Mage_casts_once_each_0_7_s_and_regains_energy_when_idle()
    {
        Wand(Stats());
        // Casts land at 0.7, 1.4 and 2.1 s of holding, so 2.2 s gives 3 fireballs and 100 − 3 × 10
        // = 70 energy.
        Hold(KeyCode.F, 2.2f);
        Assert.Equal(3, Made("bolaFogo(Clone)"));
        Assert.Equal(70, VidaEner.energia);
        Play(1);
        // One idle second restores between 2 and 5 energy.
        Assert.InRange(VidaEner.energia, 72, 75);
    }

    // The hunter's ammunition per weapon, shown on its HUD; F fires the shot and its sound.
    [Theory]
    [InlineData(1, "revolver:", 12, 11)]
    [InlineData(2, "stakes:", 14, 13)]
    [InlineData(3, "exorcism spell:", 1, 1)]
    [InlineData(4, "garlic bomb:", 5, 4)]
    public void Hunter_weapon_shows_its_ammo_and_fires(int arma, string label, int ammo, int left)
    {
        var d = Add<dispara>("dispara");
        d.arma = arma;
        d.municao = Add<Text>("municao");
        d.som = Prefab("som");
        d.lixo = Prefab("tiro");
        // One frame lets dispara write the label before any shot, for example "revolver:12".
        Play(0.02f);
        Assert.Equal(label + ammo, d.municao.text);
        // 0.74 s of holding fires once. The exorcism row expects 1 left from 1, so that weapon
        // does not use up its count.
        Hold(KeyCode.F, 0.74f);
        Play(0.02f);
        Assert.Equal((1, 1), (Made("tiro(Clone)"), Made("som(Clone)")));
        Assert.Equal(label + left, d.municao.text);
    }

    [Fact]
    public void Hunter_fires_each_0_7_s_until_no_ammo_is_left()
    {
        var d = Add<dispara>("dispara");
        d.arma = 4;
        d.municao = Add<Text>("municao");
        d.som = Prefab("som");
        d.lixo = Prefab("tiro");
        Input.Press(KeyCode.F);
        // Holding F gives shots at 0.7, 1.4 and 2.1 s.
        Play(2.2f);
        Assert.Equal(3, Made("tiro(Clone)"));
        // Three more seconds would allow four more shots, but the garlic bomb starts with 5, so
        // firing stops at 5 and the label reads 0.
        Play(3);
        Assert.Equal((5, 5), (Made("tiro(Clone)"), Made("som(Clone)")));
        Assert.Equal("garlic bomb:0", d.municao.text);
    }

    static MonoBehaviour Gun(Type type, VidaEner hud)
    {
        // dynamic lets one builder set fields that each gun type declares under the same names. A
        // field a type lacks would fail at run time, so magiaBusca is skipped for disparaFeitiço.
        dynamic g = Add(type, "arma");
        g.energia = hud.sEnergia;
        g.balasTexto = Add<Text>("texto");
        g.magiaRepulsao = Prefab("tiro");
        if (type != typeof(disparaFeitiço)) g.magiaBusca = Prefab("busca");
        // Only the revolver and the shotgun get consomeBalas switched on.
        if (type == typeof(atiraRevolver) || type == typeof(disparaEspingarda)) g.consomeBalas = true;
        return g;
    }

    // The assassin's guns spend the ammunition or energy they need, and Q casts the search spell.
    [Theory]
    [InlineData(typeof(atiraRevolver), "revolver: 5", 5, 8, 100)]
    [InlineData(typeof(disparaEspingarda), "shotgun: 7", 6, 7, 100)]
    [InlineData(typeof(disparaFeitiço), "Magic", 6, 8, 75)]
    [InlineData(typeof(disBrilhoMagia), null, 6, 8, 100)]
    public void Assassin_gun_fires_and_spends(Type type, string hud, int revolver, int shotgun, float energy)
    {
        dynamic g = Gun(type, Stats());
        Hold(KeyCode.F, 0.74f);
        Play(0.02f);
        Assert.Equal(1, Made("tiro(Clone)"));
        // The other rows show the start counts: 6 revolver bullets, 8 shotgun shells and 100
        // energy. A shot takes one from its own counter only, and disparaFeitiço instead takes 25
        // energy.
        Assert.Equal((revolver, shotgun, energy), (VidaEner.balasRevolver, VidaEner.balas12, VidaEner.energia));
        // disBrilhoMagia leaves its text null.
        Assert.Equal(hud, (string)g.balasTexto.text);
        Hold(KeyCode.Q, 0.74f);
        Play(0.02f);
        // disparaFeitiço has no magiaBusca prefab, so Q spawns no search clone for it.
        Assert.Equal(type == typeof(disparaFeitiço) ? 0 : 1, Made("busca(Clone)"));
    }

    /// <summary>
    /// disparaFeitiço is set to 24 energy, one below the 25 it spends. disBrilhoMagia at 99 energy
    /// also fires nothing.
    /// </summary>
    [Theory]
    [InlineData(typeof(atiraRevolver), 0, 8, 100)]
    [InlineData(typeof(disparaEspingarda), 6, 0, 100)]
    [InlineData(typeof(disparaFeitiço), 6, 8, 24)]
    [InlineData(typeof(disBrilhoMagia), 6, 8, 99)]
    public void Assassin_gun_without_ammo_or_energy_fires_nothing(Type type, int revolver, int shotgun, float energy)
    {
        Gun(type, Stats());
        Play(0.02f);
        (VidaEner.balasRevolver, VidaEner.balas12, VidaEner.energia) = (revolver, shotgun, energy);
        Hold(KeyCode.F, 0.74f);
        Play(0.02f);
        Assert.Equal(0, Made("tiro(Clone)"));
    }

    [Fact]
    public void Assassin_gun_keeps_its_ammo_unless_it_consumes_it()
    {
        var g = (atiraRevolver)Gun(typeof(atiraRevolver), Stats());
        // With consomeBalas off, three shots leave the revolver at its starting 6.
        g.consomeBalas = false;
        Hold(KeyCode.F, 2.2f);
        Assert.Equal(3, Made("tiro(Clone)"));
        Assert.Equal(6, VidaEner.balasRevolver);
    }

    // The search spell hunts while Q is held with energy, and hides at the hero otherwise or when shocked.
    [Fact]
    public void Search_spell_hunts_while_Q_is_held_and_is_shocked_by_a_claw()
    {
        var hud = Stats();
        // The mage stands at (5, 0, 0) and the Player at (5, 0, 100). The idle spell's x of 5 and
        // z of 0 place it at the mage.
        Add<magoRastreador>("oMago", 5, 0, 0);
        var f = Add<feitiçoBusca>("feitiçoBusca");
        // The NavMeshAgent is added so hasPath and destination can be checked.
        var agent = f.gameObject.AddComponent<NavMeshAgent>();
        f.gameObject.AddComponent<BoxCollider>();
        f.energia = hud.sEnergia;
        f.bola = Go("bola");
        f.Player = Go("Player", 5, 0, 100).transform;
        Play(0.04f);
        Assert.Equal((0f, 5f), (f.transform.localScale.x, f.transform.position.x));
        Assert.False(f.bola.activeSelf);

        Input.Press(KeyCode.Q);
        Play(0.5f);
        // While Q is held the spell grows to scale 80, shows its ball and paths toward the
        // Player's z of 100.
        Assert.Equal(80, f.transform.localScale.x);
        Assert.True(f.bola.activeSelf && agent.hasPath);
        Assert.Equal(100, agent.destination.z);
        Assert.True(f.transform.position.z > 1);
        // Half a second of hunting costs between 0.4 and 1 energy.
        Assert.InRange(VidaEner.energia, 99, 99.6f);

        // A "garra" collider placed on the spell's own position shocks it.
        Go("garra", f.transform.position.x, 0, f.transform.position.z).AddComponent<BoxCollider>();
        Play(0.04f);
        // The shocked spell shrinks to scale 0, returns to z 0 and drops its path. It stays
        // without a path 0.1 s later, even though Q is still held.
        Assert.Equal((0f, 0f), (f.transform.localScale.x, f.transform.position.z));
        Assert.False(agent.hasPath);
        Play(0.1f);
        Assert.False(agent.hasPath);

        Input.Release(KeyCode.Q);
        Play(0.02f);
        // After a release, 12 energy is too little to show the ball again.
        VidaEner.energia = 12;
        Input.Press(KeyCode.Q);
        Play(0.1f);
        Assert.False(f.bola.activeSelf);
    }

    // Projectiles move at their speed along their axis and are gone after their time.
    [Theory]
    [InlineData(typeof(raioProjetil), 0, 0, 10, 80.5)]
    [InlineData(typeof(magiaSono), 0, 0, 10, 80.5)]
    [InlineData(typeof(bolaFogo), 0, 0, 10, 80.5)]
    [InlineData(typeof(repulsao), 0, 0, 10, 80.5)]
    [InlineData(typeof(repulsaoMagia), 0, 0, 10, 80.5)]
    [InlineData(typeof(tiro12), 0, 0, 10, 80.5)]
    [InlineData(typeof(balaMV), 0, 0, 10, 80.5)]
    [InlineData(typeof(bossAtaque), 0, 0, 10, 80.5)]
    [InlineData(typeof(cuspiLesma), 0, 0, 10, 80.5)]
    [InlineData(typeof(Iflecha), 0, -10, 0, 80.5)]
    [InlineData(typeof(bala), 0, -10, 0, 80.5)]
    [InlineData(typeof(flecha), 0, -10, 0, 80.5)]
    [InlineData(typeof(bomba), 0, -10, 0, 180.5)]
    [InlineData(typeof(capsula12), 0, 0, 90, 80.5)]
    public void Projectile_moves_and_is_gone_after_its_time(Type type, float x, float y, float z, double frames)
    {
        dynamic p = Add(type, "projetil");
        // capsula12 gets a Rigidbody and no speed. Every other type moves at speed 10, so after
        // one second it sits at z 10 or y −10.
        if (type == typeof(capsula12)) p.gameObject.AddComponent<Rigidbody>();
        else p.speed = 10f;
        if (type == typeof(bomba)) p.fumaca = Prefab("fumaca");
        Play(1, 0.01f);
        Vector3 at = p.transform.position;
        Assert.Equal((x, y, z), ((float)Math.Round(at.x, 2), (float)Math.Round(at.y, 2), (float)Math.Round(at.z, 2)));
        // frames counts 0.02 s frames, with the first second counted as 50. For 80.5, (80 − 50) ×
        // 0.02 = 0.6 s more, 1.6 s in all, and the object is still alive; for bomba, 180.5 gives
        // 3.6 s.
        Play((float)(Math.Floor(frames) - 50) * 0.02f);
        Assert.False(p == null);
        Play(0.04f);
        // p == null goes through UnityEngine.Object's overloaded equality, which is true once the
        // object is destroyed.
        Assert.True(p == null);
        // The bomb leaves between 230 and 232 smoke clones over its life.
        if (type == typeof(bomba)) Assert.InRange(Made("fumaca(Clone)"), 230, 232);
    }

    [Theory]
    [InlineData(typeof(raioProjetil), "garra ", "Untagged")]
    [InlineData(typeof(magiaSono), "oMago", "Untagged")]
    [InlineData(typeof(bolaFogo), "oMago", "x")]
    [InlineData(typeof(bala), "garra ", "Untagged")]
    [InlineData(typeof(balaMV), "garra ", "Untagged")]
    [InlineData(typeof(flecha), "garra ", "Untagged")]
    [InlineData(typeof(bossAtaque), "boss", "Untagged")]
    public void Projectile_passes_what_it_spares_and_is_gone_on_another_hit(Type type, string spared, string tag)
    {
        var p = Add(type, "projetil");
        p.gameObject.AddComponent<BoxCollider>();
        // bolaFogo needs its effect and sound prefabs so that it can spawn them on impact.
        if (p is bolaFogo b)
        {
            b.efeito = Prefab("efeitoFogo");
            b.somFogo = Prefab("somFogo");
        }
        // A hit from the spared name and tag leaves the projectile alive and spawns nothing. The
        // "garra " names keep their trailing space, and bolaFogo spares "oMago" only when it
        // carries the tag "x".
        Hit(p.gameObject, spared, tag);
        Assert.False(p == null);
        Assert.Empty(Seen.made);
        Hit(p.gameObject, "parede");
        Assert.True(p == null);
        // `is` checks the reference's type without Unity's null override, so it still matches
        // after destroy.
        if (p is bolaFogo) Assert.Equal((1, 1), (Made("efeitoFogo(Clone)"), Made("somFogo(Clone)")));
    }

    [Fact]
    public void Slime_spit_leaves_gas_on_all_but_its_own_side()
    {
        var c = Add<cuspiLesma>("cuspiDaLesma");
        c.gas = Prefab("gas");
        c.gameObject.AddComponent<BoxCollider>();
        // Hits from the spit's own side leave no gas: "inimigo" tagged "o", "danoOgro" and "onda".
        Hit(c.gameObject, "inimigo", "o");
        Hit(c.gameObject, "danoOgro");
        Hit(c.gameObject, "onda");
        Assert.Equal(0, Made("gas(Clone)"));
        Hit(c.gameObject, "parede");
        Assert.Equal(1, Made("gas(Clone)"));
    }

    // Effects that expire after their time.
    [Theory]
    [InlineData(typeof(efeitoFogo), 1.6)]
    [InlineData(typeof(destroiFaisca), 1.5)]
    [InlineData(typeof(destroiSom), 2)]
    [InlineData(typeof(destroiGasL), 1.6)]
    [InlineData(typeof(fumaca), 1.6)]
    [InlineData(typeof(sonsD), 0.1)]
    public void Effect_is_gone_after_its_time(Type type, float seconds)
    {
        var e = Add(type, "efeito");
        // The sonsD row expects it gone just after 0.1 s, even with tempodoTD set to 5.
        if (e is sonsD s) s.tempodoTD = 5;
        Play(seconds);
        // Each effect must still exist at its time and be gone 0.04 s later.
        Assert.False(e == null);
        Play(0.04f);
        Assert.True(e == null);
    }

    // Shooters that release their shot every 0.7 s.
    [Theory]
    [InlineData(typeof(atriraFlecha), "IFlecha")]
    [InlineData(typeof(bossDsiparo), "magiaRepulsao")]
    [InlineData(typeof(ataqueLesma), "magiaRepulsao")]
    [InlineData(typeof(amigosAtiram), "amigo12tiro")]
    [InlineData(typeof(fantasmaDisp), "lixo")]
    [InlineData(typeof(dispSons), "som")]
    public void Shooter_releases_its_shot_every_0_7_s(Type type, string shot)
    {
        var s = Add(type, "disparador");
        // The prefab field is chosen by the row's name through reflection, so each shooter's own
        // field receives the "tiro" prefab.
        type.GetField(shot).SetValue(s, Prefab("tiro"));
        s.gameObject.AddComponent<BoxCollider>();
        // The ghost needs a "personagem" in its trigger before it fires, and the trap needs a
        // floor below it.
        if (s is fantasmaDisp) Hit(s.gameObject, "personagem");
        if (s is atriraFlecha) Go("chao", 0, -10, 0).AddComponent<BoxCollider>();
        Play(0.02f);
        Input.Press(KeyCode.F);
        Play(2.2f);
        Assert.Equal(3, Made("tiro(Clone)"));
    }

    [Fact]
    public void Shooters_hold_fire_as_written()
    {
        // The trap stands at y 100 and the floor at y 50.
        var trap = Add<atriraFlecha>("armadilha", 0, 100, 0);
        trap.IFlecha = Prefab("flecha");
        trap.gameObject.AddComponent<BoxCollider>();
        var floor = Go("chao", 0, 50, 0);
        floor.AddComponent<BoxCollider>();
        var ghost = Add<fantasmaDisp>("fantasmaDisp", 50, 0, 0);
        ghost.lixo = Prefab("ataqueFantasma");
        ghost.gameObject.AddComponent<BoxCollider>();
        Add<dispSons>("dispSons").som = Prefab("som");
        // Nothing fires in 1.5 s. The floor at 50 does not set the trap off, the ghost has no
        // hero, and F is not pressed for dispSons.
        Play(1.5f);
        Assert.Empty(Seen.made);

        // Moving the floor to y 70 lets the trap fire 3 arrows in 1.5 s.
        floor.transform.position = new Vector3(0, 70, 0);
        Play(1.5f);
        Assert.Equal(3, Made("flecha(Clone)"));
        // A "Terrain" collider at the trap's own height stops further arrows.
        Go("Terrain", 0, 100, 0).AddComponent<BoxCollider>();
        Play(1.5f);
        Assert.Equal(3, Made("flecha(Clone)"));

        // The ghost fires while the hero is in its trigger, whatever else comes in, and stops when the hero leaves.
        var hero = Go("personagem", 50, 0, 0);
        hero.AddComponent<BoxCollider>();
        Play(0.02f);
        // An "inimigo" entering the ghost's trigger does not stop it firing at the hero.
        Hit(ghost.gameObject, "inimigo");
        Play(1.5f);
        Assert.Equal(3, Made("ataqueFantasma(Clone)"));
        // Moving the hero 450 units away ends the firing, so the count stays at 3.
        hero.transform.position = new Vector3(500, 0, 0);
        Play(1.5f);
        Assert.Equal(3, Made("ataqueFantasma(Clone)"));
    }
}
