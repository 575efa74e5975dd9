using System;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class EnemyTests : Scene
{
    // An enemy as its level's scene holds it: body, animator, agent and collider, hunting the hero.
    static dynamic Enemy(Type type, Transform player, float z, out NavMeshAgent agent)
    {
        // The enemy stands on the z axis at x 0 with the hero as its Player, so every reach and
        // distance check reads from z alone.
        dynamic e = Add(type, "inimigo", 0, 0, z);
        GameObject go = e.gameObject;
        go.AddComponent<Rigidbody>();
        go.AddComponent<Animator>();
        agent = go.AddComponent<NavMeshAgent>();
        go.AddComponent<BoxCollider>();
        e.Player = player;
        // Only the parts this type declares get an object of the same name; `?.` skips the rest,
        // so one list serves every enemy.
        foreach (var part in new[] { "disparaFlecha", "disparaAtaque", "comDano", "semDano", "bocaUm", "bocaDois", "raio" })
            type.GetField(part)?.SetValue(e, Go(part));
        return e;
    }

    static dynamic MageEnemy(Type type, float z, out NavMeshAgent agent)
    {
        // The hunted mage sits at the origin, and life starts at 20 so each damage check reads as
        // 20 minus the hits.
        dynamic e = Enemy(type, Add<magoRastreador>("oMago").transform, z, out agent);
        e.cacando = true;
        e.vida = 20;
        return e;
    }

    // The mage level's enemies hunt the hero, attack near, are hurt by its spells and count their death once.
    [Theory]
    [InlineData(typeof(goblin), 9, 2)]
    [InlineData(typeof(Irampus), 9, 2)]
    [InlineData(typeof(irampusComArco), 9, 2)]
    [InlineData(typeof(goComLanca), 9, 2)]
    [InlineData(typeof(ogro), 2, 1)]
    [InlineData(typeof(troll), 4, 1)]
    public void Mage_level_enemy_hunts_is_hurt_by_spells_and_dies_once(Type type, int raio, int fogo)
    {
        // Starting 60 from the hero at 0, the agent must path to z 0 and have moved closer within
        // 0.2 s.
        var e = MageEnemy(type, 60, out var agent);
        Play(0.2f);
        Assert.True(agent.hasPath);
        Assert.Equal(0, agent.destination.z);
        Assert.True(e.transform.position.z < 60);
        // The archer is brought to 30 and the others to 12, each close enough to switch to its
        // attack animation (nAnima 2).
        e.transform.position = new Vector3(0, 0, type == typeof(irampusComArco) ? 30 : 12);
        Play(0.04f);
        if (type != typeof(goComLanca)) Assert.Equal(2f, (float)e.nAnima);
        if (type == typeof(irampusComArco))
        {
            Assert.False(e.disparaFlecha.activeSelf);
            // The arrow is not out on arrival; it fires within the next second.
            Play(1);
            Assert.True(e.disparaFlecha.activeSelf);
        }

        Hit(e.gameObject, "raioProjetil(Clone)");
        Hit(e.gameObject, "bolaFogo(Clone)");
        // Each spell takes a per-type amount: a goblin keeps 20 - 9 - 2 = 9, an ogre 20 - 2 - 1 =
        // 17.
        Assert.Equal(20 - raio - fogo, (int)e.vida);
        win.nInimigos = 5;
        e.vida = 0;
        // The death is counted once within 2.9 s (5 to 4) while the body remains; the body is
        // destroyed by 3.1 s.
        Play(2.9f);
        Assert.Equal(4, win.nInimigos);
        Assert.False(agent.hasPath);
        // Unity's == reports a destroyed object as null, so this tells a living body from a
        // destroyed one.
        Assert.False(e == null);
        Play(0.2f);
        Assert.True(e == null);
    }

    [Theory]
    [InlineData(typeof(goblin))]
    [InlineData(typeof(Irampus))]
    [InlineData(typeof(irampusComArco))]
    [InlineData(typeof(goComLanca))]
    [InlineData(typeof(ogro))]
    [InlineData(typeof(troll))]
    public void Enemy_stays_unless_hunting_and_sleep_and_repulsion_stop_the_hunt_for_9_and_3_s(Type type)
    {
        var e = MageEnemy(type, 60, out var agent);
        // With the hunt off, half a second leaves no path and the enemy still at its start.
        e.cacando = false;
        win.nInimigos = 5;
        Play(0.5f);
        Assert.False(agent.hasPath);
        Assert.Equal(60, e.transform.position.z);

        e.cacando = true;
        // Sleep still holds at 8.6 s and is over by 9.1 s; repulsion still holds at 2.7 s and is
        // over by 3.2 s.
        StopsTheHunt("magiaSono(Clone)", 8.5f);
        StopsTheHunt("repulsao (Clone)", 2.6f);

        // The spell stops the hunt at once and for some time after, then the hunt goes on and no death is counted.
        void StopsTheHunt(string spell, float stillStopped)
        {
            Hit(e.gameObject, spell);
            Play(0.1f);
            Assert.False(agent.hasPath);
            Play(stillStopped);
            Assert.False(agent.hasPath);
            Play(0.5f);
            Assert.True(agent.hasPath);
            Assert.Equal(5, win.nInimigos);
        }
    }

    static dynamic MonsterEnemy(Type type, float z, out NavMeshAgent agent, out Transform hero)
    {
        // The monster's hero stands at the origin; life 1 is set only on types that declare a vida
        // field.
        hero = Add<rastreadorDePersonagem>("personagem").transform;
        dynamic e = Enemy(type, hero, z, out agent);
        type.GetField("vida")?.SetValue(e, 1);
        e.ativaCacar = 10;
        return e;
    }

    // The monster hunt's enemies hunt once the hero passes their line, and die to their weapon once.
    [Theory]
    [InlineData(typeof(ghoul), "espada")]
    [InlineData(typeof(lobisomen), "chumbada(Clone)")]
    [InlineData(typeof(vampiro), "balaMV (1)(Clone)")]
    [InlineData(typeof(zumbi), "chumbada(Clone)")]
    [InlineData(typeof(zumbiMulher), "balaMV (1)(Clone)")]
    [InlineData(typeof(cachorro), "novaRepulsao(Clone)")]
    [InlineData(typeof(criatura), "novaRepulsao(Clone)")]
    [InlineData(typeof(fantasma), "novaRepulsao(Clone)")]
    [InlineData(typeof(gVampira), "espada")]
    public void Monster_hunts_past_its_line_and_dies_to_its_weapon_once(Type type, string weapon)
    {
        var e = MonsterEnemy(type, 60, out var agent, out var hero);
        // At 60 from the hero the monster waits; once the hero is moved to 20 it paths to the
        // hero's z.
        Play(0.2f);
        Assert.False(agent.hasPath);
        Assert.Equal(60, e.transform.position.z);
        hero.position = new Vector3(0, 0, 20);
        Play(0.1f);
        Assert.True(agent.hasPath);
        Assert.Equal(20, agent.destination.z);

        win.nInimigos = 5;
        // Two hits in one frame take the last life and one more.
        for (int i = 0; i < 2; i++) Go(weapon, 0, 0, e.transform.position.z).AddComponent<BoxCollider>();
        // The death is counted within 1.4 s and the body is destroyed between 1.4 and 1.7 s.
        Play(1.4f);
        Assert.Equal(4, win.nInimigos);
        Assert.False(e == null);
        Play(0.3f);
        Assert.True(e == null);
    }

    [Theory]
    [InlineData(typeof(ghoul), 6, "atacando")]
    [InlineData(typeof(lobisomen), 6, "atacandoL ")]
    [InlineData(typeof(vampiro), 6, "atacando ")]
    [InlineData(typeof(zumbi), 6, "atacando")]
    [InlineData(typeof(zumbiMulher), 6, "atacando")]
    [InlineData(typeof(cachorro), 6, "ataque")]
    [InlineData(typeof(gVampira), 10, "atacando ")]
    [InlineData(typeof(criatura), 35, null)]
    public void Monster_attacks_within_its_reach(Type type, float reach, string attack)
    {
        // The enemy starts half a unit beyond its reach and is then moved half a unit inside, e.g.
        // 6.5 then 5.5 for the ghoul.
        var e = MonsterEnemy(type, reach + 0.5f, out var agent, out var hero);
        e.ativaCacar = -100;
        // Speed 0 keeps the agent from moving the enemy, so only these placements change the
        // distance.
        agent.speed = 0;
        var anim = e.gameObject.GetComponent<Animator>();
        // The creature has no attack bool; its raio object shows the attack instead. Trailing
        // spaces are part of the bool names.
        Func<bool> attacking = () => attack == null ? e.raio.activeSelf : anim.GetBool(attack);
        Play(0.1f);
        Assert.False(attacking());
        e.transform.position = new Vector3(0, 0, reach - 0.5f);
        Play(0.1f);
        Assert.True(attacking());
    }

    [Theory, InlineData(typeof(vampiro)), InlineData(typeof(gVampira))]
    public void Garlic_bomb_makes_a_vampire_fast(Type type)
    {
        var e = MonsterEnemy(type, 60, out var agent, out _);
        e.ativaCacar = -100;
        Play(0.1f);
        Assert.Equal(3.5f, agent.speed);
        // The bomb raises the speed from 3.5 to 10 within the hit itself, with no frame played in
        // between.
        Hit(e.gameObject, "bomba(Clone)");
        Assert.Equal(10, agent.speed);
    }

    // The lightning beam zig-zags every 10 up to what lies in front, flipping every 0.3 s.
    [Fact]
    public void Lightning_zig_zags_up_to_what_lies_in_front()
    {
        var beam = Add<raioR>("raio").gameObject.AddComponent<LineRenderer>();
        var wall = Go("parede", 0, 0, 35);
        wall.AddComponent<BoxCollider>();
        Play(0.1f);
        // The wall's default 1-unit box at z 35 has its near face at 34.5, where the beam stops.
        Assert.Equal(34.5f, beam.GetComponent<raioR>().localZ);
        // Points step 10 in z and alternate x between 1 and -1.
        Assert.Equal((1f, 10f), (beam.GetPosition(1).x, beam.GetPosition(1).z));
        Assert.Equal((-1f, 20f), (beam.GetPosition(2).x, beam.GetPosition(2).z));
        Assert.Equal((1f, 30f), (beam.GetPosition(3).x, beam.GetPosition(3).z));
        // A step at 40 would lie past 34.5, so point 4 is left at z 0.
        Assert.Equal(0, beam.GetPosition(4).z);
        Play(0.3f);
        Assert.Equal(-1, beam.GetPosition(1).x);
        UnityEngine.Object.Destroy(wall);
        Play(0.1f);
        // With nothing in front the beam runs to 90 in the same 10-unit steps, putting point 7 at
        // 70.
        Assert.Equal(90, beam.GetComponent<raioR>().localZ);
        Assert.Equal(70, beam.GetPosition(7).z);
    }

    // The insect and slime level's enemies hunt, are hurt by the assassin's shots, and go kinematic dead.
    [Theory]
    [InlineData(typeof(besouro), "tiro12(Clone)", 9, false)]
    [InlineData(typeof(caranguejo), "balaRevolver(Clone)", 9, false)]
    [InlineData(typeof(centopeia), "raioProjetil(Clone)", 9, true)]
    [InlineData(typeof(multila), "tiro12(Clone)", 1, false)]
    [InlineData(typeof(lesma), "repulsao  1(Clone)", 9, false)]
    [InlineData(typeof(boss), "balaRevolver(Clone)", 9, true)]
    [InlineData(typeof(condessa), "tiro12(Clone)", 9, false)]
    public void Insect_level_enemy_hunts_is_hurt_and_dies(Type type, string shot, int damage, bool counts)
    {
        // Starting 300 out, the insect still paths to the hero at 0.
        var e = MageEnemy(type, 300, out var agent);
        Play(0.1f);
        Assert.True(agent.hasPath);
        Assert.Equal(0, agent.destination.z);
        Hit(e.gameObject, shot);
        // Most shots take 9 from 20; tiro12 takes only 1 from multila, leaving 19.
        Assert.Equal(20 - damage, (int)e.vida);
        win.nInimigos = 5;
        e.vida = 0;
        Play(0.5f);
        // Dead, the body turns kinematic and its agent drops the path; only the centipede and the
        // boss count toward nInimigos.
        Assert.True(e.gameObject.GetComponent<Rigidbody>().isKinematic);
        Assert.False(agent.hasPath);
        Assert.Equal(counts ? 4 : 5, win.nInimigos);
    }

    [Theory]
    [InlineData(typeof(besouro), 16.05)]
    [InlineData(typeof(caranguejo), 16.05)]
    [InlineData(typeof(centopeia), 16.05)]
    [InlineData(typeof(multila), 90.94)]
    [InlineData(typeof(lesma), 90.94)]
    [InlineData(typeof(boss), 272.9)]
    [InlineData(typeof(condessa), 26.05)]
    public void Insect_level_enemy_attacks_near_and_its_emitter_stops_with_death(Type type, float reach)
    {
        // The enemy is placed 5 beyond reach, then 1 inside (21.05 then 15.05 for the beetle),
        // then back out, where nAnima falls to 1.
        var e = MageEnemy(type, reach + 5, out var agent);
        agent.speed = 0;
        Play(0.1f);
        Assert.NotEqual(2f, (float)e.nAnima);
        e.transform.position = new Vector3(0, 0, reach - 1);
        Play(0.1f);
        Assert.Equal(2f, (float)e.nAnima);
        e.transform.position = new Vector3(0, 0, reach + 5);
        Play(0.1f);
        Assert.Equal(1f, (float)e.nAnima);
        // Types without a disparaAtaque field end here; for the rest the emitter must go off once
        // life reaches 0.
        if (type.GetField("disparaAtaque") == null) return;
        Assert.True(e.disparaAtaque.activeSelf);
        e.vida = 0;
        Play(0.1f);
        Assert.False(e.disparaAtaque.activeSelf);
    }

    [Fact]
    public void Mutilated_shows_its_damaged_skin_under_9_and_the_centipede_is_stunned_by_repulsion()
    {
        var m = MageEnemy(typeof(multila), 300, out _);
        // At 9 the undamaged skin still shows; the revolver hit takes life below 9 and swaps the
        // skins.
        m.vida = 9;
        Play(0.04f);
        Assert.True(m.semDano.activeSelf && !m.comDano.activeSelf);
        Hit(m.gameObject, "balaRevolver(Clone)");
        Play(0.02f);
        Assert.True(m.comDano.activeSelf && !m.semDano.activeSelf);

        var c = MageEnemy(typeof(centopeia), 300, out _);
        Hit(c.gameObject, "repulsao  1(Clone)");
        Hit(c.gameObject, "bolaFogo(Clone)");
        // Repulsion and fireball together take 3 from 20, and repulsion leaves the centipede
        // stunned for less than 3 s.
        Assert.Equal(17, (int)c.vida);
        Assert.True(c.repuslsao);
        Play(3);
        Assert.False(c.repuslsao);
    }

    [Fact]
    public void Countess_publishes_its_place_near_the_slime_and_trash_walks_to_the_hero()
    {
        // The countess publishes its place only while near the active slime at z 100. It publishes
        // zero at 200 away, 120 at 20 away, and zero again once dead.
        var slime = Add<rastLesma>("lesma", 0, 0, 100);
        slime.liga = true;
        var c = MageEnemy(typeof(condessa), 300, out _);
        c.cacando = false;
        var trash = Add<lixo>("lixo", 5, 0, 5);
        var trashAgent = trash.gameObject.AddComponent<NavMeshAgent>();
        // The trash's Player is at z 50, so its agent's destination must be 50.
        trash.Player = Go("Player", 5, 0, 50).transform;
        Play(0.04f);
        Assert.Equal(Vector3.zero.z, condessa.rasZ.z);
        Assert.Equal(50, trashAgent.destination.z);
        c.transform.position = new Vector3(0, 0, 120);
        Play(0.04f);
        Assert.Equal(120, condessa.rasZ.z);
        c.vida = 0;
        Play(0.04f);
        Assert.Equal(0, condessa.rasZ.z);
    }

    static nZumbi Zombie(Transform[] holders, float z = 0.5f)
    {
        // The assassin far out at z 900 is the zombie's Player; by default the zombie stands at z
        // 0.5.
        var zb = (nZumbi)Enemy(typeof(nZumbi), Go("PSFeitiço", 0, 0, 900).transform, z, out _);
        zb.vida = 20;
        zb.pele = Go("pele");
        zb.peleDanificado = Go("peleDanificado");
        zb.cabelo = Go("cabelo");
        (zb.ondeFica, zb.ondeFica2, zb.ondeFica3) = (holders[0], holders[1], holders[2]);
        return zb;
    }

    // A zombie grabs the hero or a friend and rides its holder for 1 s.
    [Theory, InlineData("PSFeitiço", 0), InlineData("amigo", 1), InlineData("amigo2", 2)]
    public void Zombie_grabs_and_rides_its_holder_for_1_s(string holder, int i)
    {
        var holders = new[] { Go("mao").transform, Go("mao2").transform, Go("mao3").transform };
        var zb = Zombie(holders);
        var who = Go(holder);
        who.AddComponent<BoxCollider>();
        Play(0.04f);
        // Touching the named object parents the zombie to the matching holder, and as a child it
        // follows the holder's move to x 10.
        Assert.Same(holders[i], zb.transform.parent);
        holders[i].position = new Vector3(10, 0, 0);
        Play(0.02f);
        Assert.Equal(10, zb.transform.position.x, 3);
        // The ride ends within a second, leaving the zombie unparented.
        Play(1);
        Assert.Null(zb.transform.parent);
    }

    [Fact]
    public void Zombie_shows_its_wounds_rises_after_5_s_and_publishes_its_place_near_the_slime()
    {
        // With the slime at 10 and the zombie at 0.5, the zombie publishes z 0.5.
        Add<rastLesma>("lesma", 0, 0, 10).liga = true;
        var zb = Zombie(new Transform[3]);
        zb.novaPosx = 7;
        Play(0.04f);
        Assert.True(zb.pele.activeSelf && !zb.peleDanificado.activeSelf);
        Assert.Equal(0.5f, nZumbi.rasZ.z);
        // Two tiro12 hits show the damaged skin and hide the hair.
        Hit(zb.gameObject, "tiro12(Clone)");
        Hit(zb.gameObject, "tiro12(Clone)");
        Assert.True(zb.peleDanificado.activeSelf && !zb.pele.activeSelf && !zb.cabelo.activeSelf);
        // After 9.2 s asleep the agent's base offset is 0.
        zb.sono = true;
        Play(9.2f);
        Assert.Equal(0, zb.GetComponent<NavMeshAgent>().baseOffset);

        zb.vida = 0;
        Play(0.1f);
        Assert.True(zb.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(Vector3.zero.z, nZumbi.rasZ.z);
        // Five seconds after death the zombie rises with 9 life at x = novaPosx, here 7.
        Play(5);
        Assert.Equal((9, 7f), (zb.vida, zb.transform.position.x));
    }

    [Fact]
    public void Zombie_as_countess_attacks_within_10_and_counts_its_death()
    {
        // As the countess at z 9 it is within 10 of the mage at the origin, so it attacks at once
        // (nAnima 2).
        var zb = Zombie(new Transform[3], 9);
        zb.ativaCond = true;
        zb.cacando = true;
        Add<magoRastreador>("oMago");
        Play(0.04f);
        Assert.Equal(2, zb.nAnima);
        win.nInimigos = 5;
        zb.vida = 0;
        Play(0.5f);
        Assert.Equal(4, win.nInimigos);
    }

    [Fact]
    public void Sticky_zombie_holds_on_to_the_hero_for_1_s()
    {
        var hand = Go("mao").transform;
        var z = Add<zumbiGruda>("zumbi");
        z.ondeFica = hand;
        z.gameObject.AddComponent<BoxCollider>();
        Go("PSFeitiço").AddComponent<BoxCollider>();
        Play(0.04f);
        Assert.Same(hand, z.transform.parent);
        // While held it sits 3.71 along the hand's z.
        Assert.Equal(3.71f, z.transform.localPosition.z, 3);
        Play(1);
        Assert.Null(z.transform.parent);
    }

    // The friend follows the hero when far from the slime, fights while the last zombie lives, and leaves a bag dead.
    [Fact]
    public void Friend_follows_fights_is_hurt_and_leaves_a_bag()
    {
        var slime = Add<rastLesma>("lesma", 100, 0, 0);
        slime.liga = true;
        var foe = Add<rastInimigo>("inimigo", 0, 0, 50);
        // A non-zero nZumbi.rasZ counts as a living zombie: the friend's shots show while it is
        // set and go off once it is zero.
        nZumbi.rasZ = new Vector3(1, 0, 1);
        var f = (amigo)Enemy(typeof(amigo), Go("alvo", 0, 0, 80).transform, 0, out var agent);
        f.cacando = true;
        f.vida = 100;
        // The assassin is 130 from the slime at x 100, too far, so the friend heads to the
        // assassin's x of -30.
        f.oPersonagem = Go("PSFeitiço", -30, 0, 0).transform;
        f.disparosDoA = Go("disparosDoA");
        f.espingarda = Go("espingarda");
        f.bolsaMunicao = Prefab("bolsa");
        agent.speed = 0;
        Play(0.3f);
        Assert.True(f.muitoLoge && agent.hasPath);
        Assert.Equal(-30, agent.destination.x);
        Assert.False(f.disparosDoA.activeSelf || f.espingarda.activeSelf);

        // With the slime 10 away the friend returns to its own target at z 80.
        slime.transform.position = new Vector3(10, 0, 0);
        Play(0.3f);
        Assert.Equal(80, agent.destination.z);
        Assert.True(f.disparosDoA.activeSelf);
        // A foe 10 in front brings out the shotgun and the attack animation.
        foe.transform.position = new Vector3(0, 0, 10);
        Play(0.04f);
        Assert.True(f.espingarda.activeSelf);
        Assert.Equal(2, f.nAnima);
        nZumbi.rasZ = Vector3.zero;
        Play(0.04f);
        Assert.False(f.disparosDoA.activeSelf);

        foreach (var e in new[] { "repulsao  1(Clone)", "mordida ", "carangueijo", "cuspiDaLesma(Clone)" }) Hit(f.gameObject, e);
        // The four hits take 38 of 100.
        Assert.Equal(62, f.vida);
        f.vida = 0;
        // The friend is destroyed between 2.9 and 3.1 s after death and leaves exactly one bag.
        Play(2.9f);
        Assert.False(f == null);
        Play(0.2f);
        Assert.True(f == null);
        Assert.Equal(1, Made("bolsa(Clone)"));
    }
}
