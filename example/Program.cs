// The host's part, and no more: one scene of the mage level built in code, as the level's scene would hold
// it, played frame by frame by the stand-in (stubs/UnityEngine) while F is held. Every figure is read from the scene.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

Slider Bar(string name)
{
    var s = new GameObject(name).AddComponent<Slider>();
    s.value = 100;
    return s;
}

GameObject Prefab(string name)
{
    var go = new GameObject(name);
    Engine.Prefab(go);
    return go;
}

// The hero.
Slider life = Bar("vida"), energy = Bar("energia");
var mage = new GameObject("oMago") { tag = "x" };
mage.transform.position = new Vector3(1500, 10, 0);
mage.AddComponent<magoRastreador>();
var lifeAndEnergy = mage.AddComponent<VidaEner>();
lifeAndEnergy.sVida = life;
lifeAndEnergy.sEnergia = energy;
var walk = mage.AddComponent<magoMov>();
walk.vida = life;
walk.energia = energy;
mage.AddComponent<Rigidbody>();
mage.AddComponent<Animator>();
mage.AddComponent<BoxCollider>();

// The wand at the hero's side, with its spells.
var fireball = Prefab("bolaFogo");
var ball = fireball.AddComponent<bolaFogo>();
ball.speed = 60;
var effect = Prefab("efeito");
effect.AddComponent<efeitoFogo>();
ball.efeito = effect;
var sound = Prefab("somFogo");
sound.AddComponent<destroiSom>();
ball.somFogo = sound;
fireball.AddComponent<BoxCollider>();
var wand = new GameObject("varinha");
wand.transform.position = new Vector3(1501, 10, 1);
var spells = wand.AddComponent<disparaMagia>();
spells.energia = energy;
spells.bolaFogo = fireball;
spells.projetilRaio = Prefab("raioProjetil");
spells.somRaio = Prefab("somRaio");
spells.magiaRepulsao = Prefab("repulsao ");
spells.magiaSono = Prefab("magiaSono");
spells.raio = new GameObject("raio");
spells.campoForca = new GameObject("campoForca");

// A goblin ahead, hunting the hero.
var goblinObject = new GameObject("goblin");
goblinObject.transform.position = new Vector3(1500, 10, 30);
var enemy = goblinObject.AddComponent<goblin>();
enemy.cacando = true;
enemy.vida = 4;
enemy.Player = mage.transform;
goblinObject.AddComponent<Animator>();
goblinObject.AddComponent<NavMeshAgent>();
goblinObject.AddComponent<BoxCollider>().size = new Vector3(3, 3, 3);

// The victory.
var victory = new GameObject("win").AddComponent<win>();
victory.valor = 1;
victory.textoWin = new GameObject("textoWin");
victory.textoWin.SetActive(false);

Console.WriteLine($"oMago at {mage.transform.position}, goblin at {goblinObject.transform.position} with life {enemy.vida}; holding F");
Input.Press(KeyCode.F);
float lastEnergy = 100;
int lastLife = enemy.vida, lastCount = int.MinValue;
for (int frame = 0; frame < 1500 && Application.loadedLevelName == null; frame++)
{
    Engine.Frame(0.02f);
    if (VidaEner.energia < lastEnergy) Console.WriteLine($"{Time.time:F2} s: fireball cast, energy {VidaEner.energia}");
    if (enemy.vida != lastLife) Console.WriteLine($"{Time.time:F2} s: goblin's life {enemy.vida}");
    if (win.nInimigos != lastCount) Console.WriteLine($"{Time.time:F2} s: enemies left {win.nInimigos}");
    lastEnergy = VidaEner.energia;
    lastLife = enemy.vida;
    lastCount = win.nInimigos;
}
Console.WriteLine($"{Time.time:F2} s: level loaded: {Application.loadedLevelName ?? "none"}");
